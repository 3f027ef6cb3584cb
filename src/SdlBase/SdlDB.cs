using System;
using System.IO;

namespace SdlBase
{
    /// <summary>
    /// The program's connection to the hotel's server, the signed-in user and the log.
    /// </summary>
    public static class SdlDB
    {
        public enum LogType { Sul }

        public static SemperWCF.ISemperServer DBServer { get; private set; }

        /// <summary>
        /// True once Connect has handed in a server.
        /// </summary>
        public static bool Active
        {
            get { return DBServer != null; }
        }

        public static int ActiveUserID { get; private set; }

        private static readonly string mLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SulUtils.log");

        public static void Connect(SemperWCF.ISemperServer pServer, int pActiveUserID)
        {
            DBServer = pServer;
            ActiveUserID = pActiveUserID;
        }

        public static void WriteLog(Exception pException, LogType pLogType)
        {
            File.AppendAllText(mLogFile, DateTime.Now.ToString("s") + " " + pLogType + " " + pException + Environment.NewLine);
        }
    }
}
