namespace ArkFinder
{
    internal static class clsGlobal
    {
        /// <summary>
        /// The compare screen; frmMain sets it, and the duplicates screen sends files to it.
        /// </summary>
        public static frmFileCompare m_frmFileCompare = null;
    }
}
