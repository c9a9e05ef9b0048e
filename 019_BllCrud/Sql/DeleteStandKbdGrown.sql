-- Main database: deletes the grown keyboard metrics (GrownAge set) of the stands in @id_list; the keyed input rows stay.
DELETE FROM DataTreeDbhMetric WHERE GrownAge IS NOT NULL AND DataStandMetricId IN (
    SELECT Id FROM DataStandMetric WHERE instr(',' || @id_list || ',', ',' || DataStandMainId || ',') > 0);
