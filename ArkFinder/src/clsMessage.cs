/*
 * Shows modal message boxes under one shared caption, with the icon separating information,
 * warnings and errors. A Yes/No variant returns the user's answer. The three msg strings are
 * shared texts for callers to pass in.
 */
using System.Windows.Forms;

namespace ArkFinder
{
    internal static class clsMessage
    {
        public static string msgProcessRunning = "A process is running: stop it first";
        public static string msgProcessInterrupted = "Process interrupted";
        public static string msgFileSizeLimitDemoMode = "In this DEMO version the file size is limited to 1 MB";

        private static string m_Caption = "ArkFinder";

        public static void Message(string msg)
        {
            MessageBox.Show(msg, m_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Warning(string msg)
        {
            MessageBox.Show(msg, m_Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Error(string msg)
        {
            MessageBox.Show(msg, m_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Returns DialogResult.Yes or DialogResult.No for the caller to compare.
        /// </summary>
        public static DialogResult Question(string msg)
        {
            return MessageBox.Show(msg, m_Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
