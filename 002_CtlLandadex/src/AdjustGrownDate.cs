/*
 * Assigns a growth date to each grown stand. Start stores the target date, and nothing happens
 * anywhere if that date is null. Adjust then runs once per stand: stands that reached the target
 * year are queued, and the others are updated at once. Finish must come last, because it writes
 * the queued stands in one batch update.
 */
using BllCrud;
using Common;
using Db_Two2;
using ObneBex;
using System;
using System.Collections.Generic;

namespace CtlLandadex
{
    public class AdjustGrownDate
    {
        private Crudder _crudder = new Crudder();

        private DateTime? _dtGrowTo;
        private int _growTo;

        private List<int> _batchAdjust = new List<int>();


        public void Start(DateTime? dtGrowTo)
        {
            _dtGrowTo = dtGrowTo;
            _growTo = _dtGrowTo.ComputeGrowthYear();
        }

        public void Adjust(One8Handler one8, DataStandMain dbstand, int grewTo)
        {
            if (!_dtGrowTo.HasValue) return;
            if (grewTo == _growTo)
            {
                _batchAdjust.Add(dbstand.Id);
                return;
            }
            // The stand keeps its own date when that date's growth year equals grewTo; otherwise
            // the date becomes June 30 of grewTo. For example, grewTo 2030 with data dated in 2025
            // gives 2030-06-30.
            DateTime dt = (dbstand.DateOfStandData.ComputeGrowthYear() == grewTo ? dbstand.DateOfStandData.Value : new DateTime(grewTo, 6, 30));
            _crudder.UpdateGrowthDate(one8, new int[] { dbstand.Id }, dt);
        }

        public void Finish(One8Handler one8)
        {
            if (!_dtGrowTo.HasValue)
                return;

            if (_batchAdjust.Count > 0)
                _crudder.UpdateGrowthDate(one8, _batchAdjust.ToArray(), _dtGrowTo.Value);
        }

    }
}
