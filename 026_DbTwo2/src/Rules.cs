/*
 * Holds the rule records a Shadow owns: RulesASubO and RulesBarkFactor carry per-species numeric
 * values and may point at a species group, while RulesBoardFoot and RulesCubicFoot describe a
 * volume rule through text fields. Each record stores its owner through a non-nullable ShadowId
 * plus a Shadow reference, and its constructor starts its ClassesTreeSpecy set empty. All numeric
 * values are nullable, so code reading them must handle a missing value. No method here computes
 * anything from these values.
 */
using Common;
using System;
using System.Collections.Generic;

namespace Db_Two2
{
    /// <summary>
    /// A sub O rule with its A, B and C values per species and age range.
    /// </summary>
    public class RulesASubO : IShadow, Ided, ITableName
    {
        #region Boilerplate
        /// <summary>
        /// nameof keeps the returned table name equal to the class name, even after a rename.
        /// </summary>
        public string TableName() => nameof(RulesASubO);
        public RulesASubO()
        {
            ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
        }
        #endregion
        public int Id { get; set; }
        public int ShadowId { get; set; }
        /// <summary>
        /// Nullable, so a rule can exist with no species group; when it is null there is no group
        /// for GroupSpeciesASubO to refer to.
        /// </summary>
        public Nullable<int> GroupSpeciesASubOId { get; set; }
        /// <summary>
        /// SpcsAbrv is a free string; nothing here checks it against the group or the
        /// ClassesTreeSpecies set.
        /// </summary>
        public string SpcsAbrv { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// MinAge and MaxAge are both optional and nothing here checks that MinAge is at most
        /// MaxAge, so code choosing a rule by age must decide how a null bound is treated.
        /// </summary>
        public Nullable<int> MinAge { get; set; }
        public Nullable<int> MaxAge { get; set; }
        /// <summary>
        /// Avalue, Bvalue and Cvalue are nullable doubles; null means no value was stored, which is
        /// not the same as 0.0.
        /// </summary>
        public Nullable<double> Avalue { get; set; }
        public Nullable<double> Bvalue { get; set; }
        public Nullable<double> Cvalue { get; set; }
        public Nullable<int> InternalCopyId { get; set; }


        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        public virtual GroupSpeciesASubO GroupSpeciesASubO { get; set; }
        public virtual Shadow Shadow { get; set; }
    }

    /// <summary>
    /// Also known as a Bark Ratio rule (BarkRule).
    /// </summary>
    public class RulesBarkFactor : IShadow, Ided, ITableName
    {
        #region Boilerplate
        public string TableName() => nameof(RulesBarkFactor);
        public RulesBarkFactor()
        {
            ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
        }
        #endregion
        public int Id { get; set; }
        public int ShadowId { get; set; }
        /// <summary>
        /// Nullable, so a bark factor rule may have no group, as with RulesASubO.
        /// </summary>
        public Nullable<int> GroupSpeciesBarkFactorId { get; set; }
        public string SpcsAbrv { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Intercept and Slope are each nullable on their own, so one can be set while the other is
        /// missing.
        /// </summary>
        public Nullable<double> Intercept { get; set; }
        public Nullable<double> Slope { get; set; }
        public Nullable<int> InternalCopyId { get; set; }


        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        public virtual GroupSpeciesBarkFactor GroupSpeciesBarkFactor { get; set; }
        public virtual Shadow Shadow { get; set; }
    }

    /// <summary>
    /// This is the board foot rule in the general case
    /// </summary>
    public class RulesBoardFoot : IShadow, Ided, ITableName
    {
        #region Boilerplate 
        public string TableName() => nameof(RulesBoardFoot);
        public RulesBoardFoot()
        {
            ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
        }
        #endregion
        public int Id { get; set; }
        public int ShadowId { get; set; }
        /// <summary>
        /// The board foot rule is described entirely by strings, apart from SplitLogLength; none
        /// are parsed or checked here.
        /// </summary>
        public string InputCode { get; set; }
        public string Name { get; set; }
        public string ReferenceBook { get; set; }
        public string Equation { get; set; }
        public string VolumeTable { get; set; }
        public string Diameter { get; set; }
        /// <summary>
        /// A nullable short, so any stored length must fit between -32768 and 32767.
        /// </summary>
        public Nullable<short> SplitLogLength { get; set; }
        public string SplitLogRule { get; set; }
        public string Taper { get; set; }
        public Nullable<int> InternalCopyId { get; set; }


        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        public virtual Shadow Shadow { get; set; }
    }

    /// <summary>
    /// This is the cubic foot rule in the general case
    /// </summary>
    public class RulesCubicFoot : IShadow, Ided, ITableName
    {
        #region Boilerplate
        public string TableName() => nameof(RulesCubicFoot);
        public RulesCubicFoot()
        {
            ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
        }
        #endregion
        public int Id { get; set; }
        public int ShadowId { get; set; }
        /// <summary>
        /// The cubic foot rule is likewise kept as text fields with no parsing or checks in this
        /// class.
        /// </summary>
        public string LongLogButtLogRule { get; set; }
        public string LongLogTaperRule { get; set; }
        public string LongLogLengthDistribution { get; set; }
        public string LongLogLengthLimit { get; set; }
        public string CubicVolumeFormula { get; set; }
        public string RuleName { get; set; }
        public string Reference { get; set; }
        public string InputCode { get; set; }
        public Nullable<int> InternalCopyId { get; set; }


        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        public virtual Shadow Shadow { get; set; }
    }
}
