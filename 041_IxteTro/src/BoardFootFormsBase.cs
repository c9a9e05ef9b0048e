/*
 * Adapts the generic form editing in FormsBase to board-foot rule records: rows are read for one
 * ShadowId sorted by InputCode, and are added, removed or duplicated through the BoardFootRules
 * set of _dbforms.
 */
using System.Collections.Generic;
using System.Linq;
using Db_Two2;

namespace IxteTro
{
	public class BoardFootFormsBase: FormsBase<RulesBoardFoot, RulesBoardFoot>
	{
		public override string FORM_TYPE
		{
			get { return "A SubO Table"; }
		}

		public BoardFootFormsBase(): base() {}
		public BoardFootFormsBase(BllCompute.ComputeProject project, BllCompute.ComputeStand stand, Common.Flags ProjectFlags)
			: base(project, stand, ProjectFlags) {}

		public override IList<RulesBoardFoot> shadowgetFiltered(int ShadowId)
		{
			// Ordering by InputCode fixes the row order the caller receives.
			return _dbforms.BoardFootRules.ShadowGet(ShadowId).OrderBy(t => t.InputCode).ToList();
		}

		public override void additem(RulesBoardFoot item, int ShadowId)
		{
			_dbforms.BoardFootRules.Add(item);
			item.ShadowId = ShadowId;
		}

		public override void removeitem(RulesBoardFoot item)
		{
			_dbforms.BoardFootRules.Remove(item);
		}

		/// <summary>
		/// Copies the rule fields from old onto noo, points noo at the target ShadowId and adds it;
		/// the result is always true.
		/// </summary>
		public override bool? duplicateitem(RulesBoardFoot old, RulesBoardFoot noo, int ShadowId)
		{
			noo.ShadowId = ShadowId;
			noo.Diameter = old.Diameter;
			noo.Equation = old.Equation;
			noo.InputCode = old.InputCode;
			noo.Name = old.Name;
			noo.ReferenceBook = old.ReferenceBook;
			noo.SplitLogLength = old.SplitLogLength;
			noo.SplitLogRule = old.SplitLogRule;
			noo.Taper = old.Taper;
			noo.VolumeTable = old.VolumeTable;
			_dbforms.BoardFootRules.Add(noo);
			return true;
		}
	}
}
