/*
 * Builds, in code, a small fixed dialog that lists a file's details in one label beside an OK
 * button.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ArkFinder
{
    /// <summary>
    /// Shows a file's name, folder, size, dates and attributes.
    /// </summary>
    public class frmFileInfo : Form
    {
        public frmFileInfo(string filename)
        {
            // The values are read while the label text is formatted below, so the dialog shows the
            // file as it was when the dialog was built.
            FileInfo fi = new FileInfo(filename);

            Text = "File Information";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 170);

            Label lblInfo = new Label();
            lblInfo.Location = new Point(10, 10);
            lblInfo.Size = new Size(440, 115);
            // Tabs line the values up after their labels, and "#,0" groups thousands, so 1234567
            // bytes shows as 1,234,567.
            lblInfo.Text = string.Format(
                "Name:\t{0}\nFolder:\t{1}\nSize:\t{2:#,0} bytes\nCreated:\t{3}\nModified:\t{4}\nAccessed:\t{5}\nAttributes:\t{6}",
                fi.Name, fi.DirectoryName, fi.Length, fi.CreationTime, fi.LastWriteTime, fi.LastAccessTime, fi.Attributes);
            Controls.Add(lblInfo);

            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.Location = new Point(370, 135);
            btnOk.DialogResult = DialogResult.OK;
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }
    }
}
