using System;
using System.Windows.Forms;

namespace WeltaTra

{
    public partial class SettingsService : Form
    {
        //Constructors
        public SettingsService()
        {
            InitializeComponent();
        }

        //load form event.
        private void ServiceSettings_Load(object sender, EventArgs e)
        {
            try
            {
                //Lets read in the settings file and update the UI.
                if (System.IO.File.Exists(Session.ServiceSettingsFile))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(Session.ServiceSettingsFile))
                    {
                        // Only the first line is read; the loop runs at most once, and an empty
                        // file leaves the text box as it is.
                        while (sr.Peek() != -1)
                        {
                            RemoteService.Text = sr.ReadLine();
                            break;
                        }
                        sr.Close();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        //handle the save click event
        private void MenuItemSave_Click(object sender, EventArgs e)
        {
            //make sure we have a string in the service variable
            if (string.IsNullOrEmpty(RemoteService.Text))
            {
                MessageBox.Show("Remote Service can't be blank!");
                return;
            }

            //lets get writting to the service settings file and then create a new one if
            //it doesnt exist.
            try
            {
                if (!System.IO.Directory.Exists(Session.CompassPath))
                {
                    System.IO.Directory.CreateDirectory(Session.CompassPath);
                }
                // The existing file is hidden, so it is deleted and created anew rather than
                // opened for overwrite.
                if (System.IO.File.Exists(Session.ServiceSettingsFile))
                {
                    System.IO.File.Delete(Session.ServiceSettingsFile);
                }

                System.IO.StreamWriter sr = System.IO.File.CreateText(Session.ServiceSettingsFile);
                sr.WriteLine(RemoteService.Text);
                sr.Close();

                //lets make the file hidden from users.
                System.IO.FileInfo configFile = new System.IO.FileInfo(Session.ServiceSettingsFile);
                // Sets Hidden as the only attribute, replacing any others on the new file.
                configFile.Attributes = System.IO.FileAttributes.Hidden;
            }
            catch (Exception ex)
            {
                MessageBox.Show("writing settings:" + ex.Message);
            }

            // set the system wide service variables then return dialog OK result.
            Session.PDAUtilityUrl = RemoteService.Text;
            // Reached even after a write error, so the address set above is used for this session
            // without being kept on disk.
            DialogResult = DialogResult.OK;
        }

        //handle the close event.
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }


    }
}
