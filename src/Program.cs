using System;
using System.Reflection;
using System.Windows.Forms;
using ETI.BlueTherm;

namespace WeltaTra
{
    static class Program
    {
        /// <summary>
        /// The start: reads the settings, sets up the local database and the probe, then shows
        /// Login and, once the operative is in, the main screen.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Session.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            new LocalDatabase();

            // Each throws while its file is missing; the user then creates it from Login ▸ Settings.
            try
            {
                Session.GetServiceSettings();
            }
            catch (Exception)
            {
            }
            try
            {
                Session.GetSettings();
            }
            catch (Exception)
            {
            }

            Session.Probe = new BlueThermProbe();

            DialogResult result;
            using (Login login = new Login())
            {
                result = login.ShowDialog();
            }
            if (result == DialogResult.OK)
            {
                Application.Run(new PDAMenu());
            }
        }
    }
}
