ALTER TABLE [DataStandMain] ADD COLUMN [ZZv2d2_StandSourceCode] nvarchar;
