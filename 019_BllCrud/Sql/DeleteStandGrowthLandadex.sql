-- Growth database: deletes the LANDADEX-grown trees of the stands in @id_list (comma separated ids).
DELETE FROM DataTreeLandadex WHERE instr(',' || @id_list || ',', ',' || DataStandMainId || ',') > 0;
