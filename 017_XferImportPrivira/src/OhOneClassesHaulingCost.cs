/*
 * Builds hauling-cost records from a fixed in-code table and attaches them to the folder's
 * "ACI-2018" shadow. getcount decides whether any work is reported, get turns each table row into
 * one ClassesHaulingCost, resolving its unit type by name, and copy hands shadow copying to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using Common;
using Db_Oh8;
using Db_Two2;
using DbAccess;
using DbDrivers;
using Xfer;

namespace XferImportPrivira {
    public class OhOneClassesHaulingCost : OhOneInit<ClassesHaulingCost> {
        /// <summary>
        /// Any existing hauling cost makes this report 0, so the fixed table is only offered to an
        /// empty HaulingCosts table; otherwise the count comes from base.putcount.
        /// </summary>
        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
            int cnt = ohOne._One8Handler.HaulingCosts.QueryRead().Count();
            if(cnt>0) return 0;
            else return base.putcount(ohOne, id_ImporterStatus);
        }

        protected override List<ClassesHaulingCost> copy(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
            return base.copyShadowed<Db_Two2.ClassesHaulingCost>(ohOne, id_ImporterStatus);
        }

        protected override List<ClassesHaulingCost> get(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
            var folder_id = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if(!folder_id.HasValue) return null;
            else {
                // With no "ACI-2018" shadow in the folder this is 0, and the rows are still built
                // with ShadowId 0.
                var aci_hauling = ohOne._One8Handler.Shadows.GetId(folder_id.Value, "ACI-2018") ?? 0;
                // The outer source is an in-memory list, so the left join uses ordinal string
                // equality: "Ton" becomes "TON" and must equal Name exactly, or StaticsUnitTypeId
                // stays null. For example, ARLINGTON gives AvgLoad 28, RoundTripMiles 70,
                // CostPerHour 85 and LoadUnloadHours 1, with Hours and Minutes parsed from "2" and
                // "40". The (int?) casts throw if a cell holds anything but a boxed int or null.
                return (from row in listFromExcel() join u_type in ohOne._One8Handler.UnitTypes.GetAll() on row[2]?.ToString().ToUpper() equals u_type.Name into def from u_type in def.DefaultIfEmpty()
                        select new ClassesHaulingCost() {
                            ShadowId = aci_hauling,
                            Destination = row[0]?.ToString()?.ToUpper(),
                            AvgLoad = (int?)row[1],
                            StaticsUnitTypeId = u_type?.Id,
                            RoundTripMiles = (int?)row[3],
                            CostPerHour = (int?)row[4],
                            Hours = row[5]?.ToString().parse_s(),
                            Minutes = row[6]?.ToString().parse_s(),
                            LoadUnloadHours = (int?)row[7]
                        }).ToList();
            }
        }

        /// <summary>
        /// get reads the columns by index in this order: destination, average load, unit type name,
        /// round-trip miles, cost per hour, hours, minutes, load/unload hours.
        /// </summary>
        private List<object[]> listFromExcel() {
            var ary = new List<object[]>();
            ary.Add(new object[] { "ARLINGTON", 28, "Ton", 70, 85, 2, 40, 1 });
            ary.Add(new object[] { "DARRINGTON", 28, "Ton", 40, 85, 1, 50, 1 });
            ary.Add(new object[] { "DEMING", 28, "Ton", 160, 85, 4, 40, 1 });
            ary.Add(new object[] { "EVERETT", 28, "Ton", 100, 85, 2, 50, 1 });
            ary.Add(new object[] { "MT VERNON", 28, "Ton", 120, 85, 2, 50, 1 });
            ary.Add(new object[] { "SNOHOMISH", 28, "Ton", 100, 85, 2, 5, 1 });
            ary.Add(new object[] { "TACOMA", 28, "Ton", 180, 85, 4, 50, 1 });
            ary.Add(new object[] { "DOCKEVER", 28, "Ton", 100, 85, 2, 50, 1 });
            ary.Add(new object[] { "BUSEEVER", 28, "Ton", 100, 85, 2, 50, 1 });
            ary.Add(new object[] { "SEASNO", 28, "Ton", 100, 85, 2, 5, 1 });
            ary.Add(new object[] { "HAMPDARR", 28, "Ton", 40, 85, 1, 50, 1 });
            ary.Add(new object[] { "POLESARL", 28, "Ton", 70, 85, 2, 40, 1 });
            return ary;
        }
    }
}
