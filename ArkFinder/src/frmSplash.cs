/*
 * Shows a borderless splash window, built in code, with one centred label. A three-second timer, a
 * click on the form or a click on the label all run Splash_Click, which stops the timer and closes
 * the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArkFinder
{
    /// <summary>
    /// Shown before and after the main window in demo mode; it closes after a few seconds or on
    /// a click.
    /// </summary>
    public class frmSplash : Form
    {
        private Timer timer1 = new Timer();

        public frmSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 200);
            BackColor = Color.SteelBlue;

            Label lblText = new Label();
            lblText.Dock = DockStyle.Fill;
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            lblText.ForeColor = Color.White;
            lblText.Font = new Font("Arial", 14F, FontStyle.Bold);
            lblText.Text = "ArkFinder\n\nDEMO version";
            // The label fills the whole form and takes the clicks, so it needs its own handler as
            // well as the form's.
            lblText.Click += new EventHandler(Splash_Click);
            Controls.Add(lblText);

            Click += new EventHandler(Splash_Click);
            timer1.Interval = 3000;
            timer1.Tick += new EventHandler(Splash_Click);
            timer1.Start();
        }

        private void Splash_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            Close();
        }
    }
}
