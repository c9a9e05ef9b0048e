-- Growth database: deletes the grown trees and grown segments of the stands in @id_list (comma separated ids).
DELETE FROM DataTreeSegment WHERE instr(',' || @id_list || ',', ',' || DataStandMainId || ',') > 0;
DELETE FROM DataTreeGrown WHERE instr(',' || @id_list || ',', ',' || DataStandMainId || ',') > 0;
