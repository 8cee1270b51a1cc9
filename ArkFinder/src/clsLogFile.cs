using System;
using System.IO;

namespace ArkFinder
{
    internal static class clsLogFile
    {
        private static object m_Lock = new object();

        /// <summary>
        /// Appends the line, with date and time, to ArkFinder.log in clsConfig.LogPath when
        /// clsConfig.UseLogFile is set. The worker threads write here too.
        /// </summary>
        public static void Write(string line)
        {
            if (!clsConfig.UseLogFile)
                return;

            lock (m_Lock)
            {
                try
                {
                    File.AppendAllText(clsConfig.LogPath + "ArkFinder.log",
                        string.Format("{0:yyyy/MM/dd HH:mm:ss} {1}{2}", DateTime.Now, line, Environment.NewLine));
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
