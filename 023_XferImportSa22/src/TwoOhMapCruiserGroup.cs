/*
 * Produces MapCruiserGroup entities by passing the current company and folder ids to
 * OhOneMapCruiserGroup.build once prep succeeds; it reads no CSV rows itself.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using DbAccess;
    using Db_Two2;
    using JetBrains.Annotations;
    using XferImportPrivira;
    using ot = XferImportPrivira.OhOneMapCruiserGroup;

    internal class TwoOhMapCruiserGroup : BaseImportSa20<MapCruiserGroup>
    { [CanBeNull]
        protected override List<MapCruiserGroup> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus)) { return null; }
            return ot.build(ohOne, _companyId, _folderId);
        }
    }
}
