-- Copies stand @OldStandId into project @ProjectId and returns the new stand id. Non-null @Township, @Range, @Section,
-- @Tractname, @Standname replace the source values. With @ChangeProfile = 0 the stand's own shadow sets come along;
-- with 1 the copy follows the destination project's tables. Rows are matched to their copies through InternalCopyId.
DROP TABLE IF EXISTS temp._cs;
CREATE TEMP TABLE _cs (NewId INTEGER);
INSERT INTO DataStandMain (DataProjectMainId, MatchKey, GroupCruisersId, ClassesStandSourceId, Plots, StandName, TractName,
    TractGroup, Meridian, Township, Range, Section, State, County, LandClass, LegalAcres, GrossGeographicAcres,
    NetGeographicAcres, DateOfStandData, DiameterInterval, DiameterRound, IntervalZero, SureToBeMeasured, QMDbh,
    CruiseFlag, InventoryFlag, DownWoddyFlag, SiteIndexBark, PlotsMustBeEntered, AutoSegmentLength, EditedDate,
    ClassesYardingSystemId, InternalCopyId, NonStockedId, NonTimberedId, GrownDate, NtnsCategory, NtnsSubCode,
    ZZv2d2_StandSourceCode)
SELECT @ProjectId,
    ifnull(ifnull(@Township, Township), '') || ':' || ifnull(ifnull(@Range, Range), '') || ':' || ifnull(ifnull(@Section, Section), '')
        || ':' || ifnull(ifnull(@Standname, StandName), '') || ':' || ifnull(ifnull(@Tractname, TractName), ''),
    GroupCruisersId, ClassesStandSourceId, Plots, ifnull(@Standname, StandName), ifnull(@Tractname, TractName),
    TractGroup, Meridian, ifnull(@Township, Township), ifnull(@Range, Range), ifnull(@Section, Section), State, County,
    LandClass, LegalAcres, GrossGeographicAcres, NetGeographicAcres, DateOfStandData, DiameterInterval, DiameterRound,
    IntervalZero, SureToBeMeasured, QMDbh, CruiseFlag, InventoryFlag, DownWoddyFlag, SiteIndexBark, PlotsMustBeEntered,
    AutoSegmentLength, EditedDate, ClassesYardingSystemId, Id, NonStockedId, NonTimberedId, GrownDate, NtnsCategory,
    NtnsSubCode, ZZv2d2_StandSourceCode
FROM DataStandMain WHERE Id = @OldStandId;
INSERT INTO _cs (NewId) SELECT Id FROM DataStandMain WHERE InternalCopyId = @OldStandId AND Id = last_insert_rowid();

-- section of the destination project, found or created
INSERT INTO DataSectionMain (DataProjectMainId, MatchKey, Township, Range, Section, Tract)
SELECT @ProjectId, ifnull(s.Township, '') || ':' || ifnull(s.Range, '') || ':' || ifnull(s.Section, '') || ':' || ifnull(s.TractName, ''),
    s.Township, s.Range, s.Section, s.TractName
FROM DataStandMain s WHERE s.Id = (SELECT NewId FROM _cs) AND NOT EXISTS (
    SELECT 1 FROM DataSectionMain x WHERE x.DataProjectMainId = @ProjectId AND x.Township IS s.Township
    AND x.Range IS s.Range AND x.Section IS s.Section AND x.Tract IS s.TractName);
UPDATE DataStandMain SET DataSectionMainId = (
    SELECT MIN(x.Id) FROM DataSectionMain x WHERE x.DataProjectMainId = @ProjectId AND x.Township IS DataStandMain.Township
    AND x.Range IS DataStandMain.Range AND x.Section IS DataStandMain.Section AND x.Tract IS DataStandMain.TractName)
WHERE Id = (SELECT NewId FROM _cs);

-- the stand's own shadow sets
INSERT INTO ShadowSetForData (ClassesAdjustmentShadowId, ClassesHarvestSystemShadowId, ClassesLogDiaShadowId, ClassesLogGradeShadowId,
    ClassesLogLengthShadowId, ClassesLogSortShadowId, ClassesStandSourceShadowId, ClassesTreeSourceShadowId, ClassesTreeSpeciesShadowId,
    ClassesTreeStatusShadowId, PricesLogShadowId, CompanyFolderId, ClassesHaulingCostShadowId, ClassesCostCoreShadowId,
    ClassesCostVariableShadowId, ClassesPilingGradeShadowId, ClassesPilingLengthShadowId, ClassesPoleGradeShadowId,
    ClassesPoleLengthShadowId, ClassesLogPricingShadowId, ClassesPilingPricingShadowId, ClassesPolePricingShadowId,
    DataProjectMainId, DataStandMainId, ClassesYardingSystemShadowId, ClassesReforestGradeShadowId)
