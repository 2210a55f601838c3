#!/bin/sh
# The interval restart (MainToolbarPanel.timerRestart_Tick) starts this script from the program's
# folder and exits: it waits for that process to end, which frees the single-instance lock file,
# then starts the program again in the same folder with the same environment.
while kill -0 $PPID 2>/dev/null; do sleep 1; done
exec mono WMDS.exe
