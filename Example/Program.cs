using System;

// Plays the program that carries the log writers: its entries land in Example.log beside Example.dll.
foreach (string arg in args)
{
    UniversalUninstaller.LogWriter.WriteMessageToLog(arg);
    SteamHelper.LogWriter.WriteExceptionToLog(new Exception(arg));
    StoreAppHelper.LogWriter.WriteExceptionToLog(new Exception(arg));
}
