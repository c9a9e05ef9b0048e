/*
 * Seeds the line-item table from a fixed list of descriptions when that table is empty. get
 * numbers the rows consecutively from 1 in list order. The OTHER and YARDING entries in this list
 * are what OhOneStaticsCostCombine later looks up by description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbAccess;
using Xfer;
using Db_Two2;

namespace XferImportPrivira
{

    public class OhOneStaticsLineItem: OhOneInit<StaticsLineItem>
    {
        protected override int copycount(DbHandler ohOne, int id_ImporterStatus)
        { return 0; }

        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            // Seeding is skipped once any line item exists, so the numbering below is applied only
            // to an empty table.
            return ohOne._One8Handler.LineItems.QueryRead().Count() > 0 ? 0
                       : base.putcount(ohOne, id_ImporterStatus);
        }


        protected override List<StaticsLineItem> get(DbHandler ohOne, int id_ImporterStatus)
        {
            List<object[]> excelsource = listFromExcel();

            List<StaticsLineItem> linelist = new List<StaticsLineItem>();
            // Numbers follow row order, so BRUSH SPRAY is 1, OTHER is 15 and YARDING, the last of
            // 26 rows, is 26; reordering or inserting rows renumbers everything after the change.
            int linecounter = 1;
            foreach (object[] row in excelsource)
            {
                linelist.Add(new StaticsLineItem 
                {
                    LineItemNumber = linecounter++ ,
                    Description = row[0].ToString()
                });
            }

            return linelist;
        }

        /// <summary>
        /// Returns rows shaped like spreadsheet rows with one description cell each, though the
        /// values are fixed in code. Both plain OTHER and plain YARDING must stay in the list for
        /// the cost-combine lookups to find them.
        /// </summary>
        private List<object[]> listFromExcel()
        {
            List<object[]> stl = new List<object[]>();

            stl.Add(new object[] { "BRUSH SPRAY" });
            stl.Add(new object[] { "SITE REHAB" });
            stl.Add(new object[] { "PLANT" });
            stl.Add(new object[] { "PCT" });
            stl.Add(new object[] { "FERTILIZE" });
            stl.Add(new object[] { "MAPLE TREATMENT" });
            stl.Add(new object[] { "SLASH REMOVAL" });
            stl.Add(new object[] { "HARVEST TAX" });
            stl.Add(new object[] { "PILE, BURN" });
            stl.Add(new object[] { "ADMIN" });
            stl.Add(new object[] { "PROPERTY TAX" });
            stl.Add(new object[] { "BRIDGE" });
            stl.Add(new object[] { "PAVING" });
            stl.Add(new object[] { "MISC" });
            stl.Add(new object[] { "OTHER" });
            stl.Add(new object[] { "OTHER - Road" });
            stl.Add(new object[] { "OTHER - Tax" });
            stl.Add(new object[] { "ROAD CONSTRUCTION" });
            stl.Add(new object[] { "ANNUAL ROAD MAINTENANCE" });
            stl.Add(new object[] { "HAULING AVERAGE" });
            stl.Add(new object[] { "FALL, BUCK" });
            stl.Add(new object[] { "SHOVEL YARDING" });
            stl.Add(new object[] { "CAT YARDING" });
            stl.Add(new object[] { "CABLE YARDING" });
            stl.Add(new object[] { "HELICOPTER YARDING" });
            stl.Add(new object[] { "YARDING" });

            return stl;
        }
    }
}
