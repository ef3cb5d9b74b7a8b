using System;
using System.Reflection;
using System.Windows.Forms;

using LormeNix.Properties;

namespace LormeNix
{
    public partial class VersionForm : Form
    {
        public VersionForm()
        {
            InitializeComponent();
        }

        private void VersionForm_Load(object sender, EventArgs e)
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            
            versionLabel.Text = Resources.Version + " " + version.ToString(3);
        }

        private void VersionForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
