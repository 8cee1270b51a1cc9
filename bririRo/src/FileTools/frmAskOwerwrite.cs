/*
 * Builds, in code, a dialog that asks whether to overwrite an existing destination file, showing
 * both paths with their size and date when the files exist. Each of the three buttons stores its
 * code in m_Replay and closes the form, so the caller reads Replay after the dialog returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace bririRo.FileTools
{
    /// <summary>
    /// Asks whether an existing destination file is to be overwritten. Replay is 1 for Skip, 2
    /// for Yes and 3 for Yes to all.
    /// </summary>
    public class frmAskOwerwrite : Form
    {
        /// <summary>
        /// Starts at 1, so closing the dialog without pressing a button counts as Skip.
        /// </summary>
        private int m_Replay = 1;

        public int Replay
        {
            get { return m_Replay; }
        }

        public frmAskOwerwrite(string src_filename, string dst_filename)
        {
            Text = "File already exists";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(520, 150);

            Label lblText = new Label();
            lblText.Location = new Point(8, 8);
            lblText.Size = new Size(504, 100);
            lblText.Text = "Overwrite the file\n" + FileText(dst_filename) + "\nwith the file\n" + FileText(src_filename) + " ?";
            Controls.Add(lblText);

            AddButton("Skip", 1, 200);
            AddButton("Yes", 2, 300);
            AddButton("Yes to all", 3, 400);
        }

        private static string FileText(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            // A file that doesn't exist is shown by its path alone, without size or date.
            if (!fi.Exists)
                return filename;
            return string.Format("{0}  ({1:#,0} bytes, {2})", filename, fi.Length, fi.LastWriteTime);
        }

        private void AddButton(string text, int replay, int x)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Location = new Point(x, 116);
            btn.Size = new Size(90, 26);
            // The anonymous handler captures replay, so each button keeps its own code.
            btn.Click += delegate { m_Replay = replay; Close(); };
            Controls.Add(btn);
        }
    }
}
