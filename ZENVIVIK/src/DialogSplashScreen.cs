using System.Drawing;
using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Borderless start-up screen showing the logo while FlowSplashScreen loads config.cfg; the
    /// flow closes it. It shows no text, because the language file is not loaded yet.
    /// </summary>
    class DialogSplashScreen : CustomForm
    {
        private PictureBox picLogo;

        public DialogSplashScreen()
        {
            picLogo = new PictureBox();
            picLogo.BackColor = Color.Transparent;
            picLogo.Image = Properties.Resources.zac2_header_logo;
            picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            picLogo.Dock = DockStyle.Fill;

            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 200);
            Controls.Add(picLogo);
            Name = "DialogSplashScreen";
        }
    }
}
