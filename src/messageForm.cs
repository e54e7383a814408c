/*
 * Dialog that shows one of two HTML texts from resources and reports the checkbox choice to the
 * caller through DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Scopa
{
    public partial class messageForm : Form
    {
        public messageForm(int messageId)
        {
            InitializeComponent();
            // For any other id the browser stays empty and the checkbox keeps its designer state.
            switch (messageId)
            {
                case 0:
                    webBrowser1.DocumentText = Properties.Resources.intro;
                    doNotShowCB.Visible = true;
                    doNotShowCB.Checked = true;
                    break;
                case 1:
                    webBrowser1.DocumentText = Properties.Resources.help;
                    // Help hides the box but keeps it checked, so closing with OK always returns
                    // No.
                    doNotShowCB.Checked = true;
                    doNotShowCB.Visible = false;
                    break;
            }
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            // No when "don't show again" is checked, Yes otherwise.
            this.DialogResult = (doNotShowCB.Checked) ? DialogResult.No : DialogResult.Yes;
            this.Dispose();
        }
    }
}