SELECT ClassesAdjustmentShadowId, ClassesHarvestSystemShadowId, ClassesLogDiaShadowId, ClassesLogGradeShadowId,
    ClassesLogLengthShadowId, ClassesLogSortShadowId, ClassesStandSourceShadowId, ClassesTreeSourceShadowId, ClassesTreeSpeciesShadowId,
    ClassesTreeStatusShadowId, PricesLogShadowId, CompanyFolderId, ClassesHaulingCostShadowId, ClassesCostCoreShadowId,
    ClassesCostVariableShadowId, ClassesPilingGradeShadowId, ClassesPilingLengthShadowId, ClassesPoleGradeShadowId,
    ClassesPoleLengthShadowId, ClassesLogPricingShadowId, ClassesPilingPricingShadowId, ClassesPolePricingShadowId,
    @ProjectId, (SELECT NewId FROM _cs), ClassesYardingSystemShadowId, ClassesReforestGradeShadowId
FROM ShadowSetForData WHERE Id = (SELECT ShadowSetForDataId FROM DataStandMain WHERE Id = @OldStandId) AND @ChangeProfile = 0;
UPDATE DataStandMain SET ShadowSetForDataId = (SELECT MAX(Id) FROM ShadowSetForData WHERE DataStandMainId = DataStandMain.Id)
WHERE Id = (SELECT NewId FROM _cs);
INSERT INTO ShadowSetForSupples (CompanyFolderId, DataProjectMainId, DataStandMainId, SuppleAspectShadowId, SuppleComponentShadowId,
    SuppleCrownPositionShadowId, SuppleCategoryShadowId, SuppleDamageShadowId, SuppleEnvironmentShadowId, SuppleLandformShadowId,
    SuppleNonStockedShadowId, SuppleNonTimberedShadowId, SuppleRoadShadowId, SuppleSeedZoneShadowId, SuppleSlashDistributionShadowId,
    SuppleSoilShadowId, SuppleStatusShadowId, SuppleStreamShadowId, SuppleTaxShadowId, SuppleTreatmentShadowId, SuppleTreeSourceShadowId,
    SuppleVegetationShadowId, SuppleVigorShadowId, SuppleWoodtypeShadowId, SuppleCrownRatioShadowId, SuppleUserDefinedShadowId)
SELECT CompanyFolderId, @ProjectId, (SELECT NewId FROM _cs), SuppleAspectShadowId, SuppleComponentShadowId,
    SuppleCrownPositionShadowId, SuppleCategoryShadowId, SuppleDamageShadowId, SuppleEnvironmentShadowId, SuppleLandformShadowId,
    SuppleNonStockedShadowId, SuppleNonTimberedShadowId, SuppleRoadShadowId, SuppleSeedZoneShadowId, SuppleSlashDistributionShadowId,
    SuppleSoilShadowId, SuppleStatusShadowId, SuppleStreamShadowId, SuppleTaxShadowId, SuppleTreatmentShadowId, SuppleTreeSourceShadowId,
    SuppleVegetationShadowId, SuppleVigorShadowId, SuppleWoodtypeShadowId, SuppleCrownRatioShadowId, SuppleUserDefinedShadowId
FROM ShadowSetForSupples WHERE Id = (SELECT ShadowSetForSupplesId FROM DataStandMain WHERE Id = @OldStandId) AND @ChangeProfile = 0;
UPDATE DataStandMain SET ShadowSetForSupplesId = (SELECT MAX(Id) FROM ShadowSetForSupples WHERE DataStandMainId = DataStandMain.Id)
WHERE Id = (SELECT NewId FROM _cs);

