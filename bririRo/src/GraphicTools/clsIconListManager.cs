using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace bririRo.GraphicTools
{
    public class clsIconTools
    {
        public enum IconSize
        {
            Small   // 16x16
        }
    }

    /// <summary>
    /// Keeps one associated icon per file extension in an image list.
    /// </summary>
    public class clsIconListManager
    {
        private ImageList m_ImageList = null;
        private clsIconTools.IconSize m_IconSize;
        private Hashtable m_Extensions = new Hashtable();

        public clsIconListManager(ImageList list, clsIconTools.IconSize size)
        {
            m_ImageList = list;
            m_IconSize = size;
        }

        /// <summary>
        /// Adds the file's associated icon once per extension and returns its index; a file
        /// whose icon can't be read gets a blank one.
        /// </summary>
        public int AddFileIcon(string path)
        {
            string ext = Path.GetExtension(path).ToUpper();
            if (m_Extensions.ContainsKey(ext))
                return (int)m_Extensions[ext];

            Bitmap bmp = new Bitmap(16, 16);
            try
            {
                using (Icon icon = Icon.ExtractAssociatedIcon(path))
                using (Graphics g = Graphics.FromImage(bmp))
                    g.DrawIcon(icon, new Rectangle(0, 0, 16, 16));
            }
            catch (Exception)
            {
            }
            m_ImageList.Images.Add(bmp);
            m_Extensions[ext] = m_ImageList.Images.Count - 1;
            return m_ImageList.Images.Count - 1;
        }
    }
}
