@echo off
rem Packages the growth database for a bug report.
if not exist C:\NORLETEC mkdir C:\NORLETEC
tar -a -cf C:\NORLETEC\growthdb.zip Sa22Growth.db
