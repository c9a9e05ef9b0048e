-- Schema of the main database on SQLite: the tables of the SuperAceDb model, State and
-- StateCounty, and the Version row at the latest upgrade step (4.9), so no upgrade runs on a new file.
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
