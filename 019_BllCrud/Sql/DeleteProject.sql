-- Deletes one project (@ProjectId): the rows of all its stands, its stands, sections and shadow sets, then the project.
DELETE FROM DataTreeSegment WHERE DataTreeMainId IN (
    SELECT t.Id FROM DataTreeMain t INNER JOIN DataPlotMain p ON p.Id = t.DataPlotMainId
    WHERE p.DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId));
DELETE FROM DataTreeMain WHERE DataPlotMainId IN (SELECT Id FROM DataPlotMain WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId));
DELETE FROM DataPlotMain WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId);
DELETE FROM DataTreeDbhMetric WHERE DataStandMetricId IN (SELECT Id FROM DataStandMetric WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId));
DELETE FROM DataStandMetric WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId);
DELETE FROM MapStandSpeciesSiteIndex WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId);
DELETE FROM DataStandSiteIndex WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId);
DELETE FROM DataStandTreeAge WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId);
DELETE FROM DataStandPlotFactor WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId);
DELETE FROM DataStandHaulingCost WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId);
DELETE FROM DataStandPermPlot WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId);
DELETE FROM DataTreeAdditional WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId);
DELETE FROM ShadowSetForData WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId);
DELETE FROM ShadowSetForSupples WHERE DataStandMainId IN (SELECT Id FROM DataStandMain WHERE DataProjectMainId = @ProjectId);
DELETE FROM DataStandMain WHERE DataProjectMainId = @ProjectId;
DELETE FROM DataSectionMain WHERE DataProjectMainId = @ProjectId;
DELETE FROM ShadowSetForData WHERE DataProjectMainId = @ProjectId;
DELETE FROM ShadowSetForRules WHERE DataProjectMainId = @ProjectId;
DELETE FROM ShadowSetForSupples WHERE DataProjectMainId = @ProjectId;
DELETE FROM DataProjectMain WHERE Id = @ProjectId;
