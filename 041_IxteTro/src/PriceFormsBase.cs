/*
 * Adapts the generic forms base to log price tables, where each FormsPriceRecord pairs a
 * ClassesLogPricing rule with its PricesLog entries. Records are read through a shadow query that
 * also takes LogLengthShadowId. Add and remove only stage changes on the shared _dbforms context.
 * Duplicate saves twice, first the rule and then its copied prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BllCompute;
using BllCrud;
using Common;
using Db_Two2;
using DTOs;

namespace IxteTro
{
  public class PriceFormsBase : FormsBase<FormsPriceRecord, ClassesLogPricing>
  {
    public override string FORM_TYPE { get { return "Log Price Table"; } }
    public PriceFormsBase() { }
    public PriceFormsBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags) { }

    protected int? LogLengthShadowId { get; set; }

    public override IList<FormsPriceRecord> shadowgetFiltered(int ShadowId)
    {
      return _dbforms.DataProjects.ShadowGetLogPriceFormRecords(ShadowId, LogLengthShadowId).ToList();
    }

    /// <summary>
    /// Only the rule is created and attached to the record; no price rows are added here.
    /// </summary>
    public override void additem(FormsPriceRecord item, int ShadowId)
    {
      var n = new ClassesLogPricing() { ShadowId = ShadowId };
      _dbforms.LogPriceSpecs.Add(n);
      item.rule = n;
    }

    public override void removeitem(FormsPriceRecord item)
    {
      // The prices are copied to an array first, because removing items from PricesLogs while
      // enumerating it would break the loop. Each price is detached and deleted before the rule
      // itself is removed.
      var tr = item.rule.PricesLogs.ToArray();

      var pp = item.rule;
      foreach (var t in tr)
      {
        pp.PricesLogs.Remove(t);
        _dbforms.LogPrices.Remove(t);
      }

      _dbforms.LogPriceSpecs.Remove(pp);
    }

    public override bool? duplicateitem(FormsPriceRecord old, FormsPriceRecord noo, int ShadowId)
    {
      var n = new ClassesLogPricing
      {
        ShadowId = ShadowId
      ,
        SpecSpeciesComboId = old.rule.SpecSpeciesComboId
      ,
        SpcsAbrvGroup = old.rule.SpcsAbrvGroup
      ,
        SortCodeGroup = old.rule.SortCodeGroup
      ,
        GradeCodeGroup = old.rule.GradeCodeGroup
      ,
        ProductName = old.rule.ProductName
      ,
        StaticsUnitTypeId = old.rule.StaticsUnitTypeId
      ,
        Destination = old.rule.Destination
      ,
        MinimumDiameter = old.rule.MinimumDiameter
      ,
        MaximumDiameter = old.rule.MaximumDiameter
      ,
        MaximumButt = old.rule.MaximumButt
      ,
        SawUtil = old.rule.SawUtil
      ,
        ImportReferenceCode = old.rule.ImportReferenceCode
      };

      _dbforms.LogPriceSpecs.Add(n);
      // The rule is saved before its prices are built so that n.Id can serve as their foreign key.
      // A save that reports zero changes returns null.
      if (_dbforms.SaveNoRethrow() == 0) return null;


      noo.rule = n;

      // When old.prices is null or empty, copying is skipped and true is returned with only the
      // rule saved.
      if (old.prices?.Count > 0)
      {
        foreach (var p in old.prices)
        {
          var m = new PricesLog()
          {
            ClassesLogLengthId = p.ClassesLogLengthId,
            ClassesLogPricingId = n.Id,
            Price = p.Price

          };
          n.PricesLogs.Add(m);
        }

        _dbforms.LogPrices.AddRange(n.PricesLogs);
        noo.prices = n.PricesLogs;
        // After the rule is already saved, this second save still returns null if it reports zero
        // changes.
        if (_dbforms.SaveNoRethrow() == 0) return null;
      }



      return true;
    }
  }
}
