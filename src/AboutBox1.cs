using System;
using System.Reflection;
using System.Windows.Forms;

namespace ApplicationRegistrationFileMaker
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();

            // Shows the name and version that Form1_Load puts in the main window's title.
            System.Version myVersion = Assembly.GetExecutingAssembly().GetName().Version;
            this.labelProductName.Text = "Application Registration File Generator";
            this.labelVersion.Text = "Version " + myVersion.ToString();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
