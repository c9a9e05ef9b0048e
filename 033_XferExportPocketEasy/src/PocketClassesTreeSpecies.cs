/*
 * Turns the tree species rows read for one shadow id into CSV rows tagged "S". Each row mixes
 * formatted numbers, fixed codes and values taken from related rule and group records. The base
 * class's append writes each yielded list as one line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DbAccess;
using Db_Two2;
using ObneBex;

namespace XferExportPocketEasy
{
    public class PocketClassesTreeSpecies : PocketExporter<ClassesTreeSpecy>
    {
        protected override IEnumerable<IEnumerable<object>> Read(DbHandler db, int ShadowId)
        {
            // The cast to Repository<ClassesTreeSpecy> gives access to ShadowRead, and throws
            // InvalidCastException if Species holds another type.
            IEnumerable<ClassesTreeSpecy> rows = ((Repository<ClassesTreeSpecy>)db._One8Handler.Species)
                .ShadowRead(ShadowId);
            foreach (var row in rows)
            {
                // A hard-coded value above zero wins and is written to three places, e.g. 0.5
                // gives "0.500"; a null or zero value falls back to the linked group's
                // abbreviation.
                var aso = (row.ASubOHardCode ?? 0.0) > 0.0
                    ? Real3Places(row.ASubOHardCode)
                    : row.GroupSpeciesASubO.Abbrev;
                var ff = (row.FormFactorHardCode ?? 0.0) > 0.0
                    ? Real3Places(row.FormFactorHardCode)
                    : row.GroupSpeciesFormFactor.Abbrev;

                // InputCode is zero-padded to three digits, e.g. 7 gives "007"; missing rule links
                // become a single blank, and "050" and "C" are written as constants.
                yield return new List<string>
                {
                    "S",
                    Int3Digits(row.InputCode),
                    row.SpcsAbrv, // abbreviation,
                    row.Description,
                    Real3Places(row.BarkFactorHardCode),
                    aso,  // ASubO
                    ff,  //  Form factor method
                    Int1Digit(row.MinDia) ,
                    Int1Digit(row.MinLen) ,
                    Int1Digit(row.MaxLen) ,
                    "050",                                                 // Part to stock
                    Real1Place(row.Trim),
                    row.RulesBoardFoot?.InputCode ?? " ", // board rule for sbf
                    row.RulesCubicFoot?.InputCode ?? " ", // board rule for scf
                    row.RulesYield?.SpcsAbrv ?? " ", // Yield table
                    row.ComponentCode ,
                    Real1Place( row.LbsPerCcf),
                    
                    "C" // consistency code
                };
            }

        }
    }
}
