/*
 * Seven partial classes each gain a private getFolderSets that reads one table from the handler's
 * _One8Handler with QueryRead, keeps the rows whose pricing record's Shadow has CompanyFolderId
 * equal to the class's _folderId, and returns them as a new list. The methods share only _folderId
 * and the DbHandler passed in. They differ only in the table they read and the navigation path
 * they follow to reach the Shadow.
 */
using System.Collections.Generic;
using System.Linq;

using Db_Two2;
using DbAccess;

namespace XferExportSa22
{
    // Specification rows of folder _folderId: those whose pricing sits in a shadow of that folder.
    public partial class TwoOhSpecPilingPrice
    {
        /// <summary>
        /// A piling price has no direct pricing link, so the filter goes through its SpecPilingDim:
        /// a price belongs to the folder when its dimension's pricing does.
        /// </summary>
        private List<SpecPilingPrice> getFolderSets(DbHandler ohOne, int id_ImporterStatus) =>
            ohOne._One8Handler.PilingPrices.QueryRead().Where(x => x.SpecPilingDim.ClassesPilingPricing.Shadow.CompanyFolderId == _folderId).ToList();
    }

    public partial class TwoOhSpecPilingDim
    {
        private List<SpecPilingDim> getFolderSets(DbHandler ohOne, int id_ImporterStatus) =>
            ohOne._One8Handler.PilingDims.QueryRead().Where(x => x.ClassesPilingPricing.Shadow.CompanyFolderId == _folderId).ToList();
    }

    public partial class TwoOhSpecPoleUnitPrice
    {
        private List<SpecPoleUnitPrice> getFolderSets(DbHandler ohOne, int id_ImporterStatus) =>
            ohOne._One8Handler.PoleUnitPrices.QueryRead().Where(x => x.ClassesPolePricing.Shadow.CompanyFolderId == _folderId).ToList();
    }

    public partial class TwoOhSpecPoleTop
    {
        private List<SpecPoleTop> getFolderSets(DbHandler ohOne, int id_ImporterStatus) =>
            ohOne._One8Handler.PoleTops.QueryRead().Where(x => x.ClassesPolePricing.Shadow.CompanyFolderId == _folderId).ToList();
    }

    public partial class TwoOhSpecPoleDia
    {
        private List<SpecPoleDia> getFolderSets(DbHandler ohOne, int id_ImporterStatus) =>
            ohOne._One8Handler.PoleDiams.QueryRead().Where(x => x.ClassesPolePricing.Shadow.CompanyFolderId == _folderId).ToList();
    }

    public partial class TwoOhSpecPolePrice
    {
        /// <summary>
        /// Pole prices likewise reach the Shadow through their SpecPoleUnitPrice, one step further
        /// than the unit prices, tops and diameters above.
        /// </summary>
        private List<SpecPolePrice> getFolderSets(DbHandler ohOne, int id_ImporterStatus) =>
            ohOne._One8Handler.PolePrices.QueryRead().Where(x => x.SpecPoleUnitPrice.ClassesPolePricing.Shadow.CompanyFolderId == _folderId).ToList();
    }

    public partial class TwoOhPricesLog
    {
        private List<PricesLog> getFolderSets(DbHandler ohOne, int id_ImporterStatus) =>
            ohOne._One8Handler.LogPrices.QueryRead().Where(x => x.ClassesLogPricing.Shadow.CompanyFolderId == _folderId).ToList();
    }
}
