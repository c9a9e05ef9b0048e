/*
 * Declares the contracts for a message panel and for stand metadata. The panel shows, adds and
 * clears errors and moves focus to a tree and an optional segment. The metadata side applies
 * option sets.
 */
namespace VmFalcon
{
    using Db_Two2;

    using Common;

    using DbAccess;

    using System.Collections.Generic;

    public interface IErrorMessaging : IFocus
    {
        void ShowErrors(object list, DbHandler dbh, MetaStand metastand);
        void AddMessage(List<Error> errs, int? id, string pn, short? tn, int tid, int? sid = null);
        void Clear();
    }
    public interface IMeta
    {
        void SetMeta(int? id, DbHandler dbh);
        void SetMetaOptions(OptionsCompute opt_c = null, OptionsUi opt_ui = null, List<UserColumnSpecs> opt_columns = null);
    }
    public interface IFocus
    {
        void SetFocus(int TreeId, int? SegmentId);
    }
}