-- sampling rows
INSERT INTO DataStandTreeAge (DataStandMainId, AgeCode, Age, InternalCopyId)
SELECT (SELECT NewId FROM _cs), AgeCode, Age, Id FROM DataStandTreeAge WHERE DataStandMainId = @OldStandId;
INSERT INTO DataStandPlotFactor (DataStandMainId, PfNumber, PfType, PfValue, Contributor1, Contributor2, InputCode, InternalCopyId)
SELECT (SELECT NewId FROM _cs), PfNumber, PfType, PfValue, Contributor1, Contributor2, InputCode, Id
FROM DataStandPlotFactor WHERE DataStandMainId = @OldStandId;
INSERT INTO DataStandSiteIndex (DataStandMainId, SiteIndex, Sequence, InternalCopyId)
SELECT (SELECT NewId FROM _cs), SiteIndex, Sequence, Id FROM DataStandSiteIndex WHERE DataStandMainId = @OldStandId;
INSERT INTO MapStandSpeciesSiteIndex (DataStandMainId, DataStandSiteIndexId, Sequence, StaticsSpeciesId)
SELECT (SELECT NewId FROM _cs), (SELECT n.Id FROM DataStandSiteIndex n WHERE n.DataStandMainId = (SELECT NewId FROM _cs)
    AND n.InternalCopyId = m.DataStandSiteIndexId), m.Sequence, m.StaticsSpeciesId
FROM MapStandSpeciesSiteIndex m WHERE m.DataStandMainId = @OldStandId;
INSERT INTO DataStandHaulingCost (ClassesHaulingCostId, RoundTripMiles, Hours, Minutes, LoadUnloadHours, DataStandMainId)
SELECT ClassesHaulingCostId, RoundTripMiles, Hours, Minutes, LoadUnloadHours, (SELECT NewId FROM _cs)
FROM DataStandHaulingCost WHERE DataStandMainId = @OldStandId;
INSERT INTO DataStandPermPlot (DataStandMainId, DateMeasured, GrowthYears)
SELECT (SELECT NewId FROM _cs), DateMeasured, GrowthYears FROM DataStandPermPlot WHERE DataStandMainId = @OldStandId;
INSERT INTO DataTreeAdditional (TreeNumber, PlotNumber, SpcsAbrv, BhAge, TotalAge, Dbh, TotalHeight, DataStandMainId, SiteTree,
    BearingAzimuth, Distance, CrownPosition, CrownRatio, DbhInc, HeightInc, BT1, BT2)
SELECT TreeNumber, PlotNumber, SpcsAbrv, BhAge, TotalAge, Dbh, TotalHeight, (SELECT NewId FROM _cs), SiteTree,
    BearingAzimuth, Distance, CrownPosition, CrownRatio, DbhInc, HeightInc, BT1, BT2
FROM DataTreeAdditional WHERE DataStandMainId = @OldStandId;
INSERT INTO DataStandMetric (DataStandMainId, StaticsSpeciesId, DataStandTreeAgeId, SpcsAbrv, Age, Status, InternalCopyId)
SELECT (SELECT NewId FROM _cs), m.StaticsSpeciesId, (SELECT a.Id FROM DataStandTreeAge a WHERE a.DataStandMainId = (SELECT NewId FROM _cs)
    AND a.InternalCopyId = m.DataStandTreeAgeId), m.SpcsAbrv, m.Age, m.Status, m.Id
FROM DataStandMetric m WHERE m.DataStandMainId = @OldStandId;
INSERT INTO DataTreeDbhMetric (DataStandMetricId, GrownAge, TotalHeight, Dbh, Tpa, GrossCuFtPa, GrossBdFtPa, NetCuFtPa, NetBdFtPa,
    LogLen, TopDib, Bapa, Lpa, SiteIndex, Stocking)
SELECT n.Id, d.GrownAge, d.TotalHeight, d.Dbh, d.Tpa, d.GrossCuFtPa, d.GrossBdFtPa, d.NetCuFtPa, d.NetBdFtPa,
    d.LogLen, d.TopDib, d.Bapa, d.Lpa, d.SiteIndex, d.Stocking
FROM DataTreeDbhMetric d INNER JOIN DataStandMetric n ON n.InternalCopyId = d.DataStandMetricId AND n.DataStandMainId = (SELECT NewId FROM _cs);

