using System;
using System.Drawing;
using System.Windows.Forms;
using WMDS.info;

namespace WMDS.core.form.other
{
    /// <summary>
    /// The product's splash image, shown while the program starts; it closes itself once
    /// ProgramCore._bSplashEnabled turns false (MainForm does that when its start-up is done).
    /// </summary>
    public class SplashForm : Form
    {
        private readonly Timer timerClose = new Timer();

        public SplashForm()
        {
            Image image = WMDSProductFactory.GetSplashImage();
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.BackgroundImage = image;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = image != null ? image.Size : new Size(400, 250);
            this.Text = WMDSProductFactory.GetAppFullName();

            timerClose.Interval = 100;
            timerClose.Tick += timerClose_Tick;
            timerClose.Start();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            if (!ProgramCore._bSplashEnabled)
            {
                timerClose.Stop();
                Close();
            }
        }
    }
}
