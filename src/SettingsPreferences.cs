using System;
using System.Windows.Forms;

namespace WeltaTra
{
    public partial class SettingsPreferences : Form
    {
        //constructor
        public SettingsPreferences()
        {
            InitializeComponent();
        }

        //load form event.
        private void NetworkSettings_Load(object sender, EventArgs e)
        {
            try
            {
                //Lets read in the settings file and update the UI.
                if (System.IO.File.Exists(Session.PreferencesFile))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(Session.PreferencesFile))
                    {
                        while (sr.Peek() != -1)
                        {
                            // The file holds four lines of "True" or "False" in this order, which
                            // must match the order written in MenuItemSave_Click; a missing line
                            // gives null and so false, and other text throws.
                            UseTemperatureProfiles.Checked = Convert.ToBoolean(sr.ReadLine());
                            UseTaskTiming.Checked = Convert.ToBoolean(sr.ReadLine());
                            RememberBluetoothProbe.Checked = Convert.ToBoolean(sr.ReadLine());
                            TasksOnRequest.Checked = Convert.ToBoolean(sr.ReadLine());
                            break;
                        }
                        sr.Close();
                    }
                }
            }
            catch (Exception)
            {
                // A malformed preferences file therefore makes the form fail to load.
                throw;
            }
        }

        //save button click event
        private void MenuItemSave_Click(object sender, EventArgs e)
        {
            //lets write out and create a file if is doesnt already exist.
            try
            {
                if (!System.IO.Directory.Exists(Session.FilePath))
                {
                    System.IO.Directory.CreateDirectory(Session.FilePath);
                }
                if (System.IO.File.Exists(Session.PreferencesFile))
                {
                    System.IO.File.Delete(Session.PreferencesFile);
                }

                System.IO.StreamWriter sr = System.IO.File.CreateText(Session.PreferencesFile);
                // Convert.ToString writes "True" or "False", the text Convert.ToBoolean reads back
                // on load.
                sr.WriteLine(Convert.ToString(UseTemperatureProfiles.Checked));
                sr.WriteLine(Convert.ToString(UseTaskTiming.Checked));
                // RememberBluetoothProbe is disabled in the designer, so the value saved here is
                // the one loaded from the file.
                sr.WriteLine(Convert.ToString(RememberBluetoothProbe.Checked));
                sr.WriteLine(Convert.ToString(TasksOnRequest.Checked));
                sr.Close();

                //lets make the file hidden from users.
                System.IO.FileInfo configFile = new System.IO.FileInfo(Session.PreferencesFile);
                // Hidden replaces every other attribute on the file.
                configFile.Attributes = System.IO.FileAttributes.Hidden;
            }
            catch (Exception ex)
            {
                MessageBox.Show("writting settings:" + ex.Message);
            }

            //set the globar vars to the current settings
            Session.UseTemperatureProfiles = UseTemperatureProfiles.Checked;
            // These flags are set even when writing the file failed, so they last only for this
            // session.
            Session.UseTaskTiming = UseTaskTiming.Checked;
            Session.RememberBluetoothProbe = RememberBluetoothProbe.Checked;
            Session.TasksOnRequest = TasksOnRequest.Checked;

            //most important is to let the form know we are done and send back a return code
            //based on the save complete.
            DialogResult = DialogResult.OK;
        }

        //close form event
        private void MenuItemCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }


    }
}
