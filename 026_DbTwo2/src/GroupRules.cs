/*
 * Four entity classes, one for each kind of rule row: form factor, normality, priority selector
 * and yield. Each class implements IShadow, Ided and ITableName. Each one carries an Id, a
 * ShadowId paired with a Shadow reference, and a nullable InternalCopyId. Related rows are reached
 * through virtual navigation properties, which Entity Framework proxies can override to load them
 * lazily. Only the form factor and yield rules link to tree species, and their constructors create
 * that collection up front.
 */
using System;
using System.Collections.Generic;

namespace Db_Two2
{
    using Common;
    public class RulesFormFactor : IShadow, Ided, ITableName
    {
        /// <summary>
        /// Returns a fixed string that matches the class name, so renaming the class leaves the
        /// table name unchanged.
        /// </summary>
        public string TableName()
        {
            return "RulesFormFactor";

        }
        public RulesFormFactor()
        {
            // Starts with an empty set so code can add species to a newly constructed rule without
            // a null check.
            ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
        }

        public int Id { get; set; }
        public int ShadowId { get; set; }

        /// <summary>
        /// Matches the GroupSpeciesFormFactor navigation by name, and because it is nullable a rule
        /// may belong to no group.
        /// </summary>
        public Nullable<int> GroupSpeciesFormFactorId { get; set; }
        public string SpcsAbrv { get; set; }
        public string Description { get; set; }
        public Nullable<double> Avalue { get; set; }
        public Nullable<double> Bvalue { get; set; }
        public Nullable<int> InternalCopyId { get; set; }

        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        public virtual GroupSpeciesFormFactor GroupSpeciesFormFactor { get; set; }
        public virtual Shadow Shadow { get; set; }
    }
    public class RulesNormality : IShadow, Ided, ITableName
    {
        public string TableName()
        {
            return "RulesNormality";
        }
        public int Id { get; set; }
        public int ShadowId { get; set; }

        public string SpcsAbrv { get; set; }
        /// <summary>
        /// Both bounds are nullable, so code reading them has to handle a missing low or high
        /// limit.
        /// </summary>
        public Nullable<int> NormLow { get; set; }
        public Nullable<int> NormHigh { get; set; }
        public Nullable<int> AgeClass { get; set; }
        public Nullable<double> Result { get; set; }
        public Nullable<int> InternalCopyId { get; set; }

        public virtual Shadow Shadow { get; set; }
    }
    public class RulesPrioritySelector : IShadow, Ided, ITableName
    {
        public string TableName()
        {
            return "RulesPrioritySelector";
        }
        public int Id { get; set; }
        public int ShadowId { get; set; }

        public string Item { get; set; }
        /// <summary>
        /// Unlike the other numeric fields, this one is non-nullable, so every row carries a
        /// priority in the Int16 range of -32768 to 32767.
        /// </summary>
        public Int16 Priority { get; set; }
        public Nullable<int> Minimum { get; set; }
        public Nullable<int> InternalCopyId { get; set; }

        public virtual Shadow Shadow { get; set; }
    }
    public class RulesYield : IShadow, Ided, ITableName
    {
        public string TableName()
        {
            return "RulesYield";
        }
        public RulesYield()
        {
            ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
        }
        public int Id { get; set; }
        public int ShadowId { get; set; }
        /// <summary>
        /// Matches the GroupSpeciesYield navigation by name, just as StaticsSpeciesId matches
        /// StaticsSpecy further down.
        /// </summary>
        public Nullable<int> GroupSpeciesYieldId { get; set; }
        public string SpcsAbrv { get; set; }
        /// <summary>
        /// Every measurement from here to ScribnerNet is a nullable double, so any one of them can
        /// be missing on a given rule.
        /// </summary>
        public Nullable<double> SiteIndex { get; set; }
        public Nullable<double> TotalAge { get; set; }
        public Nullable<double> BHAge { get; set; }
        public Nullable<double> Height { get; set; }
        public Nullable<double> Dbh { get; set; }
        public Nullable<double> BasalArea { get; set; }
        public Nullable<double> TreesPerAcre { get; set; }
        public Nullable<double> CubicGross { get; set; }
        public Nullable<double> CubicNet { get; set; }
        public Nullable<double> ScribnerGross { get; set; }
        public Nullable<double> ScribnerNet { get; set; }
        public Nullable<int> StaticsSpeciesId { get; set; }
        public Nullable<int> InternalCopyId { get; set; }

        public virtual GroupSpeciesYield GroupSpeciesYield { get; set; }
        public virtual Shadow Shadow { get; set; }
        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        public virtual StaticsSpecy StaticsSpecy { get; set; }
    }


}