-- plots, trees and segments
INSERT INTO DataPlotMain (DataStandMainId, PlotNumber, PlotDate, Notes, BafInAt, WasCruised, WasReforested, FutureAddFlag,
    FutureDWFlag, X, Y, Z, BasalAreaAcre, TreesPerAcre, Cruisers, InternalCopyId, Slope, Aspect)
SELECT (SELECT NewId FROM _cs), PlotNumber, PlotDate, Notes, BafInAt, WasCruised, WasReforested, FutureAddFlag,
    FutureDWFlag, X, Y, Z, BasalAreaAcre, TreesPerAcre, Cruisers, Id, Slope, Aspect
FROM DataPlotMain WHERE DataStandMainId = @OldStandId;
INSERT INTO DataTreeMain (TreeNumber, DataPlotMainId, DataStandTreeAgeId, ClassesTreeSpeciesId, SpcsAbrv, ClassesTreeStatusId,
    DamageCode, IsCountTree, PlotFactorInput, TopDiameterFractionCode, Dbh, TreeCount, FormFactor, FormPoint, BoleHeight,
    TotalHeight, TreeType, StaticsSpeciesId, DataStandPlotFactorId, T1CrownPos, T2CrownRatio, T3Vigor, T4Damage,
    T5UserDefined, InternalCopyId)
SELECT t.TreeNumber, p.Id,
    (SELECT a.Id FROM DataStandTreeAge a WHERE a.DataStandMainId = p.DataStandMainId AND a.InternalCopyId = t.DataStandTreeAgeId),
    t.ClassesTreeSpeciesId, t.SpcsAbrv, t.ClassesTreeStatusId, t.DamageCode, t.IsCountTree, t.PlotFactorInput,
    t.TopDiameterFractionCode, t.Dbh, t.TreeCount, t.FormFactor, t.FormPoint, t.BoleHeight, t.TotalHeight, t.TreeType,
    t.StaticsSpeciesId,
    (SELECT f.Id FROM DataStandPlotFactor f WHERE f.DataStandMainId = p.DataStandMainId AND f.InternalCopyId = t.DataStandPlotFactorId),
    t.T1CrownPos, t.T2CrownRatio, t.T3Vigor, t.T4Damage, t.T5UserDefined, t.Id
FROM DataTreeMain t INNER JOIN DataPlotMain p ON p.InternalCopyId = t.DataPlotMainId AND p.DataStandMainId = (SELECT NewId FROM _cs);
INSERT INTO DataTreeSegment (SegmentNumber, DataTreeMainId, ClassesLogSortId, ClassesLogGradeId, GradeCode, SortCode,
    IsLengthDashDash, Length, BdFtLD, BdFtDD, CuFtLD, CuFtDD, Comments, BdFtPD)
SELECT s.SegmentNumber, n.Id, s.ClassesLogSortId, s.ClassesLogGradeId, s.GradeCode, s.SortCode,
    s.IsLengthDashDash, s.Length, s.BdFtLD, s.BdFtDD, s.CuFtLD, s.CuFtDD, s.Comments, s.BdFtPD
FROM DataTreeSegment s INNER JOIN DataTreeMain n ON n.InternalCopyId = s.DataTreeMainId
INNER JOIN DataPlotMain p ON p.Id = n.DataPlotMainId AND p.DataStandMainId = (SELECT NewId FROM _cs);

-- the copy marks are cleared
UPDATE DataTreeMain SET InternalCopyId = NULL
WHERE DataPlotMainId IN (SELECT Id FROM DataPlotMain WHERE DataStandMainId = (SELECT NewId FROM _cs));
UPDATE DataPlotMain SET InternalCopyId = NULL WHERE DataStandMainId = (SELECT NewId FROM _cs);
UPDATE DataStandTreeAge SET InternalCopyId = NULL WHERE DataStandMainId = (SELECT NewId FROM _cs);
UPDATE DataStandPlotFactor SET InternalCopyId = NULL WHERE DataStandMainId = (SELECT NewId FROM _cs);
UPDATE DataStandSiteIndex SET InternalCopyId = NULL WHERE DataStandMainId = (SELECT NewId FROM _cs);
UPDATE DataStandMetric SET InternalCopyId = NULL WHERE DataStandMainId = (SELECT NewId FROM _cs);
UPDATE DataStandMain SET InternalCopyId = NULL WHERE Id = (SELECT NewId FROM _cs);
SELECT NewId FROM _cs;
