/*
 * Holds one user of a CompanyMain, with an optional byte Order, a Code, a first and last name, and
 * its MapCruiserGroup rows.
 */
using System.Collections.Generic;
using Common;

namespace Db_Two2 {
    public class CompanyUser : Ided, ITableName {
        public CompanyUser() {
            MapCruiserGroups = new HashSet<MapCruiserGroup>();
        }

        public int Id { get; set; }
        public int CompanyMainId { get; set; }
        /// <summary>
        /// Because it is a byte?, Order is limited to values from 0 to 255, or null.
        /// </summary>
        public byte? Order { get; set; }
        public string Code { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public virtual CompanyMain CompanyMain { get; set; }
        public virtual ICollection<MapCruiserGroup> MapCruiserGroups { get; set; }
        public string TableName() => "CompanyUser";
    }
}
