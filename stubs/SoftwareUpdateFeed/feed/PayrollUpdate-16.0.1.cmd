@echo off
rem Sample update served by the local update feed.
exit /b 0
