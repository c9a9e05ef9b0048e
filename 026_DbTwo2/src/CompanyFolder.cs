/*
 * Represents a named folder under one CompanyMain. It owns the cruiser groups, the species groups,
 * the Shadows and the three kinds of ShadowSet that refer to it. It implements Ided but not
 * ITableName, unlike the Classes types. The constructor fills every collection with an empty set,
 * so callers can add children without null checks.
 */
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    public class CompanyFolder : Ided
    {
        public CompanyFolder()
        {
            GroupCruisers = new HashSet<GroupCruiser>();
            GroupSpeciesSortGrades = new HashSet<GroupSpeciesSortGrade>();
            GroupSpeciesASubOes = new HashSet<GroupSpeciesASubO>();
            GroupSpeciesFormFactors = new HashSet<GroupSpeciesFormFactor>();
            Shadows = new HashSet<Shadow>();
            GroupSpeciesBarkFactors = new HashSet<GroupSpeciesBarkFactor>();
            GroupSpeciesYields = new HashSet<GroupSpeciesYield>();
            ShadowSetForDatas = new HashSet<ShadowSetForData>();
            ShadowSetForRules = new HashSet<ShadowSetForRule>();
            ShadowSetForSupples = new HashSet<ShadowSetForSupple>();
        }

        public int Id { get; set; }
        /// <summary>
        /// This key is non-nullable, so every folder carries a CompanyMain id, which is 0 until it
        /// is assigned.
        /// </summary>
        public int CompanyMainId { get; set; }
        public string Name { get; set; }
        
        public virtual CompanyMain CompanyMain { get; set; }
        public virtual ICollection<GroupCruiser> GroupCruisers { get; set; }
        public virtual ICollection<GroupSpeciesSortGrade> GroupSpeciesSortGrades { get; set; }
        public virtual ICollection<GroupSpeciesASubO> GroupSpeciesASubOes { get; set; }
        public virtual ICollection<GroupSpeciesFormFactor> GroupSpeciesFormFactors { get; set; }
        /// <summary>
        /// These are the same Shadow type that each Classes entity points to through its ShadowId.
        /// </summary>
        public virtual ICollection<Shadow> Shadows { get; set; }
        public virtual ICollection<GroupSpeciesBarkFactor> GroupSpeciesBarkFactors { get; set; }
        public virtual ICollection<GroupSpeciesYield> GroupSpeciesYields { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas { get; set; }
        public virtual ICollection<ShadowSetForRule> ShadowSetForRules { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples { get; set; }
    }
}
