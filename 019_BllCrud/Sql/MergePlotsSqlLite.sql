-- Copies plots into stand @DestStandId: every plot of @Opt_SrcStandId, or when that is null the plots in @id_list
-- (comma separated ids). A plot whose number the destination already has gives its trees to that plot, numbered after
-- its own trees. Age codes and plot factor codes the destination lacks are added; trees link to the destination's rows
-- with the same code.
DROP TABLE IF EXISTS temp._mp;
CREATE TEMP TABLE _mp (SrcId INTEGER, DstId INTEGER);
INSERT INTO _mp (SrcId, DstId)
SELECT p.Id, (SELECT MIN(d.Id) FROM DataPlotMain d WHERE d.DataStandMainId = @DestStandId AND d.PlotNumber = p.PlotNumber)
FROM DataPlotMain p
WHERE (@Opt_SrcStandId IS NOT NULL AND p.DataStandMainId = @Opt_SrcStandId)
   OR (@Opt_SrcStandId IS NULL AND instr(',' || @id_list || ',', ',' || p.Id || ',') > 0);
INSERT INTO DataPlotMain (DataStandMainId, PlotNumber, PlotDate, Notes, BafInAt, WasCruised, WasReforested, FutureAddFlag,
    FutureDWFlag, X, Y, Z, BasalAreaAcre, TreesPerAcre, Cruisers, InternalCopyId, Slope, Aspect)
SELECT @DestStandId, PlotNumber, PlotDate, Notes, BafInAt, WasCruised, WasReforested, FutureAddFlag,
    FutureDWFlag, X, Y, Z, BasalAreaAcre, TreesPerAcre, Cruisers, Id, Slope, Aspect
FROM DataPlotMain WHERE Id IN (SELECT SrcId FROM _mp WHERE DstId IS NULL);
UPDATE _mp SET DstId = (SELECT d.Id FROM DataPlotMain d WHERE d.DataStandMainId = @DestStandId AND d.InternalCopyId = _mp.SrcId)
WHERE DstId IS NULL;
UPDATE DataPlotMain SET InternalCopyId = NULL WHERE Id IN (SELECT DstId FROM _mp);

INSERT INTO DataStandTreeAge (DataStandMainId, AgeCode, Age)
SELECT @DestStandId, a.AgeCode, MIN(a.Age) FROM DataStandTreeAge a
WHERE a.Id IN (SELECT t.DataStandTreeAgeId FROM DataTreeMain t INNER JOIN _mp m ON m.SrcId = t.DataPlotMainId)
AND NOT EXISTS (SELECT 1 FROM DataStandTreeAge x WHERE x.DataStandMainId = @DestStandId AND x.AgeCode = a.AgeCode)
GROUP BY a.AgeCode;
INSERT INTO DataStandPlotFactor (DataStandMainId, PfNumber, PfType, PfValue, Contributor1, Contributor2, InputCode)
SELECT @DestStandId, f.PfNumber, f.PfType, f.PfValue, f.Contributor1, f.Contributor2, f.InputCode FROM DataStandPlotFactor f
WHERE f.Id IN (SELECT MIN(g.Id) FROM DataStandPlotFactor g
    WHERE g.Id IN (SELECT t.DataStandPlotFactorId FROM DataTreeMain t INNER JOIN _mp m ON m.SrcId = t.DataPlotMainId)
    GROUP BY g.InputCode)
AND NOT EXISTS (SELECT 1 FROM DataStandPlotFactor x WHERE x.DataStandMainId = @DestStandId AND x.InputCode IS f.InputCode);

INSERT INTO DataTreeMain (TreeNumber, DataPlotMainId, DataStandTreeAgeId, ClassesTreeSpeciesId, SpcsAbrv, ClassesTreeStatusId,
    DamageCode, IsCountTree, PlotFactorInput, TopDiameterFractionCode, Dbh, TreeCount, FormFactor, FormPoint, BoleHeight,
    TotalHeight, TreeType, StaticsSpeciesId, DataStandPlotFactorId, T1CrownPos, T2CrownRatio, T3Vigor, T4Damage,
    T5UserDefined, InternalCopyId)
SELECT COALESCE((SELECT MAX(x.TreeNumber) FROM DataTreeMain x WHERE x.DataPlotMainId = m.DstId)
        + ROW_NUMBER() OVER (PARTITION BY m.DstId ORDER BY t.TreeNumber, t.Id), t.TreeNumber), m.DstId,
    (SELECT MIN(x.Id) FROM DataStandTreeAge x INNER JOIN DataStandTreeAge a ON a.AgeCode = x.AgeCode
        WHERE a.Id = t.DataStandTreeAgeId AND x.DataStandMainId = @DestStandId),
    t.ClassesTreeSpeciesId, t.SpcsAbrv, t.ClassesTreeStatusId, t.DamageCode, t.IsCountTree, t.PlotFactorInput,
    t.TopDiameterFractionCode, t.Dbh, t.TreeCount, t.FormFactor, t.FormPoint, t.BoleHeight, t.TotalHeight, t.TreeType,
    t.StaticsSpeciesId,
    (SELECT MIN(x.Id) FROM DataStandPlotFactor x INNER JOIN DataStandPlotFactor f ON f.InputCode IS x.InputCode
        WHERE f.Id = t.DataStandPlotFactorId AND x.DataStandMainId = @DestStandId),
    t.T1CrownPos, t.T2CrownRatio, t.T3Vigor, t.T4Damage, t.T5UserDefined, t.Id
FROM DataTreeMain t INNER JOIN _mp m ON m.SrcId = t.DataPlotMainId;
INSERT INTO DataTreeSegment (SegmentNumber, DataTreeMainId, ClassesLogSortId, ClassesLogGradeId, GradeCode, SortCode,
    IsLengthDashDash, Length, BdFtLD, BdFtDD, CuFtLD, CuFtDD, Comments, BdFtPD)
SELECT s.SegmentNumber, n.Id, s.ClassesLogSortId, s.ClassesLogGradeId, s.GradeCode, s.SortCode,
    s.IsLengthDashDash, s.Length, s.BdFtLD, s.BdFtDD, s.CuFtLD, s.CuFtDD, s.Comments, s.BdFtPD
FROM DataTreeSegment s INNER JOIN DataTreeMain n ON n.InternalCopyId = s.DataTreeMainId
WHERE n.DataPlotMainId IN (SELECT DstId FROM _mp);
UPDATE DataTreeMain SET InternalCopyId = NULL WHERE DataPlotMainId IN (SELECT DstId FROM _mp);
SELECT COUNT(*) FROM _mp;
