/*
 * Supplies the log sort table's form behaviour by overriding the hooks of the generic FormsBase,
 * reading the records for a shadow id and adding, removing or duplicating them. Each new or copied
 * record gets a fresh ClassesLogSort stamped with the given shadow id and added to
 * _dbforms.LogSorts, which the record then points at through logSort. CanEditActive reports false.
 */
using Db_Two2;
using DTOs;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxteTro
{
    public class SortFormsBase : FormsBase<FormsLogSortRecord, ClassesLogSort>
    {
        public override string FORM_TYPE => "Sort Table";

        public override bool CanEditActive => false;

        public SortFormsBase() { }

        public SortFormsBase(BllCompute.ComputeProject project, BllCompute.ComputeStand stand, Common.Flags ProjectFlags) : base(project, stand, ProjectFlags) { }

        public override IList<FormsLogSortRecord> shadowgetFiltered(int ShadowId)
        {
            // ToList materialises the query so the caller gets an IList rather than a deferred
            // sequence.
            return _dbforms.DataProjects.ShadowGetSpeciesLogSortRecords(ShadowId).ToList();
        }

        public override void additem(FormsLogSortRecord item, int ShadowId)
        {
            // The new entity starts empty apart from its shadow id and is linked to the record
            // only after it joins the set.
            ClassesLogSort add = new ClassesLogSort();
            add.ShadowId = ShadowId;
            _dbforms.LogSorts.Add(add);
            item.logSort = add;
        }

        public override void removeitem(FormsLogSortRecord item)
        {

            // A null record, or one never linked to an entity, has nothing to remove, so it is
            // skipped quietly.
            if (item?.logSort == null) return;

            try
            {
                _dbforms.LogSorts.Remove(item.logSort);
            }
            catch (System.Exception)
            {
                // Any exception from Remove is shown as an in-use message instead of being
                // rethrown, and the record keeps its logSort.
                MessageBox.Show($"Cannot remove LogSort {item.logSort.Abbreviation}. LogSort is in use.", "Error", MessageBoxButtons.OK);
            }

        }

        public override bool? duplicateitem(FormsLogSortRecord old, FormsLogSortRecord noo, int ShadowId)
        {
            noo.SpeciesGroupDisplayCode = old.SpeciesGroupDisplayCode;

            // The copy gets its own entity under the target shadow id instead of sharing old's;
            // old.logSort must be non-null or the reads below throw.
            noo.logSort = new ClassesLogSort();
            noo.logSort.ShadowId = ShadowId;
            noo.logSort.Abbreviation = old.logSort.Abbreviation;
            noo.logSort.InputCode = old.logSort.InputCode;
            noo.logSort.Description = old.logSort.Description;
            noo.logSort.MarketingCategory = old.logSort.MarketingCategory;
            noo.logSort.MinimumDiameter = old.logSort.MinimumDiameter;
            noo.logSort.MinimumLength = old.logSort.MinimumLength;
            noo.logSort.MaximumDiameter = old.logSort.MaximumDiameter;
            noo.logSort.MinimumBDFTPerLog = old.logSort.MinimumBDFTPerLog;
            noo.logSort.MinimumRingsPerInch = old.logSort.MinimumRingsPerInch;
            noo.logSort.PercentSurfaceClear = old.logSort.PercentSurfaceClear;
            noo.logSort.MaximumKnotSizePerInch = old.logSort.MaximumKnotSizePerInch;
            noo.logSort.KnotsPerFoot = old.logSort.KnotsPerFoot;
            noo.logSort.SlopeOfGrain = old.logSort.SlopeOfGrain;
            noo.logSort.ProductRecoveryMinimum = old.logSort.ProductRecoveryMinimum;
            noo.logSort.MaximumButtDiameter = old.logSort.MaximumButtDiameter;
            noo.logSort.LbsPerCcf = old.logSort.LbsPerCcf;
            noo.logSort.Cords = old.logSort.Cords;
            noo.logSort.CordType = old.logSort.CordType;
            noo.logSort.ZZv2d4_GroupSpeciesSortGradeId = old.logSort.ZZv2d4_GroupSpeciesSortGradeId;

            _dbforms.LogSorts.Add(noo.logSort);


            return true;
        }

    }
}
