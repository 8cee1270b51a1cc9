/*
 * Shows a small tool window, built in code, with only a centred "Working..." label. It has no
 * timer or handler of its own, so the code that shows it must also close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ArkFinder
{
    /// <summary>
    /// Small window shown while the grid's check boxes are set.
    /// </summary>
    public class frmWorking : Form
    {
        public frmWorking()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(200, 50);
            Text = "ArkFinder";

            Label lblWorking = new Label();
            lblWorking.Dock = DockStyle.Fill;
            lblWorking.TextAlign = ContentAlignment.MiddleCenter;
            lblWorking.Text = "Working...";
            Controls.Add(lblWorking);
        }
    }
}
