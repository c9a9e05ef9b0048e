ALTER TABLE [ClassesAdjustment] ADD COLUMN [ZZv3d13_SpcsAbrv] nvarchar;
