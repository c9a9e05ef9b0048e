-- Deletes one stand (@StandId) with its plots, trees, segments, sampling rows, keyboard metrics and own shadow sets.
DELETE FROM DataTreeSegment WHERE DataTreeMainId IN (
    SELECT t.Id FROM DataTreeMain t INNER JOIN DataPlotMain p ON p.Id = t.DataPlotMainId
    WHERE p.DataStandMainId = @StandId);
DELETE FROM DataTreeMain WHERE DataPlotMainId IN (SELECT Id FROM DataPlotMain WHERE DataStandMainId = @StandId);
DELETE FROM DataPlotMain WHERE DataStandMainId = @StandId;
DELETE FROM DataTreeDbhMetric WHERE DataStandMetricId IN (SELECT Id FROM DataStandMetric WHERE DataStandMainId = @StandId);
DELETE FROM DataStandMetric WHERE DataStandMainId = @StandId;
DELETE FROM MapStandSpeciesSiteIndex WHERE DataStandMainId = @StandId;
DELETE FROM DataStandSiteIndex WHERE DataStandMainId = @StandId;
DELETE FROM DataStandTreeAge WHERE DataStandMainId = @StandId;
DELETE FROM DataStandPlotFactor WHERE DataStandMainId = @StandId;
DELETE FROM DataStandHaulingCost WHERE DataStandMainId = @StandId;
DELETE FROM DataStandPermPlot WHERE DataStandMainId = @StandId;
DELETE FROM DataTreeAdditional WHERE DataStandMainId = @StandId;
DELETE FROM ShadowSetForData WHERE DataStandMainId = @StandId;
DELETE FROM ShadowSetForSupples WHERE DataStandMainId = @StandId;
DELETE FROM DataStandMain WHERE Id = @StandId;
