using System;
using System.Windows.Forms;
using System.Reflection;

namespace Scopa
{
    public partial class versionForm : Form
    {
        public versionForm()
        {
            InitializeComponent();
            // Starts from the designer title, so it must follow InitializeComponent.
            String ver = this.Text + " - Copyright © Mario Rossi e Paolo Bianchi 2025" + "\n" + "Versione ";
            System.Version v = Assembly.GetEntryAssembly().GetName().Version;
            ver += v.Major + "." + v.Minor;
            versionLbl.Text = ver;
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            // Ends the modal loop as messageForm does; under Mono, Dispose alone leaves the owner disabled.
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }
    }
}
