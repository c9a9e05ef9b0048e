/*
 * Adapts the generic forms base to log grade rows, pairing each FormsLogGradeRecord with a
 * ClassesLogGrade entity held in the _dbforms.LogGrades set. Rows for a shadow id are read through
 * the project data, and new, removed and duplicated rows change that set directly. The grade table
 * reports itself as not editable while active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DTOs;
using Db_Two2;
using BllCompute;
using Common;

namespace IxteTro
{
	public class GradeFormsBase : FormsBase<FormsLogGradeRecord, ClassesLogGrade>
	{
		#region Memebers

		#region Properties

		public override string FORM_TYPE { get { return "Grade Table"; } }
		public override bool CanEditActive { get { return false; } }

		#endregion

		#endregion

		#region Constructors

		public GradeFormsBase() { }

		public GradeFormsBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
			: base(project, stand, ProjectFlags)
		{
		}

		#endregion


		#region Methods - overridden and abstract


		public override IList<FormsLogGradeRecord> shadowgetFiltered(int ShadowId)
		{
			// ToList runs the query at once, so callers get a fixed list rather than a deferred
			// sequence.
			return _dbforms.DataProjects.ShadowGetSpeciesLogGradeRecords(ShadowId).ToList();
		}

		public override void additem(FormsLogGradeRecord item, int ShadowId)
		{
			ClassesLogGrade L = new ClassesLogGrade();
			// The new grade is tagged with the shadow id before it joins the set, and is then
			// linked to the row so later edits reach the entity.
			L.ShadowId = ShadowId;

			this._dbforms.LogGrades.Add(L);
			item.logGrade = L;
		}

		public override void removeitem(FormsLogGradeRecord item)
		{
			// A null row, or a row with no grade behind it, leaves the set untouched.
			if (item?.logGrade == null)
			{ return; }

			// Any exception from Remove is caught and shown to the user by the grade's
			// abbreviation, so the row keeps its grade.
			try
			{
				this._dbforms.LogGrades.Remove(item.logGrade);
			}
			catch (Exception)
			{
				MessageBox.Show(string.Format("Cannot remove LogGrade {0}. LogGrade is in use.", item.logGrade.Abbreviation), "Error", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Builds a new grade under the given shadow id and copies the listed fields from the old
		/// row's grade; the old grade must not be null.
		/// </summary>
		public override bool? duplicateitem(FormsLogGradeRecord old, FormsLogGradeRecord noo, int ShadowId)
		{
			noo.SpeciesGroupDisplayCode = old.SpeciesGroupDisplayCode;
			noo.logGrade = new ClassesLogGrade();
			noo.logGrade.ShadowId = ShadowId;
			noo.logGrade.Abbreviation = old.logGrade.Abbreviation;
			noo.logGrade.InputCode = old.logGrade.InputCode;
			noo.logGrade.Description = old.logGrade.Description;
			noo.logGrade.MarketingCategory = old.logGrade.MarketingCategory;
			noo.logGrade.MinimumDiameter = old.logGrade.MinimumDiameter;
			noo.logGrade.MinimumLength = old.logGrade.MinimumLength;
			noo.logGrade.MaximumDiameter = old.logGrade.MaximumDiameter;
			noo.logGrade.MinimumBDFTPerLog = old.logGrade.MinimumBDFTPerLog;
			noo.logGrade.MinimumRingsPerInch = old.logGrade.MinimumRingsPerInch;
			noo.logGrade.PercentSurfaceClear = old.logGrade.PercentSurfaceClear;
			noo.logGrade.MaximumKnotSizePerInch = old.logGrade.MaximumKnotSizePerInch;
			noo.logGrade.KnotsPerFoot = old.logGrade.KnotsPerFoot;
			noo.logGrade.SlopeOfGrain = old.logGrade.SlopeOfGrain;
			noo.logGrade.ProductRecoveryMinimum = old.logGrade.ProductRecoveryMinimum;
			noo.logGrade.MaximumButtDiameter = old.logGrade.MaximumButtDiameter;
			noo.logGrade.LbsPerCcf = old.logGrade.LbsPerCcf;
			noo.logGrade.Cords = old.logGrade.Cords;
			noo.logGrade.CordType = old.logGrade.CordType;
			noo.logGrade.ZZv2d4_GroupSpeciesSortGradeId = old.logGrade.ZZv2d4_GroupSpeciesSortGradeId;

			this._dbforms.LogGrades.Add(noo.logGrade);

			// This path returns only true, never false or null.
			return true;
		}

		#endregion
	}
}
