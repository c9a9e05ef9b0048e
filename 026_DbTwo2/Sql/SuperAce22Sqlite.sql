-- Schema of the main database on SQLite: the tables of the SuperAceDb model, State and
-- StateCounty, and the Version row at the latest upgrade step (4.9), so no upgrade runs on a new file.
-- Seed rows follow it: a first project of "Default Company" whose table sets all point at one empty
-- GENERAL table, the statics the code names, and the states and counties by their FIPS codes.
CREATE TABLE [CompanyFolder] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyMainId] int NOT NULL,
  [Name] nvarchar
);
CREATE TABLE [CompanyMain] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] nvarchar
);
CREATE TABLE [CompanyUser] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyMainId] int NOT NULL,
  [Order] tinyint,
  [Code] nvarchar,
  [FirstName] nvarchar,
  [LastName] nvarchar
);
CREATE TABLE [DataProjectMain] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyMainId] int NOT NULL,
  [ShadowSetForDataId] int,
  [ShadowSetForRulesId] int,
  [ShadowSetForSupplesId] int,
  [ProjectLeadId] int,
  [ProjectNumber] nvarchar,
  [ProjectDate] datetime,
  [GISProjectName] nvarchar,
  [ProjectNotes] nvarchar,
  [SaleName] nvarchar,
  [ProjectName] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [GroupCruisers] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyFolderId] int NOT NULL,
  [Name] nvarchar
);
CREATE TABLE [GroupSpeciesSortGrade] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyFolderId] int NOT NULL,
  [Abbrev] nvarchar,
  [Name] nvarchar
);
CREATE TABLE [GroupSpeciesASubO] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyFolderId] int NOT NULL,
  [Abbrev] nvarchar,
  [Name] nvarchar
);
CREATE TABLE [GroupSpeciesFormFactor] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyFolderId] int NOT NULL,
  [Abbrev] nvarchar,
  [Name] nvarchar
);
CREATE TABLE [Shadow] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyFolderId] int NOT NULL,
  [Name] nvarchar
);
CREATE TABLE [ShadowSetForData] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ClassesAdjustmentShadowId] int,
  [ClassesHarvestSystemShadowId] int,
  [ClassesLogDiaShadowId] int,
  [ClassesLogGradeShadowId] int,
  [ClassesLogLengthShadowId] int,
  [ClassesLogSortShadowId] int,
  [ClassesStandSourceShadowId] int,
  [ClassesTreeSourceShadowId] int,
  [ClassesTreeSpeciesShadowId] int,
  [ClassesTreeStatusShadowId] int,
  [PricesLogShadowId] int,
  [CompanyFolderId] int NOT NULL,
  [ClassesHaulingCostShadowId] int,
  [ClassesCostCoreShadowId] int,
  [ClassesCostVariableShadowId] int,
  [ClassesPilingGradeShadowId] int,
  [ClassesPilingLengthShadowId] int,
  [ClassesPoleGradeShadowId] int,
  [ClassesPoleLengthShadowId] int,
  [ClassesLogPricingShadowId] int,
  [ClassesPilingPricingShadowId] int,
  [ClassesPolePricingShadowId] int,
  [DataProjectMainId] int,
  [DataStandMainId] int,
  [ClassesYardingSystemShadowId] int,
  [InternalCopyId] int,
  [ClassesReforestGradeShadowId] int
);
CREATE TABLE [ShadowSetForRules] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [RulesBoardFootShadowId] int,
  [RulesCubicFootShadowId] int,
  [RulesASubOShadowId] int,
  [RulesBarkFactorShadowId] int,
  [RulesFormFactorShadowId] int,
  [RulesPrioritySelectorShadowId] int,
  [RulesYieldShadowId] int,
  [CompanyFolderId] int NOT NULL,
  [DataProjectMainId] int,
  [InternalCopyId] int
);
CREATE TABLE [SupplementaryData] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [TitleId] int NOT NULL,
  [Order] int,
  [Code] nvarchar,
  [Category] nvarchar,
  [Description] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [SupplementaryTitle] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] nvarchar
);
CREATE TABLE [GroupSpeciesBarkFactor] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyFolderId] int NOT NULL,
  [Abbrev] nvarchar,
  [Name] nvarchar
);
CREATE TABLE [GroupSpeciesYield] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyFolderId] int NOT NULL,
  [Abbrev] nvarchar,
  [Name] nvarchar
);
CREATE TABLE [ClassesAdjustment] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [DisplayCode] nvarchar,
  [Status] nvarchar,
  [MinimumAge] smallint,
  [MaximumAge] smallint,
  [BoardFootMultiplier] real,
  [CubicFootMultiplier] real,
  [InternalCopyId] int,
  [ZZv3d13_SpcsAbrv] nvarchar
);
CREATE TABLE [ClassesLogDia] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Lower] int,
  [Upper] int,
  [InternalCopyId] int
);
CREATE TABLE [ClassesLogGrade] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Abbreviation] nvarchar,
  [InputCode] nvarchar,
  [Description] nvarchar,
  [MarketingCategory] nvarchar,
  [MinimumDiameter] int,
  [MinimumLength] int,
  [MaximumDiameter] int,
  [MinimumBDFTPerLog] int,
  [MinimumRingsPerInch] tinyint,
  [PercentSurfaceClear] tinyint,
  [MaximumKnotSizePerInch] nvarchar,
  [KnotsPerFoot] tinyint,
  [SlopeOfGrain] real,
  [ProductRecoveryMinimum] nvarchar,
  [MaximumButtDiameter] int,
  [ZZv2d4_GroupSpeciesSortGradeId] int,
  [InternalCopyId] int,
  [LbsPerCcf] real,
  [Cords] real,
  [CordType] nvarchar
);
CREATE TABLE [ClassesLogLength] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Length] smallint,
  [Lower] smallint,
  [Upper] smallint,
  [InternalCopyId] int
);
CREATE TABLE [ClassesLogSort] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Abbreviation] nvarchar,
  [InputCode] nvarchar,
  [Description] nvarchar,
  [MarketingCategory] nvarchar,
  [MinimumDiameter] int,
  [MinimumLength] int,
  [MaximumDiameter] int,
  [MinimumBDFTPerLog] int,
  [MinimumRingsPerInch] tinyint,
  [PercentSurfaceClear] tinyint,
  [MaximumKnotSizePerInch] nvarchar,
  [KnotsPerFoot] tinyint,
  [SlopeOfGrain] real,
  [ProductRecoveryMinimum] nvarchar,
  [MaximumButtDiameter] int,
  [ZZv2d4_GroupSpeciesSortGradeId] int,
  [InternalCopyId] int,
  [LbsPerCcf] real,
  [Cords] real,
  [CordType] nvarchar
);
CREATE TABLE [ClassesPilingGrade] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [ClassName] nvarchar,
  [SortOrder] int,
  [InternalCopyId] int
);
CREATE TABLE [ClassesPilingLength] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Length] smallint,
  [Lower] smallint,
  [Upper] smallint,
  [InternalCopyId] int
);
CREATE TABLE [ClassesPoleGrade] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [ClassName] nvarchar,
  [SortOrder] int,
  [InternalCopyId] int
);
CREATE TABLE [ClassesPoleLength] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Length] smallint,
  [Lower] smallint,
  [Upper] smallint,
  [InternalCopyId] int
);
CREATE TABLE [ClassesStandDia] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Item] nvarchar,
  [MinDbh] real,
  [MaxDbh] real,
  [InternalCopyId] int
);
CREATE TABLE [ClassesStandSource] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Order] int,
  [Code] nvarchar,
  [Category] nvarchar,
  [Description] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [ClassesTreeSource] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Order] int,
  [Code] nvarchar,
  [Category] nvarchar,
  [Description] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [ClassesTreeSpecies] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [SpcsAbrv] nvarchar,
  [GroupSpeciesASubOId] int,
  [RulesASubOId] int,
  [ASubOHardCode] real,
  [GroupSpeciesFormFactorId] int,
  [RulesFormFactorId] int,
  [FormFactorHardCode] real,
  [GroupSpeciesBarkFactorId] int,
  [RulesBarkFactorId] int,
  [BarkFactorHardCode] real,
  [GroupSpeciesYieldId] int,
  [RulesYieldShadowId] int,
  [RulesBoardFootId] int,
  [RulesCubicFootId] int,
  [InputCode] int,
  [Abbreviation] nvarchar,
  [Description] nvarchar,
  [CommonName] nvarchar,
  [ScientificName] nvarchar,
  [MinDia] real,
  [MinLen] real,
  [MaxDia] real,
  [MaxLen] real,
  [MaxHeight] smallint,
  [MaxTreeDBH] real,
  [Trim] real,
  [LbsPerCcf] real,
  [BioMass] real,
  [PercentCarbon] real,
  [PercentDryWeight] real,
  [StaticsSpeciesId] int,
  [WoodtypeCode] nvarchar,
  [ComponentCode] nvarchar,
  [InternalCopyId] int,
  [ZZv2d1_LandadexSpcsAbrv] nvarchar
);
CREATE TABLE [ClassesTreeStatus] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Order] int,
  [Code] nvarchar,
  [Category] nvarchar,
  [Description] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [DataPlotMain] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DataStandMainId] int NOT NULL,
  [PlotNumber] nvarchar,
  [PlotDate] datetime,
  [Notes] nvarchar,
  [BafInAt] nvarchar,
  [WasCruised] nvarchar,
  [WasReforested] nvarchar,
  [FutureAddFlag] nvarchar,
  [FutureDWFlag] nvarchar,
  [X] real,
  [Y] real,
  [Z] real,
  [BasalAreaAcre] real,
  [TreesPerAcre] real,
  [Cruisers] nvarchar,
  [InternalCopyId] int,
  [Slope] nvarchar,
  [Aspect] nvarchar
);
CREATE TABLE [DataStandMain] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DataProjectMainId] int NOT NULL,
  [MatchKey] nvarchar,
  [ShadowSetForDataId] int,
  [ShadowSetForSupplesId] int,
  [GroupCruisersId] int,
  [ClassesStandSourceId] int,
  [Plots] int,
  [StandName] nvarchar,
  [TractName] nvarchar,
  [TractGroup] nvarchar,
  [Meridian] nvarchar,
  [Township] nvarchar,
  [Range] nvarchar,
  [Section] nvarchar,
  [State] nvarchar,
  [County] nvarchar,
  [LandClass] nvarchar,
  [LegalAcres] real,
  [GrossGeographicAcres] real,
  [NetGeographicAcres] real,
  [DateOfStandData] datetime,
  [DiameterInterval] nvarchar,
  [DiameterRound] nvarchar,
  [IntervalZero] nvarchar,
  [SureToBeMeasured] nvarchar,
  [QMDbh] real,
  [CruiseFlag] nvarchar,
  [InventoryFlag] nvarchar,
  [DownWoddyFlag] nvarchar,
  [SiteIndexBark] nvarchar,
  [PlotsMustBeEntered] nvarchar,
  [AutoSegmentLength] smallint,
  [EditedDate] datetime,
  [ClassesYardingSystemId] int,
  [InternalCopyId] int,
  [NonStockedId] int,
  [NonTimberedId] int,
  [DataSectionMainId] int,
  [GrownDate] datetime,
  [NtnsCategory] nvarchar,
  [NtnsSubCode] nvarchar,
  [ZZv2d2_StandSourceCode] nvarchar
);
CREATE TABLE [DataStandTreeAge] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DataStandMainId] int NOT NULL,
  [AgeCode] tinyint NOT NULL,
  [Age] smallint,
  [InternalCopyId] int
);
CREATE TABLE [DataTreeMain] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TreeNumber] smallint,
  [DataPlotMainId] int NOT NULL,
  [DataStandTreeAgeId] int,
  [ClassesTreeSpeciesId] int,
  [SpcsAbrv] nvarchar,
  [ClassesTreeStatusId] int,
  [DamageCode] nvarchar,
  [IsCountTree] bit NOT NULL,
  [PlotFactorInput] nvarchar,
  [TopDiameterFractionCode] nvarchar,
  [Dbh] real,
  [TreeCount] smallint,
  [FormFactor] smallint,
  [FormPoint] real,
  [BoleHeight] real,
  [TotalHeight] real,
  [TreeType] nvarchar,
  [StaticsSpeciesId] int,
  [DataStandPlotFactorId] int,
  [T1CrownPos] nvarchar,
  [T2CrownRatio] nvarchar,
  [T3Vigor] nvarchar,
  [T4Damage] nvarchar,
  [T5UserDefined] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [DataTreeSegment] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SegmentNumber] tinyint,
  [DataTreeMainId] int NOT NULL,
  [ClassesLogSortId] int,
  [ClassesLogGradeId] int,
  [GradeCode] nvarchar,
  [SortCode] nvarchar,
  [IsLengthDashDash] bit NOT NULL,
  [Length] smallint,
  [BdFtLD] smallint,
  [BdFtDD] smallint,
  [CuFtLD] smallint,
  [CuFtDD] smallint,
  [Comments] nvarchar,
  [BdFtPD] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [MapCruiserGroup] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyUserId] int NOT NULL,
  [GroupCruisersId] int NOT NULL,
  [InternalCopyId] int
);
CREATE TABLE [RulesASubO] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [GroupSpeciesASubOId] int,
  [SpcsAbrv] nvarchar,
  [Description] nvarchar,
  [MinAge] int,
  [MaxAge] int,
  [Avalue] real,
  [Bvalue] real,
  [Cvalue] real,
  [InternalCopyId] int
);
CREATE TABLE [RulesBarkFactor] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [GroupSpeciesBarkFactorId] int,
  [SpcsAbrv] nvarchar,
  [Description] nvarchar,
  [Intercept] real,
  [Slope] real,
  [InternalCopyId] int
);
CREATE TABLE [RulesBoardFoot] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [InputCode] nvarchar,
  [Name] nvarchar,
  [ReferenceBook] nvarchar,
  [Equation] nvarchar,
  [VolumeTable] nvarchar,
  [Diameter] nvarchar,
  [SplitLogLength] smallint,
  [SplitLogRule] nvarchar,
  [Taper] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [RulesCubicFoot] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [LongLogButtLogRule] nvarchar,
  [LongLogTaperRule] nvarchar,
  [LongLogLengthDistribution] nvarchar,
  [LongLogLengthLimit] nvarchar,
  [CubicVolumeFormula] nvarchar,
  [RuleName] nvarchar,
  [Reference] nvarchar,
  [InputCode] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [RulesFormFactor] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [GroupSpeciesFormFactorId] int,
  [SpcsAbrv] nvarchar,
  [Description] nvarchar,
  [Avalue] real,
  [Bvalue] real,
  [InternalCopyId] int
);
CREATE TABLE [RulesNormality] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [SpcsAbrv] nvarchar,
  [NormLow] int,
  [NormHigh] int,
  [AgeClass] int,
  [Result] real,
  [InternalCopyId] int
);
CREATE TABLE [RulesPrioritySelector] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Item] nvarchar,
  [Priority] smallint NOT NULL,
  [Minimum] int,
  [InternalCopyId] int
);
CREATE TABLE [RulesYield] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [GroupSpeciesYieldId] int,
  [SpcsAbrv] nvarchar,
  [SiteIndex] real,
  [TotalAge] real,
  [BHAge] real,
  [Height] real,
  [Dbh] real,
  [BasalArea] real,
  [TreesPerAcre] real,
  [CubicGross] real,
  [CubicNet] real,
  [ScribnerGross] real,
  [ScribnerNet] real,
  [StaticsSpeciesId] int,
  [InternalCopyId] int
);
CREATE TABLE [DataStandSiteIndex] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DataStandMainId] int NOT NULL,
  [SiteIndex] int NOT NULL,
  [Sequence] int NOT NULL,
  [InternalCopyId] int
);
CREATE TABLE [MapStandSpeciesSiteIndex] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DataStandMainId] int NOT NULL,
  [DataStandSiteIndexId] int,
  [Sequence] int NOT NULL,
  [StaticsSpeciesId] int,
  [InternalCopyId] int
);
CREATE TABLE [PricesLog] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ClassesLogLengthId] int NOT NULL,
  [IsActive] bit NOT NULL,
  [FutureDate] datetime,
  [ExpiredDate] datetime,
  [Price] real,
  [ClassesLogPricingId] int NOT NULL,
  [InternalCopyId] int
);
CREATE TABLE [DataTreeAdditional] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TreeNumber] smallint,
  [PlotNumber] nvarchar,
  [SpcsAbrv] nvarchar,
  [BhAge] smallint,
  [TotalAge] smallint,
  [Dbh] real,
  [TotalHeight] real,
  [DataStandMainId] int,
  [SiteTree] bit,
  [BearingAzimuth] nvarchar,
  [Distance] real,
  [CrownPosition] nvarchar,
  [CrownRatio] real,
  [DbhInc] real,
  [HeightInc] real,
  [BT1] real,
  [BT2] real,
  [InternalCopyId] int
);
CREATE TABLE [ClassesHaulingCost] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Destination] nvarchar,
  [AvgLoad] real,
  [RoundTripMiles] int,
  [CostPerHour] real,
  [Hours] smallint,
  [Minutes] smallint,
  [LoadUnloadHours] real,
  [StaticsUnitTypeId] int,
  [InternalCopyId] int
);
CREATE TABLE [StaticsCostCombine] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [InputCode] int,
  [StaticsLineItemId] int
);
CREATE TABLE [StaticsCostType] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] nvarchar,
  [Abrv] nvarchar,
  [PrintOrder] tinyint,
  [EnumValue] int
);
CREATE TABLE [StaticsUnitType] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] nvarchar,
  [EnumValue] int
);
CREATE TABLE [ClassesCost] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [StaticsCostTypeId] int,
  [StaticsCostCombineId] int,
  [StaticsLineItemId] int,
  [CostDate] datetime,
  [SpcsAbrv] nvarchar,
  [CombinePercent] smallint,
  [PrintOrder] tinyint,
  [AcresPerYear] real,
  [YearsApplied] smallint,
  [CostCategory] nvarchar,
  [CostAmount] real,
  [StaticsUnitTypeId] int,
  [StaticsSpeciesId] int,
  [InternalCopyId] int
);
CREATE TABLE [StaticsLineItem] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [LineItemNumber] int,
  [Description] nvarchar
);
CREATE TABLE [ClassesLogPricing] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [ProductName] nvarchar,
  [StaticsUnitTypeId] int,
  [Destination] nvarchar,
  [MinimumDiameter] real,
  [MaximumDiameter] real,
  [MaximumButt] real,
  [SawUtil] nvarchar,
  [ImportReferenceCode] int,
  [InternalCopyId] int,
  [SpcsAbrvGroup] nvarchar,
  [SortCodeGroup] nvarchar,
  [GradeCodeGroup] nvarchar,
  [SpecSpeciesComboId] int
);
CREATE TABLE [ClassesPilingPricing] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [InternalCopyId] int,
  [SpecSpeciesComboId] int NOT NULL,
  [UnlinkedPilingLengthShadowId] int NOT NULL,
  [UnlinkedPilingGradeShadowId] int NOT NULL
);
CREATE TABLE [ClassesPolePricing] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [InternalCopyId] int,
  [SpecSpeciesComboId] int NOT NULL,
  [UnlinkedPoleLengthShadowId] int NOT NULL,
  [UnlinkedPoleGradeShadowId] int NOT NULL
);
CREATE TABLE [StaticsSpecies] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SpcsAbrv] nvarchar,
  [Description] nvarchar
);
CREATE TABLE [DataStandPlotFactor] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DataStandMainId] int,
  [PfNumber] int,
  [PfType] int,
  [PfValue] real,
  [Contributor1] real,
  [Contributor2] real,
  [InputCode] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [ShadowSetForSupples] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CompanyFolderId] int NOT NULL,
  [DataProjectMainId] int,
  [DataStandMainId] int,
  [SuppleAspectShadowId] int,
  [SuppleComponentShadowId] int,
  [SuppleCrownPositionShadowId] int,
  [SuppleCategoryShadowId] int,
  [SuppleDamageShadowId] int,
  [SuppleEnvironmentShadowId] int,
  [SuppleLandformShadowId] int,
  [SuppleNonStockedShadowId] int,
  [SuppleNonTimberedShadowId] int,
  [SuppleRoadShadowId] int,
  [SuppleSeedZoneShadowId] int,
  [SuppleSlashDistributionShadowId] int,
  [SuppleSoilShadowId] int,
  [SuppleStatusShadowId] int,
  [SuppleStreamShadowId] int,
  [SuppleTaxShadowId] int,
  [SuppleTreatmentShadowId] int,
  [SuppleTreeSourceShadowId] int,
  [SuppleVegetationShadowId] int,
  [SuppleVigorShadowId] int,
  [SuppleWoodtypeShadowId] int,
  [SuppleCrownRatioShadowId] int,
  [InternalCopyId] int,
  [SuppleUserDefinedShadowId] int
);
CREATE TABLE [SdCl] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SD] int NOT NULL,
  [CL] real NOT NULL
);
CREATE TABLE [ClassesYardingSystem] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [Order] int,
  [Code] nvarchar,
  [Category] nvarchar,
  [Description] nvarchar,
  [CostAmount] real,
  [StaticsUnitTypeId] int,
  [InternalCopyId] int
);
CREATE TABLE [MapSpeciesSortGradeGroup] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [GroupSpeciesSortGradeId] int NOT NULL,
  [StaticsSpeciesId] int NOT NULL,
  [InternalCopyId] int
);
CREATE TABLE [MapSpeciesCombo] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SpecSpeciesComboId] int NOT NULL,
  [StaticsSpeciesId] int NOT NULL,
  [InternalCopyId] int
);
CREATE TABLE [SpecPoleDia] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ClassesPoleGradeId] int NOT NULL,
  [ClassesPoleLengthId] int NOT NULL,
  [MinDib] real,
  [MinDob] real,
  [InternalCopyId] int,
  [ClassesPolePricingId] int NOT NULL
);
CREATE TABLE [SpecPolePrice] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Price] real,
  [InternalCopyId] int,
  [ClassesPoleGradeId] int NOT NULL,
  [ClassesPoleLengthId] int NOT NULL,
  [SpecPoleUnitPriceId] int
);
CREATE TABLE [SpecPoleTop] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ClassesPoleGradeId] int NOT NULL,
  [MinTopDib] real,
  [MinTopDob] real,
  [InternalCopyId] int,
  [ClassesPolePricingId] int NOT NULL
);
CREATE TABLE [SpecSpeciesCombo] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SpcsAbrvGroup] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [SpecPoleUnitPrice] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ClassesPolePricingId] int NOT NULL,
  [StaticsUnitTypeId] int NOT NULL,
  [InternalCopyId] int
);
CREATE TABLE [SpecPilingPrice] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [StaticsUnitTypeId] int NOT NULL,
  [Price] real,
  [InternalCopyId] int,
  [SpecPilingDimId] int NOT NULL
);
CREATE TABLE [SpecPilingDim] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ClassesPilingPricingId] int NOT NULL,
  [ClassesPilingLengthId] int,
  [ClassesPilingGradeId] int,
  [MinH3Dib] real,
  [MinH3Dob] real,
  [MinTopDib] real,
  [MinTopDob] real,
  [InternalCopyId] int
);
CREATE TABLE [DataStandHaulingCost] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ClassesHaulingCostId] int NOT NULL,
  [RoundTripMiles] int,
  [Hours] smallint,
  [Minutes] smallint,
  [LoadUnloadHours] real,
  [InternalCopyId] int,
  [DataStandMainId] int NOT NULL
);
CREATE TABLE [DataStandPermPlot] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DataStandMainId] int NOT NULL,
  [DateMeasured] datetime,
  [GrowthYears] int,
  [InternalCopyId] int
);
CREATE TABLE [DataSectionMain] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DataProjectMainId] int NOT NULL,
  [MatchKey] nvarchar,
  [Township] nvarchar,
  [Range] nvarchar,
  [Section] nvarchar,
  [Tract] nvarchar,
  [LegalAcres] real,
  [Owner] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [DataStandMetric] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DataStandMainId] int NOT NULL,
  [StaticsSpeciesId] int,
  [DataStandTreeAgeId] int,
  [SpcsAbrv] nvarchar,
  [Age] smallint,
  [Status] nvarchar,
  [InternalCopyId] int
);
CREATE TABLE [DataTreeDbhMetric] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DataStandMetricId] int NOT NULL,
  [GrownAge] int,
  [TotalHeight] real,
  [Dbh] real,
  [Tpa] real,
  [GrossCuFtPa] real,
  [GrossBdFtPa] real,
  [NetCuFtPa] real,
  [NetBdFtPa] real,
  [LogLen] int,
  [TopDib] int,
  [Bapa] real,
  [Lpa] real,
  [SiteIndex] int,
  [Stocking] real,
  [InternalCopyId] int
);
CREATE TABLE [ClassesReforestGrade] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShadowId] int NOT NULL,
  [ClassName] nvarchar,
  [SortOrder] int,
  [Lower] smallint,
  [Upper] smallint,
  [InternalCopyId] int
);
CREATE TABLE [Version] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Version] nvarchar
);
CREATE TABLE [State] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Abbr] nvarchar
);
CREATE TABLE [StateCounty] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [StateId] int NOT NULL,
  [CountyName] nvarchar,
  [CountyCD] int
);
INSERT INTO [Version] ([Version]) VALUES ('4.9.0.0');
INSERT INTO [CompanyMain] ([Id], [Name]) VALUES (1, 'Default Company');
INSERT INTO [CompanyFolder] ([Id], [CompanyMainId], [Name]) VALUES (1, 1, 'Default Folder');
INSERT INTO [Shadow] ([Id], [CompanyFolderId], [Name]) VALUES (1, 1, 'GENERAL');
INSERT INTO [ShadowSetForData] ([Id], [CompanyFolderId], [DataProjectMainId], [ClassesAdjustmentShadowId], [ClassesHarvestSystemShadowId], [ClassesLogDiaShadowId], [ClassesLogGradeShadowId], [ClassesLogLengthShadowId], [ClassesLogSortShadowId], [ClassesStandSourceShadowId], [ClassesTreeSourceShadowId], [ClassesTreeSpeciesShadowId], [ClassesTreeStatusShadowId], [PricesLogShadowId], [ClassesHaulingCostShadowId], [ClassesCostCoreShadowId], [ClassesCostVariableShadowId], [ClassesPilingGradeShadowId], [ClassesPilingLengthShadowId], [ClassesPoleGradeShadowId], [ClassesPoleLengthShadowId], [ClassesLogPricingShadowId], [ClassesPilingPricingShadowId], [ClassesPolePricingShadowId], [ClassesYardingSystemShadowId], [ClassesReforestGradeShadowId]) VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
INSERT INTO [ShadowSetForRules] ([Id], [CompanyFolderId], [DataProjectMainId], [RulesBoardFootShadowId], [RulesCubicFootShadowId], [RulesASubOShadowId], [RulesBarkFactorShadowId], [RulesFormFactorShadowId], [RulesPrioritySelectorShadowId], [RulesYieldShadowId]) VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
INSERT INTO [ShadowSetForSupples] ([Id], [CompanyFolderId], [DataProjectMainId], [SuppleAspectShadowId], [SuppleComponentShadowId], [SuppleCrownPositionShadowId], [SuppleCategoryShadowId], [SuppleDamageShadowId], [SuppleEnvironmentShadowId], [SuppleLandformShadowId], [SuppleNonStockedShadowId], [SuppleNonTimberedShadowId], [SuppleRoadShadowId], [SuppleSeedZoneShadowId], [SuppleSlashDistributionShadowId], [SuppleSoilShadowId], [SuppleStatusShadowId], [SuppleStreamShadowId], [SuppleTaxShadowId], [SuppleTreatmentShadowId], [SuppleTreeSourceShadowId], [SuppleVegetationShadowId], [SuppleVigorShadowId], [SuppleWoodtypeShadowId], [SuppleCrownRatioShadowId], [SuppleUserDefinedShadowId]) VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
INSERT INTO [DataProjectMain] ([Id], [CompanyMainId], [ShadowSetForDataId], [ShadowSetForRulesId], [ShadowSetForSupplesId], [ProjectName]) VALUES (1, 1, 1, 1, 1, 'DEFAULT PROJECT');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('ASPECT');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('CATEGORY');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('COMPONENT');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('CROWNPOSITION');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('CROWNRATIO');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('DAMAGE');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('ENVIRONMENT');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('HABITAT');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('LANDFORM');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('NONSTOCKED');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('NONTIMBERED');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('ROAD');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('SEEDZONE');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('SLASHDISTRIBUTION');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('SOIL');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('STATUS');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('STREAM');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('TAX');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('TREATMENT');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('TREESOURCE');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('USERDEFINED');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('VEGETATION');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('VIGOR');
INSERT INTO [SupplementaryTitle] ([Name]) VALUES ('WOODTYPE');
INSERT INTO [RulesBoardFoot] ([ShadowId], [InputCode], [Name], [VolumeTable], [ReferenceBook], [Diameter], [SplitLogLength], [SplitLogRule], [Taper]) VALUES (1, 'B', 'BIA', 'IdahoScribner', 'IdahoLogScalingManual', 'ROUND', 20, 'LONGBOTTOM', 'STANDARD');
INSERT INTO [RulesBoardFoot] ([ShadowId], [InputCode], [Name], [VolumeTable], [Diameter], [SplitLogLength], [SplitLogRule], [Taper]) VALUES (1, 'D', 'Doyle', 'DoyleFormula', 'ROUND', 20, 'LONGBOTTOM', 'STANDARD');
INSERT INTO [RulesBoardFoot] ([ShadowId], [InputCode], [Name], [VolumeTable], [ReferenceBook], [Diameter], [SplitLogLength], [SplitLogRule], [Taper]) VALUES (1, 'E', 'Eastside', 'Scribner', 'NorthwestLogRules', 'ROUND', 20, 'LONGBOTTOM', '1IN8');
INSERT INTO [RulesBoardFoot] ([ShadowId], [InputCode], [Name], [VolumeTable], [ReferenceBook], [Diameter], [SplitLogLength], [SplitLogRule], [Taper]) VALUES (1, 'I', 'Idaho', 'IdahoScribner', 'IdahoLogScalingManual', 'ROUND', 20, 'LONGBOTTOM', 'STANDARD');
INSERT INTO [RulesBoardFoot] ([ShadowId], [InputCode], [Name], [VolumeTable], [Diameter], [SplitLogLength], [SplitLogRule], [Taper]) VALUES (1, 'L', 'Doyle Len', 'DoyleLenFormula', 'ROUND', 20, 'LONGBOTTOM', 'STANDARD');
INSERT INTO [RulesBoardFoot] ([ShadowId], [InputCode], [Name], [VolumeTable], [ReferenceBook], [Diameter], [SplitLogLength], [SplitLogRule], [Taper]) VALUES (1, 'Q', 'International 1/4', 'International1/4LogRule', 'New Hampshire Scaling Practices', 'ROUND', 20, 'LONGBOTTOM', 'STANDARD');
INSERT INTO [RulesBoardFoot] ([ShadowId], [InputCode], [Name], [VolumeTable], [ReferenceBook], [Diameter], [SplitLogLength], [SplitLogRule], [Taper]) VALUES (1, 'R', 'International 1/8', 'International1/8LogRule', 'International 1/8', 'ROUND', 20, 'LONGBOTTOM', 'STANDARD');
INSERT INTO [RulesBoardFoot] ([ShadowId], [InputCode], [Name], [VolumeTable], [ReferenceBook], [Diameter], [SplitLogLength], [SplitLogRule], [Taper]) VALUES (1, 'W', 'Westside', 'Scribner', 'NorthwestLogRules', 'FLOOR', 40, 'LONGTOP', 'STANDARD');
INSERT INTO [RulesCubicFoot] ([ShadowId], [InputCode], [RuleName], [CubicVolumeFormula]) VALUES (1, '1', 'Northwest', 'NORTHWEST');
INSERT INTO [RulesCubicFoot] ([ShadowId], [InputCode], [RuleName], [CubicVolumeFormula]) VALUES (1, 'S', 'Smalian', 'SMALIAN');
INSERT INTO [RulesCubicFoot] ([ShadowId], [InputCode], [RuleName], [CubicVolumeFormula]) VALUES (1, 'N', 'National', 'NATIONAL');
INSERT INTO [RulesCubicFoot] ([ShadowId], [InputCode], [RuleName], [CubicVolumeFormula]) VALUES (1, 'W', 'Weyco', 'WEYCO');
INSERT INTO [RulesCubicFoot] ([ShadowId], [InputCode], [RuleName], [CubicVolumeFormula]) VALUES (1, '2', 'SWeyco', 'SWEYCO');
INSERT INTO [RulesCubicFoot] ([ShadowId], [InputCode], [RuleName], [CubicVolumeFormula]) VALUES (1, 'T', 'Newton', 'NEWTON');
INSERT INTO [RulesCubicFoot] ([ShadowId], [InputCode], [RuleName], [CubicVolumeFormula]) VALUES (1, 'H', 'Huber', 'HUBER');
INSERT INTO [RulesCubicFoot] ([ShadowId], [InputCode], [RuleName], [CubicVolumeFormula]) VALUES (1, 'U', 'Subneiloid', 'SUBNEILOID');
INSERT INTO [RulesCubicFoot] ([ShadowId], [InputCode], [RuleName], [CubicVolumeFormula]) VALUES (1, 'O', 'Sorenson', 'SORENSON');
INSERT INTO [SupplementaryData] ([ShadowId], [TitleId], [Code]) SELECT 1, [Id], 'ZM' FROM [SupplementaryTitle] WHERE [Name] = 'NONTIMBERED';
INSERT INTO [SupplementaryData] ([ShadowId], [TitleId], [Code]) SELECT 1, [Id], 'ZP' FROM [SupplementaryTitle] WHERE [Name] = 'NONTIMBERED';
INSERT INTO [StaticsUnitType] ([Name], [EnumValue]) VALUES ('MBF', 1);
INSERT INTO [StaticsUnitType] ([Name], [EnumValue]) VALUES ('CCF', 2);
INSERT INTO [StaticsUnitType] ([Name], [EnumValue]) VALUES ('TON', 3);
INSERT INTO [StaticsUnitType] ([Name], [EnumValue]) VALUES ('YEAR', 4);
INSERT INTO [StaticsUnitType] ([Name], [EnumValue]) VALUES ('ACRE', 5);
INSERT INTO [StaticsUnitType] ([Name], [EnumValue]) VALUES ('PIECE', 6);
INSERT INTO [StaticsUnitType] ([Name], [EnumValue]) VALUES ('LINEALFEET', 7);
INSERT INTO [StaticsCostType] ([Name], [Abrv], [PrintOrder], [EnumValue]) VALUES ('ANNUAL', 'AN', 1, 1);
INSERT INTO [StaticsCostType] ([Name], [Abrv], [PrintOrder], [EnumValue]) VALUES ('FIXED', 'FX', 2, 2);
INSERT INTO [StaticsCostType] ([Name], [Abrv], [PrintOrder], [EnumValue]) VALUES ('HAULING', 'HA', 3, 3);
INSERT INTO [StaticsCostType] ([Name], [Abrv], [PrintOrder], [EnumValue]) VALUES ('VARIABLE', 'VA', 4, 4);
INSERT INTO [StaticsCostType] ([Name], [Abrv], [PrintOrder], [EnumValue]) VALUES ('YARDING', 'YA', 5, 5);
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (1, 'BRUSH SPRAY');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (2, 'SITE REHAB');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (3, 'PLANT');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (4, 'PCT');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (5, 'FERTILIZE');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (6, 'MAPLE TREATMENT');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (7, 'SLASH REMOVAL');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (8, 'HARVEST TAX');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (9, 'PILE, BURN');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (10, 'ADMIN');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (11, 'PROPERTY TAX');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (12, 'BRIDGE');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (13, 'PAVING');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (14, 'MISC');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (15, 'OTHER');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (16, 'OTHER - Road');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (17, 'OTHER - Tax');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (18, 'ROAD CONSTRUCTION');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (19, 'ANNUAL ROAD MAINTENANCE');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (20, 'HAULING AVERAGE');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (21, 'FALL, BUCK');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (22, 'SHOVEL YARDING');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (23, 'CAT YARDING');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (24, 'CABLE YARDING');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (25, 'HELICOPTER YARDING');
INSERT INTO [StaticsLineItem] ([LineItemNumber], [Description]) VALUES (26, 'YARDING');
INSERT INTO [StaticsCostCombine] ([InputCode], [StaticsLineItemId]) SELECT 1, [Id] FROM [StaticsLineItem] WHERE [Description] = 'OTHER';
INSERT INTO [StaticsCostCombine] ([InputCode], [StaticsLineItemId]) SELECT 2, [Id] FROM [StaticsLineItem] WHERE [Description] = 'YARDING';
INSERT INTO [SdCl] ([SD], [CL]) VALUES (1, 68.26);
INSERT INTO [SdCl] ([SD], [CL]) VALUES (2, 95.44);
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('WH');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('RA');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('BM');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('SS');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('OG');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('DF');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('SF');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('RC');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('CW');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('PP');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('WP');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('MP');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('NF');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('MH');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('PO');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('OA');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('IO');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('OK');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('TO');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('RF');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('WF');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('IC');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('YC');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('GF');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('LP');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('SP');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('WL');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('ES');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('AF');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('QA');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('MA');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('CQ');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('CH');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('BF');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('RW');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('OC');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('OH');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('KO');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('CA');
INSERT INTO [StaticsSpecies] ([SpcsAbrv]) VALUES ('WI');
INSERT INTO [State] ([Id], [Abbr]) VALUES (1, 'AL');
INSERT INTO [State] ([Id], [Abbr]) VALUES (2, 'AK');
INSERT INTO [State] ([Id], [Abbr]) VALUES (4, 'AZ');
INSERT INTO [State] ([Id], [Abbr]) VALUES (5, 'AR');
INSERT INTO [State] ([Id], [Abbr]) VALUES (6, 'CA');
INSERT INTO [State] ([Id], [Abbr]) VALUES (8, 'CO');
INSERT INTO [State] ([Id], [Abbr]) VALUES (9, 'CT');
INSERT INTO [State] ([Id], [Abbr]) VALUES (10, 'DE');
INSERT INTO [State] ([Id], [Abbr]) VALUES (11, 'DC');
INSERT INTO [State] ([Id], [Abbr]) VALUES (12, 'FL');
INSERT INTO [State] ([Id], [Abbr]) VALUES (13, 'GA');
INSERT INTO [State] ([Id], [Abbr]) VALUES (15, 'HI');
INSERT INTO [State] ([Id], [Abbr]) VALUES (16, 'ID');
INSERT INTO [State] ([Id], [Abbr]) VALUES (17, 'IL');
INSERT INTO [State] ([Id], [Abbr]) VALUES (18, 'IN');
INSERT INTO [State] ([Id], [Abbr]) VALUES (19, 'IA');
INSERT INTO [State] ([Id], [Abbr]) VALUES (20, 'KS');
INSERT INTO [State] ([Id], [Abbr]) VALUES (21, 'KY');
INSERT INTO [State] ([Id], [Abbr]) VALUES (22, 'LA');
INSERT INTO [State] ([Id], [Abbr]) VALUES (23, 'ME');
INSERT INTO [State] ([Id], [Abbr]) VALUES (24, 'MD');
INSERT INTO [State] ([Id], [Abbr]) VALUES (25, 'MA');
INSERT INTO [State] ([Id], [Abbr]) VALUES (26, 'MI');
INSERT INTO [State] ([Id], [Abbr]) VALUES (27, 'MN');
INSERT INTO [State] ([Id], [Abbr]) VALUES (28, 'MS');
INSERT INTO [State] ([Id], [Abbr]) VALUES (29, 'MO');
INSERT INTO [State] ([Id], [Abbr]) VALUES (30, 'MT');
INSERT INTO [State] ([Id], [Abbr]) VALUES (31, 'NE');
INSERT INTO [State] ([Id], [Abbr]) VALUES (32, 'NV');
INSERT INTO [State] ([Id], [Abbr]) VALUES (33, 'NH');
INSERT INTO [State] ([Id], [Abbr]) VALUES (34, 'NJ');
INSERT INTO [State] ([Id], [Abbr]) VALUES (35, 'NM');
INSERT INTO [State] ([Id], [Abbr]) VALUES (36, 'NY');
INSERT INTO [State] ([Id], [Abbr]) VALUES (37, 'NC');
INSERT INTO [State] ([Id], [Abbr]) VALUES (38, 'ND');
INSERT INTO [State] ([Id], [Abbr]) VALUES (39, 'OH');
INSERT INTO [State] ([Id], [Abbr]) VALUES (40, 'OK');
INSERT INTO [State] ([Id], [Abbr]) VALUES (41, 'OR');
INSERT INTO [State] ([Id], [Abbr]) VALUES (42, 'PA');
INSERT INTO [State] ([Id], [Abbr]) VALUES (44, 'RI');
INSERT INTO [State] ([Id], [Abbr]) VALUES (45, 'SC');
INSERT INTO [State] ([Id], [Abbr]) VALUES (46, 'SD');
INSERT INTO [State] ([Id], [Abbr]) VALUES (47, 'TN');
INSERT INTO [State] ([Id], [Abbr]) VALUES (48, 'TX');
INSERT INTO [State] ([Id], [Abbr]) VALUES (49, 'UT');
INSERT INTO [State] ([Id], [Abbr]) VALUES (50, 'VT');
INSERT INTO [State] ([Id], [Abbr]) VALUES (51, 'VA');
INSERT INTO [State] ([Id], [Abbr]) VALUES (53, 'WA');
INSERT INTO [State] ([Id], [Abbr]) VALUES (54, 'WV');
INSERT INTO [State] ([Id], [Abbr]) VALUES (55, 'WI');
INSERT INTO [State] ([Id], [Abbr]) VALUES (56, 'WY');
INSERT INTO [State] ([Id], [Abbr]) VALUES (60, 'AS');
INSERT INTO [State] ([Id], [Abbr]) VALUES (66, 'GU');
INSERT INTO [State] ([Id], [Abbr]) VALUES (69, 'MP');
INSERT INTO [State] ([Id], [Abbr]) VALUES (72, 'PR');
INSERT INTO [State] ([Id], [Abbr]) VALUES (74, 'UM');
INSERT INTO [State] ([Id], [Abbr]) VALUES (78, 'VI');
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Autauga County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Baldwin County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Barbour County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Bibb County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Blount County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Bullock County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Butler County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Calhoun County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Chambers County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Cherokee County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Chilton County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Choctaw County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Clarke County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Clay County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Cleburne County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Coffee County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Colbert County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Conecuh County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Coosa County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Covington County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Crenshaw County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Cullman County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Dale County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Dallas County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'DeKalb County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Elmore County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Escambia County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Etowah County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Fayette County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Franklin County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Geneva County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Greene County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Hale County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Henry County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Houston County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Jackson County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Jefferson County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Lamar County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Lauderdale County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Lawrence County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Lee County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Limestone County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Lowndes County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Macon County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Madison County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Marengo County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Marion County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Marshall County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Mobile County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Monroe County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Montgomery County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Morgan County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Perry County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Pickens County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Pike County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Randolph County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Russell County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'St. Clair County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Shelby County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Sumter County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Talladega County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Tallapoosa County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Tuscaloosa County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Walker County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Washington County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Wilcox County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (1, 'Winston County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Aleutians East Borough', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Aleutians West Census Area', 16);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Anchorage Municipality', 20);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Bethel Census Area', 50);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Bristol Bay Borough', 60);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Denali Borough', 68);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Dillingham Census Area', 70);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Fairbanks North Star Borough', 90);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Haines Borough', 100);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Hoonah-Angoon Census Area', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Juneau City and Borough', 110);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Kenai Peninsula Borough', 122);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Ketchikan Gateway Borough', 130);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Kodiak Island Borough', 150);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Lake and Peninsula Borough', 164);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Matanuska-Susitna Borough', 170);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Nome Census Area', 180);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'North Slope Borough', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Northwest Arctic Borough', 188);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Petersburg Census Area', 195);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Prince of Wales-Hyder Census Area', 198);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Sitka City and Borough', 220);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Skagway Municipality', 230);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Southeast Fairbanks Census Area', 240);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Valdez-Cordova Census Area', 261);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Wade Hampton Census Area', 270);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Wrangell City and Borough', 275);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Yakutat City and Borough', 282);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (2, 'Yukon-Koyukuk Census Area', 290);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Apache County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Cochise County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Coconino County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Gila County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Graham County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Greenlee County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'La Paz County', 12);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Maricopa County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Mohave County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Navajo County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Pima County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Pinal County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Santa Cruz County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Yavapai County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (4, 'Yuma County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Arkansas County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Ashley County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Baxter County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Benton County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Boone County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Bradley County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Calhoun County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Carroll County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Chicot County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Clark County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Clay County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Cleburne County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Cleveland County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Columbia County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Conway County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Craighead County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Crawford County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Crittenden County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Cross County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Dallas County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Desha County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Drew County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Faulkner County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Franklin County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Fulton County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Garland County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Grant County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Greene County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Hempstead County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Hot Spring County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Howard County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Independence County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Izard County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Jackson County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Jefferson County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Johnson County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Lafayette County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Lawrence County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Lee County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Lincoln County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Little River County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Logan County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Lonoke County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Madison County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Marion County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Miller County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Mississippi County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Monroe County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Montgomery County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Nevada County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Newton County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Ouachita County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Perry County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Phillips County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Pike County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Poinsett County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Polk County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Pope County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Prairie County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Pulaski County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Randolph County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'St. Francis County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Saline County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Scott County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Searcy County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Sebastian County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Sevier County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Sharp County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Stone County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Union County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Van Buren County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Washington County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'White County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Woodruff County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (5, 'Yell County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Alameda County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Alpine County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Amador County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Butte County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Calaveras County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Colusa County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Contra Costa County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Del Norte County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'El Dorado County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Fresno County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Glenn County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Humboldt County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Imperial County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Inyo County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Kern County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Kings County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Lake County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Lassen County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Los Angeles County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Madera County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Marin County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Mariposa County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Mendocino County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Merced County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Modoc County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Mono County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Monterey County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Napa County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Nevada County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Orange County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Placer County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Plumas County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Riverside County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Sacramento County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'San Benito County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'San Bernardino County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'San Diego County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'San Francisco County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'San Joaquin County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'San Luis Obispo County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'San Mateo County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Santa Barbara County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Santa Clara County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Santa Cruz County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Shasta County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Sierra County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Siskiyou County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Solano County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Sonoma County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Stanislaus County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Sutter County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Tehama County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Trinity County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Tulare County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Tuolumne County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Ventura County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Yolo County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (6, 'Yuba County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Adams County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Alamosa County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Arapahoe County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Archuleta County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Baca County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Bent County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Boulder County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Broomfield County', 14);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Chaffee County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Cheyenne County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Clear Creek County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Conejos County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Costilla County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Crowley County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Custer County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Delta County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Denver County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Dolores County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Douglas County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Eagle County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Elbert County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'El Paso County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Fremont County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Garfield County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Gilpin County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Grand County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Gunnison County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Hinsdale County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Huerfano County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Jackson County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Jefferson County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Kiowa County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Kit Carson County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Lake County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'La Plata County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Larimer County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Las Animas County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Lincoln County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Logan County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Mesa County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Mineral County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Moffat County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Montezuma County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Montrose County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Morgan County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Otero County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Ouray County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Park County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Phillips County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Pitkin County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Prowers County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Pueblo County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Rio Blanco County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Rio Grande County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Routt County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Saguache County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'San Juan County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'San Miguel County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Sedgwick County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Summit County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Teller County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Washington County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Weld County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (8, 'Yuma County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (9, 'Fairfield County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (9, 'Hartford County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (9, 'Litchfield County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (9, 'Middlesex County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (9, 'New Haven County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (9, 'New London County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (9, 'Tolland County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (9, 'Windham County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (10, 'Kent County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (10, 'New Castle County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (10, 'Sussex County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (11, 'District of Columbia', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Alachua County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Baker County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Bay County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Bradford County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Brevard County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Broward County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Calhoun County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Charlotte County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Citrus County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Clay County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Collier County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Columbia County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'DeSoto County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Dixie County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Duval County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Escambia County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Flagler County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Franklin County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Gadsden County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Gilchrist County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Glades County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Gulf County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Hamilton County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Hardee County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Hendry County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Hernando County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Highlands County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Hillsborough County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Holmes County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Indian River County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Jackson County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Jefferson County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Lafayette County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Lake County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Lee County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Leon County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Levy County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Liberty County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Madison County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Manatee County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Marion County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Martin County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Miami-Dade County', 86);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Monroe County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Nassau County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Okaloosa County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Okeechobee County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Orange County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Osceola County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Palm Beach County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Pasco County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Pinellas County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Polk County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Putnam County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'St. Johns County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'St. Lucie County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Santa Rosa County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Sarasota County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Seminole County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Sumter County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Suwannee County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Taylor County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Union County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Volusia County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Wakulla County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Walton County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (12, 'Washington County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Appling County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Atkinson County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Bacon County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Baker County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Baldwin County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Banks County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Barrow County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Bartow County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Ben Hill County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Berrien County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Bibb County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Bleckley County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Brantley County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Brooks County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Bryan County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Bulloch County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Burke County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Butts County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Calhoun County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Camden County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Candler County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Carroll County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Catoosa County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Charlton County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Chatham County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Chattahoochee County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Chattooga County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Cherokee County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Clarke County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Clay County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Clayton County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Clinch County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Cobb County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Coffee County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Colquitt County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Columbia County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Cook County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Coweta County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Crawford County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Crisp County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Dade County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Dawson County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Decatur County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'DeKalb County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Dodge County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Dooly County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Dougherty County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Douglas County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Early County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Echols County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Effingham County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Elbert County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Emanuel County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Evans County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Fannin County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Fayette County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Floyd County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Forsyth County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Franklin County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Fulton County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Gilmer County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Glascock County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Glynn County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Gordon County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Grady County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Greene County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Gwinnett County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Habersham County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Hall County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Hancock County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Haralson County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Harris County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Hart County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Heard County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Henry County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Houston County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Irwin County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Jackson County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Jasper County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Jeff Davis County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Jefferson County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Jenkins County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Johnson County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Jones County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Lamar County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Lanier County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Laurens County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Lee County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Liberty County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Lincoln County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Long County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Lowndes County', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Lumpkin County', 187);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'McDuffie County', 189);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'McIntosh County', 191);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Macon County', 193);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Madison County', 195);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Marion County', 197);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Meriwether County', 199);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Miller County', 201);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Mitchell County', 205);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Monroe County', 207);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Montgomery County', 209);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Morgan County', 211);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Murray County', 213);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Muscogee County', 215);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Newton County', 217);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Oconee County', 219);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Oglethorpe County', 221);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Paulding County', 223);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Peach County', 225);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Pickens County', 227);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Pierce County', 229);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Pike County', 231);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Polk County', 233);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Pulaski County', 235);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Putnam County', 237);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Quitman County', 239);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Rabun County', 241);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Randolph County', 243);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Richmond County', 245);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Rockdale County', 247);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Schley County', 249);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Screven County', 251);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Seminole County', 253);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Spalding County', 255);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Stephens County', 257);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Stewart County', 259);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Sumter County', 261);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Talbot County', 263);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Taliaferro County', 265);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Tattnall County', 267);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Taylor County', 269);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Telfair County', 271);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Terrell County', 273);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Thomas County', 275);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Tift County', 277);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Toombs County', 279);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Towns County', 281);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Treutlen County', 283);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Troup County', 285);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Turner County', 287);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Twiggs County', 289);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Union County', 291);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Upson County', 293);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Walker County', 295);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Walton County', 297);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Ware County', 299);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Warren County', 301);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Washington County', 303);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Wayne County', 305);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Webster County', 307);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Wheeler County', 309);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'White County', 311);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Whitfield County', 313);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Wilcox County', 315);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Wilkes County', 317);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Wilkinson County', 319);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (13, 'Worth County', 321);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (15, 'Hawaii County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (15, 'Honolulu County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (15, 'Kalawao County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (15, 'Kauai County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (15, 'Maui County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Ada County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Adams County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Bannock County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Bear Lake County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Benewah County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Bingham County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Blaine County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Boise County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Bonner County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Bonneville County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Boundary County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Butte County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Camas County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Canyon County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Caribou County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Cassia County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Clark County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Clearwater County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Custer County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Elmore County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Franklin County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Fremont County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Gem County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Gooding County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Idaho County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Jefferson County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Jerome County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Kootenai County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Latah County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Lemhi County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Lewis County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Lincoln County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Madison County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Minidoka County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Nez Perce County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Oneida County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Owyhee County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Payette County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Power County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Shoshone County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Teton County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Twin Falls County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Valley County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (16, 'Washington County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Adams County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Alexander County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Bond County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Boone County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Brown County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Bureau County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Calhoun County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Carroll County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Cass County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Champaign County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Christian County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Clark County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Clay County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Clinton County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Coles County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Cook County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Crawford County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Cumberland County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'DeKalb County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'De Witt County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Douglas County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'DuPage County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Edgar County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Edwards County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Effingham County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Fayette County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Ford County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Franklin County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Fulton County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Gallatin County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Greene County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Grundy County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Hamilton County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Hancock County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Hardin County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Henderson County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Henry County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Iroquois County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Jackson County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Jasper County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Jefferson County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Jersey County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Jo Daviess County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Johnson County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Kane County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Kankakee County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Kendall County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Knox County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Lake County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'LaSalle County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Lawrence County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Lee County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Livingston County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Logan County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'McDonough County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'McHenry County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'McLean County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Macon County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Macoupin County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Madison County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Marion County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Marshall County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Mason County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Massac County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Menard County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Mercer County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Monroe County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Montgomery County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Morgan County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Moultrie County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Ogle County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Peoria County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Perry County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Piatt County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Pike County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Pope County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Pulaski County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Putnam County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Randolph County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Richland County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Rock Island County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'St. Clair County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Saline County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Sangamon County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Schuyler County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Scott County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Shelby County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Stark County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Stephenson County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Tazewell County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Union County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Vermilion County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Wabash County', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Warren County', 187);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Washington County', 189);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Wayne County', 191);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'White County', 193);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Whiteside County', 195);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Will County', 197);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Williamson County', 199);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Winnebago County', 201);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (17, 'Woodford County', 203);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Adams County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Allen County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Bartholomew County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Benton County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Blackford County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Boone County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Brown County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Carroll County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Cass County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Clark County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Clay County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Clinton County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Crawford County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Daviess County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Dearborn County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Decatur County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'DeKalb County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Delaware County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Dubois County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Elkhart County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Fayette County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Floyd County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Fountain County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Franklin County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Fulton County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Gibson County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Grant County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Greene County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Hamilton County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Hancock County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Harrison County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Hendricks County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Henry County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Howard County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Huntington County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Jackson County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Jasper County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Jay County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Jefferson County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Jennings County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Johnson County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Knox County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Kosciusko County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'LaGrange County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Lake County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'LaPorte County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Lawrence County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Madison County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Marion County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Marshall County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Martin County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Miami County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Monroe County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Montgomery County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Morgan County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Newton County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Noble County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Ohio County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Orange County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Owen County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Parke County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Perry County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Pike County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Porter County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Posey County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Pulaski County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Putnam County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Randolph County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Ripley County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Rush County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'St. Joseph County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Scott County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Shelby County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Spencer County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Starke County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Steuben County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Sullivan County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Switzerland County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Tippecanoe County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Tipton County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Union County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Vanderburgh County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Vermillion County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Vigo County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Wabash County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Warren County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Warrick County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Washington County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Wayne County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Wells County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'White County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (18, 'Whitley County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Adair County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Adams County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Allamakee County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Appanoose County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Audubon County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Benton County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Black Hawk County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Boone County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Bremer County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Buchanan County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Buena Vista County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Butler County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Calhoun County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Carroll County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Cass County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Cedar County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Cerro Gordo County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Cherokee County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Chickasaw County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Clarke County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Clay County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Clayton County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Clinton County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Crawford County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Dallas County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Davis County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Decatur County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Delaware County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Des Moines County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Dickinson County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Dubuque County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Emmet County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Fayette County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Floyd County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Franklin County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Fremont County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Greene County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Grundy County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Guthrie County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Hamilton County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Hancock County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Hardin County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Harrison County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Henry County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Howard County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Humboldt County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Ida County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Iowa County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Jackson County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Jasper County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Jefferson County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Johnson County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Jones County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Keokuk County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Kossuth County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Lee County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Linn County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Louisa County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Lucas County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Lyon County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Madison County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Mahaska County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Marion County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Marshall County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Mills County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Mitchell County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Monona County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Monroe County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Montgomery County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Muscatine County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'O''Brien County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Osceola County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Page County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Palo Alto County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Plymouth County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Pocahontas County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Polk County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Pottawattamie County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Poweshiek County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Ringgold County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Sac County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Scott County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Shelby County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Sioux County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Story County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Tama County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Taylor County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Union County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Van Buren County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Wapello County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Warren County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Washington County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Wayne County', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Webster County', 187);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Winnebago County', 189);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Winneshiek County', 191);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Woodbury County', 193);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Worth County', 195);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (19, 'Wright County', 197);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Allen County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Anderson County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Atchison County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Barber County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Barton County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Bourbon County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Brown County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Butler County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Chase County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Chautauqua County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Cherokee County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Cheyenne County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Clark County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Clay County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Cloud County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Coffey County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Comanche County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Cowley County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Crawford County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Decatur County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Dickinson County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Doniphan County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Douglas County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Edwards County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Elk County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Ellis County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Ellsworth County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Finney County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Ford County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Franklin County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Geary County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Gove County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Graham County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Grant County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Gray County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Greeley County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Greenwood County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Hamilton County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Harper County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Harvey County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Haskell County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Hodgeman County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Jackson County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Jefferson County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Jewell County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Johnson County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Kearny County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Kingman County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Kiowa County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Labette County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Lane County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Leavenworth County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Lincoln County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Linn County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Logan County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Lyon County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'McPherson County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Marion County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Marshall County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Meade County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Miami County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Mitchell County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Montgomery County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Morris County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Morton County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Nemaha County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Neosho County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Ness County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Norton County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Osage County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Osborne County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Ottawa County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Pawnee County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Phillips County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Pottawatomie County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Pratt County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Rawlins County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Reno County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Republic County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Rice County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Riley County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Rooks County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Rush County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Russell County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Saline County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Scott County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Sedgwick County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Seward County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Shawnee County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Sheridan County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Sherman County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Smith County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Stafford County', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Stanton County', 187);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Stevens County', 189);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Sumner County', 191);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Thomas County', 193);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Trego County', 195);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Wabaunsee County', 197);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Wallace County', 199);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Washington County', 201);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Wichita County', 203);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Wilson County', 205);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Woodson County', 207);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (20, 'Wyandotte County', 209);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Adair County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Allen County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Anderson County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Ballard County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Barren County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Bath County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Bell County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Boone County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Bourbon County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Boyd County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Boyle County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Bracken County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Breathitt County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Breckinridge County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Bullitt County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Butler County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Caldwell County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Calloway County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Campbell County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Carlisle County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Carroll County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Carter County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Casey County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Christian County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Clark County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Clay County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Clinton County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Crittenden County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Cumberland County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Daviess County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Edmonson County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Elliott County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Estill County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Fayette County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Fleming County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Floyd County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Franklin County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Fulton County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Gallatin County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Garrard County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Grant County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Graves County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Grayson County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Green County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Greenup County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Hancock County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Hardin County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Harlan County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Harrison County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Hart County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Henderson County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Henry County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Hickman County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Hopkins County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Jackson County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Jefferson County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Jessamine County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Johnson County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Kenton County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Knott County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Knox County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Larue County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Laurel County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Lawrence County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Lee County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Leslie County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Letcher County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Lewis County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Lincoln County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Livingston County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Logan County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Lyon County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'McCracken County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'McCreary County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'McLean County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Madison County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Magoffin County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Marion County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Marshall County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Martin County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Mason County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Meade County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Menifee County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Mercer County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Metcalfe County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Monroe County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Montgomery County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Morgan County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Muhlenberg County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Nelson County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Nicholas County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Ohio County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Oldham County', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Owen County', 187);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Owsley County', 189);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Pendleton County', 191);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Perry County', 193);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Pike County', 195);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Powell County', 197);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Pulaski County', 199);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Robertson County', 201);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Rockcastle County', 203);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Rowan County', 205);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Russell County', 207);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Scott County', 209);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Shelby County', 211);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Simpson County', 213);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Spencer County', 215);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Taylor County', 217);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Todd County', 219);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Trigg County', 221);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Trimble County', 223);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Union County', 225);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Warren County', 227);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Washington County', 229);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Wayne County', 231);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Webster County', 233);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Whitley County', 235);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Wolfe County', 237);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (21, 'Woodford County', 239);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Acadia Parish', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Allen Parish', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Ascension Parish', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Assumption Parish', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Avoyelles Parish', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Beauregard Parish', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Bienville Parish', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Bossier Parish', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Caddo Parish', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Calcasieu Parish', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Caldwell Parish', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Cameron Parish', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Catahoula Parish', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Claiborne Parish', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Concordia Parish', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'De Soto Parish', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'East Baton Rouge Parish', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'East Carroll Parish', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'East Feliciana Parish', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Evangeline Parish', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Franklin Parish', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Grant Parish', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Iberia Parish', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Iberville Parish', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Jackson Parish', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Jefferson Parish', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Jefferson Davis Parish', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Lafayette Parish', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Lafourche Parish', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'La Salle Parish', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Lincoln Parish', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Livingston Parish', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Madison Parish', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Morehouse Parish', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Natchitoches Parish', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Orleans Parish', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Ouachita Parish', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Plaquemines Parish', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Pointe Coupee Parish', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Rapides Parish', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Red River Parish', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Richland Parish', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Sabine Parish', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'St. Bernard Parish', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'St. Charles Parish', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'St. Helena Parish', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'St. James Parish', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'St. John the Baptist Parish', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'St. Landry Parish', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'St. Martin Parish', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'St. Mary Parish', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'St. Tammany Parish', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Tangipahoa Parish', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Tensas Parish', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Terrebonne Parish', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Union Parish', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Vermilion Parish', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Vernon Parish', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Washington Parish', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Webster Parish', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'West Baton Rouge Parish', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'West Carroll Parish', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'West Feliciana Parish', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (22, 'Winn Parish', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Androscoggin County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Aroostook County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Cumberland County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Franklin County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Hancock County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Kennebec County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Knox County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Lincoln County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Oxford County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Penobscot County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Piscataquis County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Sagadahoc County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Somerset County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Waldo County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'Washington County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (23, 'York County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Allegany County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Anne Arundel County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Baltimore County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Calvert County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Caroline County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Carroll County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Cecil County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Charles County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Dorchester County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Frederick County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Garrett County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Harford County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Howard County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Kent County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Montgomery County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Prince George''s County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Queen Anne''s County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'St. Mary''s County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Somerset County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Talbot County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Washington County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Wicomico County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Worcester County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (24, 'Baltimore city', 510);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Barnstable County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Berkshire County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Bristol County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Dukes County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Essex County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Franklin County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Hampden County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Hampshire County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Middlesex County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Nantucket County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Norfolk County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Plymouth County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Suffolk County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (25, 'Worcester County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Alcona County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Alger County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Allegan County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Alpena County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Antrim County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Arenac County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Baraga County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Barry County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Bay County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Benzie County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Berrien County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Branch County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Calhoun County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Cass County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Charlevoix County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Cheboygan County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Chippewa County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Clare County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Clinton County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Crawford County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Delta County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Dickinson County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Eaton County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Emmet County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Genesee County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Gladwin County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Gogebic County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Grand Traverse County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Gratiot County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Hillsdale County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Houghton County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Huron County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Ingham County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Ionia County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Iosco County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Iron County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Isabella County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Jackson County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Kalamazoo County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Kalkaska County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Kent County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Keweenaw County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Lake County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Lapeer County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Leelanau County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Lenawee County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Livingston County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Luce County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Mackinac County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Macomb County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Manistee County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Marquette County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Mason County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Mecosta County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Menominee County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Midland County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Missaukee County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Monroe County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Montcalm County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Montmorency County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Muskegon County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Newaygo County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Oakland County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Oceana County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Ogemaw County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Ontonagon County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Osceola County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Oscoda County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Otsego County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Ottawa County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Presque Isle County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Roscommon County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Saginaw County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'St. Clair County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'St. Joseph County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Sanilac County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Schoolcraft County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Shiawassee County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Tuscola County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Van Buren County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Washtenaw County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Wayne County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (26, 'Wexford County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Aitkin County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Anoka County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Becker County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Beltrami County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Benton County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Big Stone County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Blue Earth County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Brown County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Carlton County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Carver County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Cass County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Chippewa County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Chisago County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Clay County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Clearwater County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Cook County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Cottonwood County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Crow Wing County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Dakota County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Dodge County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Douglas County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Faribault County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Fillmore County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Freeborn County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Goodhue County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Grant County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Hennepin County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Houston County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Hubbard County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Isanti County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Itasca County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Jackson County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Kanabec County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Kandiyohi County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Kittson County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Koochiching County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Lac qui Parle County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Lake County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Lake of the Woods County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Le Sueur County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Lincoln County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Lyon County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'McLeod County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Mahnomen County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Marshall County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Martin County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Meeker County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Mille Lacs County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Morrison County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Mower County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Murray County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Nicollet County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Nobles County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Norman County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Olmsted County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Otter Tail County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Pennington County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Pine County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Pipestone County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Polk County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Pope County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Ramsey County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Red Lake County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Redwood County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Renville County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Rice County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Rock County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Roseau County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'St. Louis County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Scott County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Sherburne County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Sibley County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Stearns County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Steele County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Stevens County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Swift County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Todd County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Traverse County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Wabasha County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Wadena County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Waseca County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Washington County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Watonwan County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Wilkin County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Winona County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Wright County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (27, 'Yellow Medicine County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Adams County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Alcorn County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Amite County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Attala County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Benton County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Bolivar County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Calhoun County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Carroll County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Chickasaw County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Choctaw County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Claiborne County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Clarke County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Clay County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Coahoma County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Copiah County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Covington County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'DeSoto County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Forrest County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Franklin County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'George County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Greene County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Grenada County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Hancock County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Harrison County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Hinds County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Holmes County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Humphreys County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Issaquena County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Itawamba County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Jackson County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Jasper County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Jefferson County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Jefferson Davis County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Jones County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Kemper County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Lafayette County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Lamar County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Lauderdale County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Lawrence County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Leake County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Lee County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Leflore County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Lincoln County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Lowndes County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Madison County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Marion County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Marshall County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Monroe County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Montgomery County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Neshoba County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Newton County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Noxubee County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Oktibbeha County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Panola County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Pearl River County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Perry County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Pike County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Pontotoc County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Prentiss County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Quitman County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Rankin County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Scott County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Sharkey County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Simpson County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Smith County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Stone County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Sunflower County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Tallahatchie County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Tate County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Tippah County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Tishomingo County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Tunica County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Union County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Walthall County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Warren County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Washington County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Wayne County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Webster County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Wilkinson County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Winston County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Yalobusha County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (28, 'Yazoo County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Adair County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Andrew County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Atchison County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Audrain County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Barry County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Barton County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Bates County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Benton County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Bollinger County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Boone County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Buchanan County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Butler County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Caldwell County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Callaway County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Camden County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Cape Girardeau County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Carroll County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Carter County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Cass County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Cedar County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Chariton County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Christian County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Clark County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Clay County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Clinton County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Cole County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Cooper County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Crawford County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Dade County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Dallas County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Daviess County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'DeKalb County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Dent County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Douglas County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Dunklin County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Franklin County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Gasconade County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Gentry County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Greene County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Grundy County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Harrison County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Henry County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Hickory County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Holt County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Howard County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Howell County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Iron County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Jackson County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Jasper County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Jefferson County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Johnson County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Knox County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Laclede County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Lafayette County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Lawrence County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Lewis County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Lincoln County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Linn County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Livingston County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'McDonald County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Macon County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Madison County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Maries County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Marion County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Mercer County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Miller County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Mississippi County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Moniteau County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Monroe County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Montgomery County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Morgan County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'New Madrid County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Newton County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Nodaway County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Oregon County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Osage County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Ozark County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Pemiscot County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Perry County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Pettis County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Phelps County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Pike County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Platte County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Polk County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Pulaski County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Putnam County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Ralls County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Randolph County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Ray County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Reynolds County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Ripley County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'St. Charles County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'St. Clair County', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Ste. Genevieve County', 186);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'St. Francois County', 187);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'St. Louis County', 189);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Saline County', 195);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Schuyler County', 197);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Scotland County', 199);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Scott County', 201);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Shannon County', 203);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Shelby County', 205);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Stoddard County', 207);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Stone County', 209);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Sullivan County', 211);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Taney County', 213);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Texas County', 215);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Vernon County', 217);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Warren County', 219);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Washington County', 221);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Wayne County', 223);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Webster County', 225);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Worth County', 227);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'Wright County', 229);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (29, 'St. Louis city', 510);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Beaverhead County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Big Horn County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Blaine County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Broadwater County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Carbon County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Carter County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Cascade County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Chouteau County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Custer County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Daniels County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Dawson County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Deer Lodge County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Fallon County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Fergus County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Flathead County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Gallatin County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Garfield County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Glacier County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Golden Valley County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Granite County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Hill County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Jefferson County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Judith Basin County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Lake County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Lewis and Clark County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Liberty County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Lincoln County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'McCone County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Madison County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Meagher County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Mineral County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Missoula County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Musselshell County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Park County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Petroleum County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Phillips County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Pondera County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Powder River County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Powell County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Prairie County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Ravalli County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Richland County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Roosevelt County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Rosebud County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Sanders County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Sheridan County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Silver Bow County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Stillwater County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Sweet Grass County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Teton County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Toole County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Treasure County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Valley County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Wheatland County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Wibaux County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (30, 'Yellowstone County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Adams County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Antelope County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Arthur County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Banner County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Blaine County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Boone County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Box Butte County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Boyd County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Brown County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Buffalo County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Burt County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Butler County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Cass County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Cedar County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Chase County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Cherry County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Cheyenne County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Clay County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Colfax County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Cuming County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Custer County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Dakota County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Dawes County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Dawson County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Deuel County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Dixon County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Dodge County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Douglas County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Dundy County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Fillmore County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Franklin County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Frontier County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Furnas County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Gage County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Garden County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Garfield County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Gosper County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Grant County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Greeley County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Hall County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Hamilton County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Harlan County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Hayes County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Hitchcock County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Holt County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Hooker County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Howard County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Jefferson County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Johnson County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Kearney County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Keith County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Keya Paha County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Kimball County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Knox County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Lancaster County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Lincoln County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Logan County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Loup County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'McPherson County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Madison County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Merrick County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Morrill County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Nance County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Nemaha County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Nuckolls County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Otoe County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Pawnee County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Perkins County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Phelps County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Pierce County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Platte County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Polk County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Red Willow County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Richardson County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Rock County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Saline County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Sarpy County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Saunders County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Scotts Bluff County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Seward County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Sheridan County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Sherman County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Sioux County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Stanton County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Thayer County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Thomas County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Thurston County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Valley County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Washington County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Wayne County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Webster County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'Wheeler County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (31, 'York County', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Churchill County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Clark County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Douglas County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Elko County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Esmeralda County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Eureka County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Humboldt County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Lander County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Lincoln County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Lyon County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Mineral County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Nye County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Pershing County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Storey County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Washoe County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'White Pine County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (32, 'Carson City', 510);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (33, 'Belknap County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (33, 'Carroll County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (33, 'Cheshire County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (33, 'Coos County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (33, 'Grafton County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (33, 'Hillsborough County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (33, 'Merrimack County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (33, 'Rockingham County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (33, 'Strafford County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (33, 'Sullivan County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Atlantic County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Bergen County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Burlington County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Camden County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Cape May County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Cumberland County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Essex County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Gloucester County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Hudson County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Hunterdon County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Mercer County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Middlesex County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Monmouth County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Morris County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Ocean County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Passaic County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Salem County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Somerset County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Sussex County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Union County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (34, 'Warren County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Bernalillo County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Catron County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Chaves County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Cibola County', 6);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Colfax County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Curry County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'De Baca County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Dona Ana County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Eddy County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Grant County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Guadalupe County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Harding County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Hidalgo County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Lea County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Lincoln County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Los Alamos County', 28);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Luna County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'McKinley County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Mora County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Otero County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Quay County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Rio Arriba County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Roosevelt County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Sandoval County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'San Juan County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'San Miguel County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Santa Fe County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Sierra County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Socorro County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Taos County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Torrance County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Union County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (35, 'Valencia County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Albany County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Allegany County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Bronx County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Broome County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Cattaraugus County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Cayuga County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Chautauqua County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Chemung County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Chenango County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Clinton County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Columbia County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Cortland County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Delaware County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Dutchess County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Erie County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Essex County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Franklin County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Fulton County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Genesee County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Greene County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Hamilton County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Herkimer County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Jefferson County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Kings County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Lewis County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Livingston County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Madison County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Monroe County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Montgomery County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Nassau County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'New York County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Niagara County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Oneida County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Onondaga County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Ontario County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Orange County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Orleans County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Oswego County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Otsego County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Putnam County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Queens County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Rensselaer County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Richmond County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Rockland County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'St. Lawrence County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Saratoga County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Schenectady County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Schoharie County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Schuyler County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Seneca County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Steuben County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Suffolk County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Sullivan County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Tioga County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Tompkins County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Ulster County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Warren County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Washington County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Wayne County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Westchester County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Wyoming County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (36, 'Yates County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Alamance County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Alexander County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Alleghany County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Anson County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Ashe County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Avery County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Beaufort County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Bertie County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Bladen County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Brunswick County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Buncombe County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Burke County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Cabarrus County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Caldwell County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Camden County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Carteret County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Caswell County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Catawba County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Chatham County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Cherokee County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Chowan County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Clay County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Cleveland County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Columbus County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Craven County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Cumberland County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Currituck County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Dare County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Davidson County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Davie County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Duplin County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Durham County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Edgecombe County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Forsyth County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Franklin County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Gaston County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Gates County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Graham County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Granville County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Greene County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Guilford County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Halifax County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Harnett County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Haywood County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Henderson County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Hertford County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Hoke County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Hyde County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Iredell County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Jackson County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Johnston County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Jones County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Lee County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Lenoir County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Lincoln County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'McDowell County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Macon County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Madison County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Martin County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Mecklenburg County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Mitchell County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Montgomery County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Moore County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Nash County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'New Hanover County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Northampton County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Onslow County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Orange County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Pamlico County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Pasquotank County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Pender County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Perquimans County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Person County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Pitt County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Polk County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Randolph County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Richmond County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Robeson County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Rockingham County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Rowan County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Rutherford County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Sampson County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Scotland County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Stanly County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Stokes County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Surry County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Swain County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Transylvania County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Tyrrell County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Union County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Vance County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Wake County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Warren County', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Washington County', 187);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Watauga County', 189);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Wayne County', 191);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Wilkes County', 193);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Wilson County', 195);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Yadkin County', 197);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (37, 'Yancey County', 199);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Adams County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Barnes County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Benson County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Billings County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Bottineau County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Bowman County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Burke County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Burleigh County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Cass County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Cavalier County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Dickey County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Divide County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Dunn County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Eddy County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Emmons County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Foster County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Golden Valley County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Grand Forks County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Grant County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Griggs County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Hettinger County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Kidder County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'LaMoure County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Logan County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'McHenry County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'McIntosh County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'McKenzie County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'McLean County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Mercer County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Morton County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Mountrail County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Nelson County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Oliver County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Pembina County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Pierce County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Ramsey County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Ransom County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Renville County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Richland County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Rolette County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Sargent County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Sheridan County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Sioux County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Slope County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Stark County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Steele County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Stutsman County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Towner County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Traill County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Walsh County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Ward County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Wells County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (38, 'Williams County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Adams County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Allen County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Ashland County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Ashtabula County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Athens County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Auglaize County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Belmont County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Brown County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Butler County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Carroll County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Champaign County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Clark County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Clermont County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Clinton County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Columbiana County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Coshocton County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Crawford County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Cuyahoga County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Darke County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Defiance County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Delaware County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Erie County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Fairfield County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Fayette County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Franklin County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Fulton County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Gallia County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Geauga County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Greene County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Guernsey County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Hamilton County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Hancock County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Hardin County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Harrison County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Henry County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Highland County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Hocking County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Holmes County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Huron County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Jackson County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Jefferson County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Knox County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Lake County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Lawrence County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Licking County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Logan County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Lorain County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Lucas County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Madison County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Mahoning County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Marion County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Medina County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Meigs County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Mercer County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Miami County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Monroe County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Montgomery County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Morgan County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Morrow County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Muskingum County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Noble County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Ottawa County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Paulding County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Perry County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Pickaway County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Pike County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Portage County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Preble County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Putnam County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Richland County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Ross County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Sandusky County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Scioto County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Seneca County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Shelby County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Stark County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Summit County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Trumbull County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Tuscarawas County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Union County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Van Wert County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Vinton County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Warren County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Washington County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Wayne County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Williams County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Wood County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (39, 'Wyandot County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Adair County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Alfalfa County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Atoka County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Beaver County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Beckham County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Blaine County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Bryan County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Caddo County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Canadian County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Carter County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Cherokee County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Choctaw County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Cimarron County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Cleveland County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Coal County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Comanche County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Cotton County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Craig County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Creek County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Custer County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Delaware County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Dewey County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Ellis County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Garfield County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Garvin County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Grady County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Grant County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Greer County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Harmon County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Harper County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Haskell County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Hughes County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Jackson County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Jefferson County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Johnston County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Kay County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Kingfisher County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Kiowa County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Latimer County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Le Flore County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Lincoln County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Logan County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Love County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'McClain County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'McCurtain County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'McIntosh County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Major County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Marshall County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Mayes County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Murray County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Muskogee County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Noble County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Nowata County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Okfuskee County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Oklahoma County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Okmulgee County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Osage County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Ottawa County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Pawnee County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Payne County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Pittsburg County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Pontotoc County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Pottawatomie County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Pushmataha County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Roger Mills County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Rogers County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Seminole County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Sequoyah County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Stephens County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Texas County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Tillman County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Tulsa County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Wagoner County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Washington County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Washita County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Woods County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (40, 'Woodward County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Baker County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Benton County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Clackamas County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Clatsop County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Columbia County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Coos County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Crook County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Curry County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Deschutes County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Douglas County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Gilliam County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Grant County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Harney County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Hood River County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Jackson County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Jefferson County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Josephine County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Klamath County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Lake County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Lane County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Lincoln County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Linn County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Malheur County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Marion County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Morrow County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Multnomah County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Polk County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Sherman County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Tillamook County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Umatilla County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Union County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Wallowa County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Wasco County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Washington County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Wheeler County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (41, 'Yamhill County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Adams County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Allegheny County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Armstrong County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Beaver County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Bedford County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Berks County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Blair County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Bradford County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Bucks County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Butler County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Cambria County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Cameron County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Carbon County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Centre County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Chester County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Clarion County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Clearfield County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Clinton County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Columbia County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Crawford County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Cumberland County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Dauphin County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Delaware County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Elk County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Erie County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Fayette County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Forest County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Franklin County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Fulton County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Greene County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Huntingdon County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Indiana County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Jefferson County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Juniata County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Lackawanna County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Lancaster County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Lawrence County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Lebanon County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Lehigh County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Luzerne County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Lycoming County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'McKean County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Mercer County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Mifflin County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Monroe County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Montgomery County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Montour County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Northampton County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Northumberland County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Perry County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Philadelphia County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Pike County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Potter County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Schuylkill County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Snyder County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Somerset County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Sullivan County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Susquehanna County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Tioga County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Union County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Venango County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Warren County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Washington County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Wayne County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Westmoreland County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'Wyoming County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (42, 'York County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (44, 'Bristol County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (44, 'Kent County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (44, 'Newport County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (44, 'Providence County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (44, 'Washington County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Abbeville County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Aiken County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Allendale County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Anderson County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Bamberg County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Barnwell County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Beaufort County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Berkeley County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Calhoun County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Charleston County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Cherokee County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Chester County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Chesterfield County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Clarendon County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Colleton County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Darlington County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Dillon County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Dorchester County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Edgefield County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Fairfield County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Florence County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Georgetown County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Greenville County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Greenwood County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Hampton County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Horry County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Jasper County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Kershaw County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Lancaster County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Laurens County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Lee County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Lexington County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'McCormick County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Marion County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Marlboro County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Newberry County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Oconee County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Orangeburg County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Pickens County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Richland County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Saluda County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Spartanburg County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Sumter County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Union County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'Williamsburg County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (45, 'York County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Aurora County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Beadle County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Bennett County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Bon Homme County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Brookings County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Brown County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Brule County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Buffalo County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Butte County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Campbell County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Charles Mix County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Clark County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Clay County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Codington County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Corson County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Custer County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Davison County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Day County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Deuel County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Dewey County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Douglas County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Edmunds County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Fall River County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Faulk County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Grant County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Gregory County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Haakon County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Hamlin County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Hand County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Hanson County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Harding County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Hughes County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Hutchinson County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Hyde County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Jackson County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Jerauld County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Jones County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Kingsbury County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Lake County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Lawrence County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Lincoln County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Lyman County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'McCook County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'McPherson County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Marshall County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Meade County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Mellette County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Miner County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Minnehaha County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Moody County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Pennington County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Perkins County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Potter County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Roberts County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Sanborn County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Shannon County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Spink County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Stanley County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Sully County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Todd County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Tripp County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Turner County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Union County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Walworth County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Yankton County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (46, 'Ziebach County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Anderson County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Bedford County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Benton County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Bledsoe County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Blount County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Bradley County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Campbell County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Cannon County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Carroll County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Carter County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Cheatham County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Chester County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Claiborne County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Clay County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Cocke County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Coffee County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Crockett County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Cumberland County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Davidson County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Decatur County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'DeKalb County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Dickson County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Dyer County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Fayette County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Fentress County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Franklin County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Gibson County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Giles County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Grainger County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Greene County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Grundy County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Hamblen County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Hamilton County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Hancock County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Hardeman County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Hardin County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Hawkins County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Haywood County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Henderson County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Henry County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Hickman County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Houston County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Humphreys County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Jackson County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Jefferson County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Johnson County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Knox County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Lake County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Lauderdale County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Lawrence County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Lewis County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Lincoln County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Loudon County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'McMinn County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'McNairy County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Macon County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Madison County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Marion County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Marshall County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Maury County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Meigs County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Monroe County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Montgomery County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Moore County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Morgan County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Obion County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Overton County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Perry County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Pickett County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Polk County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Putnam County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Rhea County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Roane County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Robertson County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Rutherford County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Scott County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Sequatchie County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Sevier County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Shelby County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Smith County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Stewart County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Sullivan County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Sumner County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Tipton County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Trousdale County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Unicoi County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Union County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Van Buren County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Warren County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Washington County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Wayne County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Weakley County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'White County', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Williamson County', 187);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (47, 'Wilson County', 189);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Anderson County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Andrews County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Angelina County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Aransas County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Archer County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Armstrong County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Atascosa County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Austin County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Bailey County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Bandera County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Bastrop County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Baylor County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Bee County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Bell County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Bexar County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Blanco County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Borden County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Bosque County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Bowie County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Brazoria County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Brazos County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Brewster County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Briscoe County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Brooks County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Brown County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Burleson County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Burnet County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Caldwell County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Calhoun County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Callahan County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Cameron County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Camp County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Carson County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Cass County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Castro County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Chambers County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Cherokee County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Childress County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Clay County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Cochran County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Coke County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Coleman County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Collin County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Collingsworth County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Colorado County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Comal County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Comanche County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Concho County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Cooke County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Coryell County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Cottle County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Crane County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Crockett County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Crosby County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Culberson County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Dallam County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Dallas County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Dawson County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Deaf Smith County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Delta County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Denton County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'DeWitt County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Dickens County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Dimmit County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Donley County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Duval County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Eastland County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Ector County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Edwards County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Ellis County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'El Paso County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Erath County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Falls County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Fannin County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Fayette County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Fisher County', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Floyd County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Foard County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Fort Bend County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Franklin County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Freestone County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Frio County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Gaines County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Galveston County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Garza County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Gillespie County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Glasscock County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Goliad County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Gonzales County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Gray County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Grayson County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Gregg County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Grimes County', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Guadalupe County', 187);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hale County', 189);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hall County', 191);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hamilton County', 193);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hansford County', 195);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hardeman County', 197);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hardin County', 199);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Harris County', 201);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Harrison County', 203);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hartley County', 205);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Haskell County', 207);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hays County', 209);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hemphill County', 211);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Henderson County', 213);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hidalgo County', 215);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hill County', 217);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hockley County', 219);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hood County', 221);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hopkins County', 223);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Houston County', 225);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Howard County', 227);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hudspeth County', 229);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hunt County', 231);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Hutchinson County', 233);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Irion County', 235);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Jack County', 237);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Jackson County', 239);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Jasper County', 241);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Jeff Davis County', 243);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Jefferson County', 245);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Jim Hogg County', 247);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Jim Wells County', 249);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Johnson County', 251);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Jones County', 253);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Karnes County', 255);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Kaufman County', 257);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Kendall County', 259);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Kenedy County', 261);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Kent County', 263);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Kerr County', 265);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Kimble County', 267);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'King County', 269);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Kinney County', 271);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Kleberg County', 273);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Knox County', 275);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Lamar County', 277);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Lamb County', 279);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Lampasas County', 281);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'La Salle County', 283);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Lavaca County', 285);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Lee County', 287);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Leon County', 289);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Liberty County', 291);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Limestone County', 293);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Lipscomb County', 295);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Live Oak County', 297);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Llano County', 299);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Loving County', 301);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Lubbock County', 303);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Lynn County', 305);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'McCulloch County', 307);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'McLennan County', 309);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'McMullen County', 311);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Madison County', 313);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Marion County', 315);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Martin County', 317);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Mason County', 319);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Matagorda County', 321);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Maverick County', 323);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Medina County', 325);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Menard County', 327);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Midland County', 329);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Milam County', 331);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Mills County', 333);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Mitchell County', 335);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Montague County', 337);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Montgomery County', 339);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Moore County', 341);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Morris County', 343);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Motley County', 345);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Nacogdoches County', 347);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Navarro County', 349);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Newton County', 351);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Nolan County', 353);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Nueces County', 355);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Ochiltree County', 357);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Oldham County', 359);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Orange County', 361);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Palo Pinto County', 363);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Panola County', 365);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Parker County', 367);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Parmer County', 369);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Pecos County', 371);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Polk County', 373);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Potter County', 375);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Presidio County', 377);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Rains County', 379);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Randall County', 381);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Reagan County', 383);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Real County', 385);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Red River County', 387);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Reeves County', 389);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Refugio County', 391);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Roberts County', 393);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Robertson County', 395);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Rockwall County', 397);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Runnels County', 399);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Rusk County', 401);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Sabine County', 403);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'San Augustine County', 405);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'San Jacinto County', 407);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'San Patricio County', 409);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'San Saba County', 411);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Schleicher County', 413);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Scurry County', 415);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Shackelford County', 417);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Shelby County', 419);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Sherman County', 421);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Smith County', 423);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Somervell County', 425);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Starr County', 427);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Stephens County', 429);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Sterling County', 431);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Stonewall County', 433);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Sutton County', 435);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Swisher County', 437);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Tarrant County', 439);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Taylor County', 441);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Terrell County', 443);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Terry County', 445);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Throckmorton County', 447);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Titus County', 449);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Tom Green County', 451);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Travis County', 453);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Trinity County', 455);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Tyler County', 457);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Upshur County', 459);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Upton County', 461);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Uvalde County', 463);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Val Verde County', 465);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Van Zandt County', 467);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Victoria County', 469);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Walker County', 471);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Waller County', 473);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Ward County', 475);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Washington County', 477);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Webb County', 479);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Wharton County', 481);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Wheeler County', 483);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Wichita County', 485);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Wilbarger County', 487);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Willacy County', 489);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Williamson County', 491);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Wilson County', 493);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Winkler County', 495);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Wise County', 497);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Wood County', 499);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Yoakum County', 501);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Young County', 503);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Zapata County', 505);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (48, 'Zavala County', 507);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Beaver County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Box Elder County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Cache County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Carbon County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Daggett County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Davis County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Duchesne County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Emery County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Garfield County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Grand County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Iron County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Juab County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Kane County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Millard County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Morgan County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Piute County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Rich County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Salt Lake County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'San Juan County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Sanpete County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Sevier County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Summit County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Tooele County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Uintah County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Utah County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Wasatch County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Washington County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Wayne County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (49, 'Weber County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Addison County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Bennington County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Caledonia County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Chittenden County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Essex County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Franklin County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Grand Isle County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Lamoille County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Orange County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Orleans County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Rutland County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Washington County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Windham County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (50, 'Windsor County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Accomack County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Albemarle County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Alleghany County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Amelia County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Amherst County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Appomattox County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Arlington County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Augusta County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Bath County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Bedford County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Bland County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Botetourt County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Brunswick County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Buchanan County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Buckingham County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Campbell County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Caroline County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Carroll County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Charles City County', 36);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Charlotte County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Chesterfield County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Clarke County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Craig County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Culpeper County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Cumberland County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Dickenson County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Dinwiddie County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Essex County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Fairfax County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Fauquier County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Floyd County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Fluvanna County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Franklin County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Frederick County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Giles County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Gloucester County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Goochland County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Grayson County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Greene County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Greensville County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Halifax County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Hanover County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Henrico County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Henry County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Highland County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Isle of Wight County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'James City County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'King and Queen County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'King George County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'King William County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Lancaster County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Lee County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Loudoun County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Louisa County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Lunenburg County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Madison County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Mathews County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Mecklenburg County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Middlesex County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Montgomery County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Nelson County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'New Kent County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Northampton County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Northumberland County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Nottoway County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Orange County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Page County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Patrick County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Pittsylvania County', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Powhatan County', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Prince Edward County', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Prince George County', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Prince William County', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Pulaski County', 155);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Rappahannock County', 157);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Richmond County', 159);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Roanoke County', 161);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Rockbridge County', 163);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Rockingham County', 165);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Russell County', 167);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Scott County', 169);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Shenandoah County', 171);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Smyth County', 173);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Southampton County', 175);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Spotsylvania County', 177);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Stafford County', 179);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Surry County', 181);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Sussex County', 183);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Tazewell County', 185);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Warren County', 187);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Washington County', 191);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Westmoreland County', 193);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Wise County', 195);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Wythe County', 197);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'York County', 199);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Alexandria city', 510);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Bedford city', 515);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Bristol city', 520);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Buena Vista city', 530);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Charlottesville city', 540);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Chesapeake city', 550);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Colonial Heights city', 570);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Covington city', 580);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Danville city', 590);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Emporia city', 595);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Fairfax city', 600);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Falls Church city', 610);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Franklin city', 620);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Fredericksburg city', 630);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Galax city', 640);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Hampton city', 650);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Harrisonburg city', 660);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Hopewell city', 670);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Lexington city', 678);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Lynchburg city', 680);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Manassas city', 683);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Manassas Park city', 685);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Martinsville city', 690);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Newport News city', 700);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Norfolk city', 710);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Norton city', 720);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Petersburg city', 730);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Poquoson city', 735);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Portsmouth city', 740);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Radford city', 750);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Richmond city', 760);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Roanoke city', 770);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Salem city', 775);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Staunton city', 790);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Suffolk city', 800);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Virginia Beach city', 810);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Waynesboro city', 820);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Williamsburg city', 830);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (51, 'Winchester city', 840);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Adams County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Asotin County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Benton County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Chelan County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Clallam County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Clark County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Columbia County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Cowlitz County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Douglas County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Ferry County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Franklin County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Garfield County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Grant County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Grays Harbor County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Island County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Jefferson County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'King County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Kitsap County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Kittitas County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Klickitat County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Lewis County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Lincoln County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Mason County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Okanogan County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Pacific County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Pend Oreille County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Pierce County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'San Juan County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Skagit County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Skamania County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Snohomish County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Spokane County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Stevens County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Thurston County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Wahkiakum County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Walla Walla County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Whatcom County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Whitman County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (53, 'Yakima County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Barbour County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Berkeley County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Boone County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Braxton County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Brooke County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Cabell County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Calhoun County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Clay County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Doddridge County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Fayette County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Gilmer County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Grant County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Greenbrier County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Hampshire County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Hancock County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Hardy County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Harrison County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Jackson County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Jefferson County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Kanawha County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Lewis County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Lincoln County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Logan County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'McDowell County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Marion County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Marshall County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Mason County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Mercer County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Mineral County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Mingo County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Monongalia County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Monroe County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Morgan County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Nicholas County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Ohio County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Pendleton County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Pleasants County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Pocahontas County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Preston County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Putnam County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Raleigh County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Randolph County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Ritchie County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Roane County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Summers County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Taylor County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Tucker County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Tyler County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Upshur County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Wayne County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Webster County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Wetzel County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Wirt County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Wood County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (54, 'Wyoming County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Adams County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Ashland County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Barron County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Bayfield County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Brown County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Buffalo County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Burnett County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Calumet County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Chippewa County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Clark County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Columbia County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Crawford County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Dane County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Dodge County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Door County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Douglas County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Dunn County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Eau Claire County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Florence County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Fond du Lac County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Forest County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Grant County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Green County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Green Lake County', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Iowa County', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Iron County', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Jackson County', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Jefferson County', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Juneau County', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Kenosha County', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Kewaunee County', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'La Crosse County', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Lafayette County', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Langlade County', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Lincoln County', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Manitowoc County', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Marathon County', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Marinette County', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Marquette County', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Menominee County', 78);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Milwaukee County', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Monroe County', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Oconto County', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Oneida County', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Outagamie County', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Ozaukee County', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Pepin County', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Pierce County', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Polk County', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Portage County', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Price County', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Racine County', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Richland County', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Rock County', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Rusk County', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'St. Croix County', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Sauk County', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Sawyer County', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Shawano County', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Sheboygan County', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Taylor County', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Trempealeau County', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Vernon County', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Vilas County', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Walworth County', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Washburn County', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Washington County', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Waukesha County', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Waupaca County', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Waushara County', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Winnebago County', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (55, 'Wood County', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Albany County', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Big Horn County', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Campbell County', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Carbon County', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Converse County', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Crook County', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Fremont County', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Goshen County', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Hot Springs County', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Johnson County', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Laramie County', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Lincoln County', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Natrona County', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Niobrara County', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Park County', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Platte County', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Sheridan County', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Sublette County', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Sweetwater County', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Teton County', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Uinta County', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Washakie County', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (56, 'Weston County', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (60, 'Eastern District', 10);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (60, 'Manu''a District', 20);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (60, 'Rose Island', 30);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (60, 'Swains Island', 40);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (60, 'Western District', 50);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (66, 'Guam', 10);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (69, 'Northern Islands Municipality', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (69, 'Rota Municipality', 100);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (69, 'Saipan Municipality', 110);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (69, 'Tinian Municipality', 120);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Adjuntas Municipio', 1);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Aguada Municipio', 3);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Aguadilla Municipio', 5);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Aguas Buenas Municipio', 7);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Aibonito Municipio', 9);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Anasco Municipio', 11);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Arecibo Municipio', 13);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Arroyo Municipio', 15);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Barceloneta Municipio', 17);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Barranquitas Municipio', 19);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Bayamon Municipio', 21);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Cabo Rojo Municipio', 23);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Caguas Municipio', 25);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Camuy Municipio', 27);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Canovanas Municipio', 29);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Carolina Municipio', 31);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Catano Municipio', 33);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Cayey Municipio', 35);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Ceiba Municipio', 37);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Ciales Municipio', 39);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Cidra Municipio', 41);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Coamo Municipio', 43);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Comerio Municipio', 45);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Corozal Municipio', 47);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Culebra Municipio', 49);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Dorado Municipio', 51);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Fajardo Municipio', 53);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Florida Municipio', 54);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Guanica Municipio', 55);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Guayama Municipio', 57);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Guayanilla Municipio', 59);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Guaynabo Municipio', 61);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Gurabo Municipio', 63);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Hatillo Municipio', 65);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Hormigueros Municipio', 67);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Humacao Municipio', 69);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Isabela Municipio', 71);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Jayuya Municipio', 73);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Juana Diaz Municipio', 75);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Juncos Municipio', 77);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Lajas Municipio', 79);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Lares Municipio', 81);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Las Marias Municipio', 83);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Las Piedras Municipio', 85);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Loiza Municipio', 87);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Luquillo Municipio', 89);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Manati Municipio', 91);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Maricao Municipio', 93);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Maunabo Municipio', 95);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Mayaguez Municipio', 97);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Moca Municipio', 99);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Morovis Municipio', 101);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Naguabo Municipio', 103);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Naranjito Municipio', 105);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Orocovis Municipio', 107);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Patillas Municipio', 109);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Penuelas Municipio', 111);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Ponce Municipio', 113);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Quebradillas Municipio', 115);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Rincon Municipio', 117);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Rio Grande Municipio', 119);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Sabana Grande Municipio', 121);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Salinas Municipio', 123);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'San German Municipio', 125);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'San Juan Municipio', 127);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'San Lorenzo Municipio', 129);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'San Sebastian Municipio', 131);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Santa Isabel Municipio', 133);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Toa Alta Municipio', 135);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Toa Baja Municipio', 137);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Trujillo Alto Municipio', 139);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Utuado Municipio', 141);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Vega Alta Municipio', 143);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Vega Baja Municipio', 145);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Vieques Municipio', 147);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Villalba Municipio', 149);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Yabucoa Municipio', 151);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (72, 'Yauco Municipio', 153);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (74, 'Midway Islands', 300);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (78, 'St. Croix Island', 10);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (78, 'St. John Island', 20);
INSERT INTO [StateCounty] ([StateId], [CountyName], [CountyCD]) VALUES (78, 'St. Thomas Island', 30);
