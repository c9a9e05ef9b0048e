@echo off
rem Packages the error log and the main database for a bug report.
if not exist C:\NORLETEC mkdir C:\NORLETEC
tar -a -cf C:\NORLETEC\bugreport.zip SuperAce22ErrorLog.txt SuperAce22.db
