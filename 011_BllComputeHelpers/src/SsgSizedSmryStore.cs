/*
 * Summary store that keys rows by diameter class index rather than by rounded dbh, rejecting trees
 * whose dbh falls outside the parent's classes.
 */
using DTOs;
using Common;

namespace BllComputeHelpers
{
    public class SsgSizedSmryStore : SsgSmryStore
    {
        protected override CoreMetrics getOrAdd(IComputeTree tree, float Acres)
        {
            // The cast truncates where the base rounds, and a null DobBh becomes 0 before the
            // class lookup. Returning null makes processTree skip the tree.
            int dia = (int)(tree.Results.DobBh ?? 0);
            int? diaClass = _parent.GetDiaClassIndex(dia);
            int diaIndex = diaClass ?? 0;
            if (diaClass == null)
            {
                tree.logError($"Tree dbh ({dia}) out of range of dia classes", ErrorCategory.SpeciesSortGradeValidation, TreeErrorId.DIAMETER_CLASS_OUT_OF_RANGE);
                return null;
            }
            if (diaIndex >= _parent.nDiaClasses)
            {
                tree.logError($"Tree dbh ({dia}) out of range of dia classes", ErrorCategory.SpeciesSortGradeValidation, TreeErrorId.LENGTH_CLASS_OUT_OF_RANGE);
                return null;
            }
            return getOrAdd(diaIndex, Acres);
        }
    }
}
