-- Growth database (SQLite), the file named by the GrowthFilename setting.
CREATE TABLE DataTreeSegment (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  SegmentNumber tinyint,
  DataTreeMainId int NOT NULL,
  ClassesLogSortId int,
  ClassesLogGradeId int,
  GradeCode nvarchar,
  SortCode nvarchar,
  IsLengthDashDash bit NOT NULL,
  Length smallint,
  BdFtLD smallint,
  BdFtDD smallint,
  CuFtLD smallint,
  CuFtDD smallint,
  Comments nvarchar,
  BdFtPD nvarchar,
  InternalCopyId int,
  DataStandMainId int
);
CREATE TABLE DataTreeLandadex (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  DataTreeMainId int,
  Year int,
  Age int,
  Dbh real,
  Tpa real,
  TotalHeight real,
  CR int,
  DataStandMainId int,
  FakeTreeId real,
  StaticSpeciesId int,
  StatusCode nvarchar,
  OrigAge int
);
CREATE TABLE DataTreeGrown (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  DataStandMainId int,
  DataTreeMainId int,
  Year int,
  Age int,
  Dbh real,
  Tpa real,
  TotalHeight real,
  CR int,
  StaticSpeciesId int,
  StatusCode nvarchar,
  OrigAge int
);
CREATE TABLE DataStandLandadex (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  DataStandMainId int,
  Variant nvarchar,
  Location int
);
CREATE TABLE StateCountyLocation (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  StateAbbr nvarchar,
  CountyName nvarchar,
  Location int,
  SortOrder int
);
CREATE TABLE StateCountyVariant (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  StateAbbr nvarchar,
  CountyName nvarchar,
  Variant nvarchar,
  SortOrder int
);
CREATE TABLE GroupSpeciesSiteIndex (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  SpcsGroupName nvarchar,
  NoAction bit
);
CREATE TABLE MapSpeciesSiteIndexGroup (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  SpcsAbrv nvarchar,
  GroupSpeciesSiteIndexId int NOT NULL REFERENCES GroupSpeciesSiteIndex
);
CREATE TABLE StaticsSpeciesSiteIndex (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  GroupSpeciesSiteIndexId int NOT NULL REFERENCES GroupSpeciesSiteIndex,
  SaSiteIndex integer,
  LandadexSiteIndex integer,
  YearsToBaseAge integer
);
