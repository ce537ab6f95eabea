/*
 * Edits the proxy settings kept in Session.SettingsFile, a hidden six-line text file. Load fills
 * the boxes from the file. Save rewrites the file in the same order, copies the values into
 * Session and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace WeltaTra
{
    public partial class SettingsNetwork : Form
    {
        //constructor
        public SettingsNetwork()
        {
            InitializeComponent();
        }

        //load form event.
        private void NetworkSettings_Load(object sender, EventArgs e)
        {
            try
            {
                //Lets read in the settings file and update the UI.
                if (System.IO.File.Exists(Session.SettingsFile))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(Session.SettingsFile))
                    {
                        // The break means at most one pass, and an empty file skips it.
                        while (sr.Peek() != -1)
                        {
                            // Six lines in the order Session.GetSettings reads them and
                            // MenuItemSave_Click writes them.
                            UseProxyServer.Checked = Convert.ToBoolean(sr.ReadLine());
                            // ReadLine gives null past the end of a short file, which leaves that
                            // box empty.
                            ProxyServer.Text = sr.ReadLine();
                            Port.Text = sr.ReadLine();
                            Username.Text = sr.ReadLine();
                            Password.Text = sr.ReadLine();
                            Domain.Text = sr.ReadLine();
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
                if (System.IO.File.Exists(Session.SettingsFile))
                {
                    // The file is deleted first because it is left Hidden below, and opening an
                    // existing hidden file with FileMode.Create, as File.CreateText does, is
                    // refused.
                    System.IO.File.Delete(Session.SettingsFile);
                }

                System.IO.StreamWriter sr = System.IO.File.CreateText(Session.SettingsFile);
                sr.WriteLine(Convert.ToString(UseProxyServer.Checked));
                sr.WriteLine(ProxyServer.Text);
                sr.WriteLine(Port.Text);
                sr.WriteLine(Username.Text);
                sr.WriteLine(Password.Text);
                sr.WriteLine(Domain.Text);
                sr.Close();

                //lets make the file hidden from users.
                System.IO.FileInfo configFile = new System.IO.FileInfo(Session.SettingsFile);
                // Hidden replaces all the file's other attributes.
                configFile.Attributes = System.IO.FileAttributes.Hidden;
            }
            catch (Exception ex)
            {
                // Even when writing fails, the values below still go into Session and the dialog
                // returns OK, so they apply for this run only.
                MessageBox.Show("writting settings:" + ex.Message);
            }

            //set the globar vars to the current settings
            Session.UseProxyServer = UseProxyServer.Checked;
            Session.ProxyServer = ProxyServer.Text;
            Session.Port = Port.Text;
            Session.Username = Username.Text;
            Session.Password = Password.Text;
            Session.Domain = Domain.Text;

            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        //close form event
        private void MenuItemCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel leaves Session and the file unchanged.
            DialogResult = DialogResult.Cancel;
        }


    }
}
