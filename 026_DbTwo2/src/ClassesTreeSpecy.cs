using System;
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    /// <summary>
    /// A tree species with its volume and factor settings. The class is ClassesTreeSpecy, but
    /// TableName returns "ClassesTreeSpecies", so match that string when working with the table by
    /// name.
    /// </summary>
    public class ClassesTreeSpecy : IShadow, Ided, ITableName
    {
        /// <summary>
        /// The tree collection starts empty so that a new species can take trees without a null
        /// check.
        /// </summary>
        public ClassesTreeSpecy()
        {
            DataTreeMains = new HashSet<DataTreeMain>();
        }

        public int Id { set; get; }
        public int ShadowId { set; get; }

        /// <summary>
        /// S1
        /// </summary>
        public string SpcsAbrv { get; set; }

        /// <summary>
        /// S2
        /// </summary>
        public int? GroupSpeciesASubOId { get; set; }
        /// <summary>
        /// Each factor here (ASubO, form, bark, yield) comes as a group link, a rules id and, for
        /// the first three, a HardCode double. They are all nullable, so a species may have none,
        /// some or all of them set.
        /// </summary>
        public virtual GroupSpeciesASubO GroupSpeciesASubO { get; set; }

        /// <summary>
        /// S3
        /// </summary>
        public int? RulesASubOId { get; set; }

        /// <summary>
        /// S4
        /// </summary>
        public double? ASubOHardCode { get; set; }

        /// <summary>
        /// S5
        /// </summary>
        public int? GroupSpeciesFormFactorId { get; set; }
        public virtual GroupSpeciesFormFactor GroupSpeciesFormFactor { get; set; }
        
        /// <summary>
        /// S6
        /// </summary>
        public int? RulesFormFactorId { get; set; }
        /// <summary>
        /// S7
        /// </summary>
        public double? FormFactorHardCode { get; set; }

        /// <summary>
        /// S8
        /// </summary>
        public int? GroupSpeciesBarkFactorId { get; set; }
        public virtual GroupSpeciesBarkFactor GroupSpeciesBarkFactor { get; set; }
        
        /// <summary>
        /// S9
        /// </summary>
        public int? RulesBarkFactorId { get; set; }
        /// <summary>
        /// S10
        /// </summary>
        public double? BarkFactorHardCode { get; set; }
        /// <summary>
        /// S11
        /// </summary>
        public int? GroupSpeciesYieldId { get; set; }
        public virtual GroupSpeciesYield GroupSpeciesYield { get; set; }
        /// <summary>
        /// S12
        /// </summary>
        public int? RulesYieldShadowId { get; set; }
        /// <summary>
        /// S13
        /// </summary>
        public int? RulesBoardFootId { get; set; }
        /// <summary>
        /// S14
        /// </summary>
        public int? RulesCubicFootId { get; set; }

        /// <summary>
        /// S15
        /// </summary>
        public int? InputCode { get; set; }

        /// <summary>
        /// S16
        /// </summary>
        public string Abbreviation { get; set; }

        /// <summary>
        /// S17
        /// </summary>
        public string Description { get; set; }
        
        /// <summary>
        /// S18
        /// </summary>
        public string CommonName { get; set; }

        /// <summary>
        /// S19
        /// </summary>
        public string ScientificName { get; set; }

        /// <summary>
        /// S20
        /// </summary>
        public double? MinDia { get; set; }

        /// <summary>
        /// S21
        /// </summary>
        public double? MinLen { get; set; }

        /// <summary>
        /// S22
        /// </summary>
        public double? MaxDia { get; set; }

        /// <summary>
        /// S23
        /// </summary>
        public double? MaxLen { get; set; }

        /// <summary>
        /// S24
        /// </summary>
        public Int16? MaxHeight { get; set; }

        /// <summary>
        /// S25
        /// </summary>
        public double? MaxTreeDBH { get; set; }

        /// <summary>
        /// S26
        /// </summary>
        public double? Trim { get; set; }

        /// <summary>
        /// S27
        /// </summary>
        public double? LbsPerCcf { get; set; }

        /// <summary>
        /// S28
        /// </summary>
        public double? BioMass { get; set; }

        /// <summary>
        /// S29
        /// </summary>
        public double? PercentCarbon { get; set; }

        /// <summary>
        /// S30
        /// </summary>
        public double? PercentDryWeight { get; set; }

        /// <summary>
        /// S31
        /// </summary>
        public int? StaticsSpeciesId { get; set; }

        /// <summary>
        /// S32
        /// </summary>
        public string WoodtypeCode { get; set; }

        /// <summary>
        /// S33
        /// </summary>
        public string ComponentCode { get; set; }


        public int? InternalCopyId { set; get; }


        /// <summary>
        /// This value is held as a plain string with no navigation attached.
        /// </summary>
        public string ZZv2d1_LandadexSpcsAbrv { get; set; }

        /// <summary>
        /// There are two Shadow navigations, Shadow and Shadow1. Only ShadowId appears here as a
        /// key, so check the mapping before relying on Shadow1.
        /// </summary>
        public virtual Shadow Shadow { get; set; }
        public virtual ICollection<DataTreeMain> DataTreeMains { get; set; }
        public virtual RulesASubO RulesASubO { get; set; }
        public virtual RulesBoardFoot RulesBoardFoot { get; set; }
        public virtual RulesCubicFoot RulesCubicFoot { get; set; }
        public virtual RulesFormFactor RulesFormFactor { get; set; }
        public virtual RulesBarkFactor RulesBarkFactor { get; set; }
        public virtual RulesYield RulesYield { get; set; }
        public virtual StaticsSpecy StaticsSpecy { get; set; }
        public virtual Shadow Shadow1 { get; set; }

        public string TableName() => "ClassesTreeSpecies";
    }
}
