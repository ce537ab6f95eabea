/*
 * Signs an operative in on a handheld device and, when a network is available, refreshes the local
 * SQL Server Compact database from a remote utility web service before closing the form with
 * DialogResult.OK. A login first tries the remote service to get the operative's id, then checks
 * the credentials against the local Operative table, then, only if both the remote check and the
 * local database succeeded, sends closed tasks and pulls every data type in a fixed order. The
 * Session class carries state between these steps: the service URL, proxy settings, the operative
 * and organisation ids, and the database paths. Each data type is fetched in pages, and the page
 * loop stops when the import returns Guid.Empty. Menu handlers open settings dialogs, clear
 * synchronisation or data tables, and repair or compact the database file by writing a new copy
 * and swapping it into place.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using System.Data.SqlServerCe;
using System.Xml;
using System.Xml.XPath;
using NetworkConnectivity;
using WeltaTra.WeltaTraUtilityService;

namespace WeltaTra
{
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the form before it is shown: colours the banner labels, shows the version,
        /// reports whether a remote login is possible, and picks a logo that fits the screen width.
        /// </summary>
        private void Login_Load(object sender, EventArgs e)
        {          
            // Both banner labels get the same colour, built from red, green and blue byte
            // components, so a change to one should be made to the other as well.
            LoginLabel.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(216)))));
            VersionLabel.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(216)))));
            // The wait cursor is set and DoEvents is called so that the cursor change is painted
            // before the network state is read; the default cursor is restored the same way at the
            // end.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            VersionLabel.Text = Session.Version; 

            // Connectivity is read only once, at load, so this message can go stale;
            // LoginButton_Click reads the same property again and decides from that fresh value.
            if (NetworkConnectivity.Network.Connected)
            {
                MessageLabel.Text = "Remote Login." + "  " + "Device is connected to a network"; 
            }
            else
            {
                MessageLabel.Text = "Local Login only." + "  " + "Device is not connected to a network"; 
            }

            // Display either the grey background image or the RGB image.
            if (this.Width > 240)
            {
                // A form wider than 240 pixels, for example 480, shows the colour logo; a form
                // exactly 240 pixels wide or narrower shows the grey-background image, so only one
                // of the two is ever visible.
                LogoCompass4PDA.Visible = true;
                LogoGreyBKG225x47.Visible = false;
            }
            else
            {
                LogoCompass4PDA.Visible = false;
                LogoGreyBKG225x47.Visible = true;
            }
            
            Cursor.Current = Cursors.Default;
            Application.DoEvents();

        }     

        /// <summary>
        /// Setting DialogResult ends the modal loop when the form was opened with ShowDialog, and
        /// hands Cancel back to the caller, so no login or synchronisation takes place.
        /// </summary>
        private void MenuExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Each settings item opens its dialog modally, and the login form waits until that dialog
        /// closes; none of these handlers reads anything back from the dialog.
        /// </summary>
        private void MenuItemNetwork_Click(object sender, EventArgs e)
        {
            SettingsNetwork objSettings = new SettingsNetwork();
            objSettings.ShowDialog();
        }

        /// <summary>
        /// Same modal pattern as the network settings item.
        /// </summary>
        private void MenuItemService_Click(object sender, EventArgs e)
        {
            SettingsService objSettings = new SettingsService();
            objSettings.ShowDialog();
        }

        /// <summary>
        /// Same modal pattern as the network settings item.
        /// </summary>
        private void MenuItemPreferences_Click(object sender, EventArgs e)
        {
            SettingsPreferences objSettings = new SettingsPreferences();
            objSettings.ShowDialog();
        }

        /// <summary>
        /// Same modal pattern as the network settings item.
        /// </summary>
        private void MenuItemBluetoothProbe_Click(object sender, EventArgs e)
        {
            SettingsBluetooth objSettings = new SettingsBluetooth();
            objSettings.ShowDialog();
        }

        /// <summary>
        /// Runs the whole login in stages: field checks, remote validation when a network is
        /// connected, a local database connection, an optional early operative refresh, the local
        /// credential check, then a full receive synchronisation when both remote and local
        /// succeeded. The form is closed with OK only when the local database connected and no
        /// stage returned early; every other outcome leaves the form open for another attempt.
        /// </summary>
        private void LoginButton_Click(object sender, EventArgs e)
        {
            try
            {

                // This lets pending paint and input messages run before the long blocking work
                // starts on the UI thread.
                Application.DoEvents();

                // Creating the object does not open the database here; the connection is made
                // later by ConnectToDatabase, and every query in this handler goes through this
                // one instance.
                LocalDatabase objLocalDatabase = new LocalDatabase();
                // This is set when the local Operative table has no row for the typed credentials;
                // it later forces a first, full synchronisation instead of an incremental one.
                bool bolOperativeNotExist = false;

                Cursor.Current = Cursors.WaitCursor;

                // Check that the username and password has been entered.
                if (String.IsNullOrEmpty(Username.Text))
                {
                    // An empty username stops the login before any network or database work, and
                    // the form stays open.
                    MessageBox.Show("Please enter a Username");
                    Cursor.Current = Cursors.Default;
                    return;
                }

                if (String.IsNullOrEmpty(Password.Text))
                {
                    MessageBox.Show("Please enter a Password");
                    Cursor.Current = Cursors.Default;
                    return;
                }

                // Set the proxy server if one is being used.
                WebProxy webProxy; 
                // When a proxy is configured, its address is built as server plus colon plus port
                // (for example a server value followed by ":8080"), and the domain credentials
                // from Session are attached to it.
                if (Session.UseProxyServer)
                {
                    webProxy = new WebProxy(Session.ProxyServer + ":" + Session.Port);
                    webProxy.Credentials = new NetworkCredential(Session.Username, Session.Password, Session.Domain);
                    // This makes the proxy the process-wide default, so web requests that set no
                    // proxy of their own also use it.
                    GlobalProxySelection.Select = webProxy;
                }

                // These two flags decide everything that follows: a full synchronisation needs
                // both, and the final OK result needs only the local one.
                bool bolConnectedToHost = false;
                bool bolConnectedToLocalDatabase = false;

                MessageLabel.ForeColor = Color.Black;
                // Refresh repaints the label at once, because the UI thread stays blocked in this
                // handler until the login ends, and a plain text change would not be drawn until
                // then.
                MessageLabel.Text = "Connecting.." + "\n" + "Server";
                MessageLabel.Refresh();

                // The remote check runs only when a network is connected; otherwise
                // bolConnectedToHost stays false and the login falls through to the local
                // credential check alone.
                if (NetworkConnectivity.Network.Connected)
                {
                    string strUsername = Username.Text;
                    string strPassword = Password.Text;

                    ServicePDAUtility2 servicePDAUtility2 = new ServicePDAUtility2();
                    // The service endpoint comes from Session, so a change made in the service
                    // settings dialog takes effect on the next click.
                    servicePDAUtility2.Url = Session.PDAUtilityUrl;

                    if (Session.UseProxyServer)
                    {
                        WebProxy webProxy2 = new WebProxy(Session.ProxyServer + ":" + Session.Port);
                        webProxy2.Credentials = new NetworkCredential(Session.Username, Session.Password, Session.Domain);
                        GlobalProxySelection.Select = webProxy2;
                        servicePDAUtility2.Proxy = webProxy2;
                    }
                    else
                    {
                        // Without a configured proxy, the service gets an empty proxy and connects
                        // directly, even if another global proxy was selected earlier.
                        servicePDAUtility2.Proxy = GlobalProxySelection.GetEmptyWebProxy();
                    }
                    try
                    {
                        // The service returns the operative id as a GUID string. An empty string
                        // leaves Session.OperativeId unchanged, and a string that is not a GUID
                        // makes the Guid constructor throw, which the catch below reports.
                        string response = servicePDAUtility2.ValidateOperative(strUsername, strPassword);
                        if (response != String.Empty)
                        {
                            Session.OperativeId = new Guid(response);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Remote errors are shown in several message boxes and then swallowed, so
                        // the login goes on to the local stage with bolConnectedToHost still
                        // false.
                        MessageBox.Show("Cannot establish remote connection - " + ex.Message);
                        if (ex.InnerException != null)
                        {
                            MessageBox.Show("Inner exception - "+ex.InnerException);
                        }
                        else if (ex is WebException && ((WebException)ex).Response is HttpWebResponse)
                        {
                            // When there is no inner exception but the web exception carries an
                            // HTTP response, its status description is shown as well.
                            MessageBox.Show(((HttpWebResponse)((WebException)ex).Response).StatusDescription.ToString());
                        }
                        MessageBox.Show("Stack trace - " + ex.StackTrace);

                    }
                    finally
                    {
                        // The finally block runs after both success and a caught error, and
                        // decides the remote outcome from Session.OperativeId alone; a null id
                        // marks the credentials as invalid but does not stop the login.
                        if (Session.OperativeId == null)
                        {
                            MessageLabel.Text = "Invalid User Credentials";
                            MessageLabel.ForeColor = Color.Red;
                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            bolConnectedToHost = true;
                        }
                    }
                }

                // This stays false when the local connection fails, so the early operative refresh
                // below is skipped.
                bool bolOperativeTableExists = false;

                MessageLabel.Text = "Connecting.." + "\n" + "Client";
                MessageLabel.Refresh();

                // The Operative table is checked only after a successful connection; both results
                // feed the decisions below.
                if (objLocalDatabase.ConnectToDatabase())
                {
                    bolConnectedToLocalDatabase = true;

                    bolOperativeTableExists = objLocalDatabase.CheckOperativeTable();

                }

                // This early stage runs only when the remote check passed, the local database
                // opened and the Operative table exists. It refreshes operatives before the local
                // credential lookup, so an operative added on the server can be found locally on
                // this same login.
                if (bolConnectedToHost)
                {
                    if (bolConnectedToLocalDatabase)
                    {
                        if (bolOperativeTableExists)
                        {
                            // Synchronise Operatives and validate user.
                            DateTime dtmSynchRequestOp = Convert.ToDateTime("02-Jan-2000", CultureInfo.InvariantCulture);

                            MessageLabel.Text = "Getting.." + "\n" + "Synchronisation Data";
                            MessageLabel.Refresh();

                            // A separate service client is built here with the same URL and proxy
                            // rules as the one used for validation.
                            ServicePDAUtility2 servicePDAUtility2Op = new ServicePDAUtility2();
                            servicePDAUtility2Op.Url = Session.PDAUtilityUrl;

                            if (Session.UseProxyServer)
                            {
                                WebProxy webProxy2 = new WebProxy(Session.ProxyServer + ":" + Session.Port);
                                webProxy2.Credentials = new NetworkCredential(Session.Username, Session.Password, Session.Domain);
                                GlobalProxySelection.Select = webProxy2;
                                servicePDAUtility2Op.Proxy = webProxy2;
                            }
                            else
                            {
                                servicePDAUtility2Op.Proxy = GlobalProxySelection.GetEmptyWebProxy();
                            }

                            string strResponseOp = String.Empty;
                            XmlDocument xmlDocumentOp = new XmlDocument();

                            MessageLabel.Text = "Synchronising.." + "\n" + "Operatives";
                            MessageLabel.Refresh();

                            DateTime dateSynchDateOp = dtmSynchRequestOp;
                            Guid OperativeMidId = Guid.Empty;
                            int intCountOp = 0;
                            // The counter forces at least one request, and the loop continues
                            // while the import returns a non-empty id. For example: the first call
                            // sends Guid.Empty, the import returns an id X, the second call sends
                            // X, the import returns Guid.Empty, and the loop ends after two pages.
                            while ((OperativeMidId != Guid.Empty || intCountOp==0))
                            {
                                intCountOp = intCountOp + 1;
                                strResponseOp = servicePDAUtility2Op.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDateOp, OperativeMidId, (short)EnumSynch.Operative);
                                xmlDocumentOp = new XmlDocument();
                                xmlDocumentOp.LoadXml(strResponseOp);
                                // ImportData writes the page into the local database and returns
                                // the id that is passed back to the service to request the next
                                // page.
                                OperativeMidId = Services.ImportData(xmlDocumentOp, EnumSynch.Operative.ToString(), MessageLabel);
                            }    
                        }

                    }
                }
                    
                // The local credential check runs whenever the database connected, whether or not
                // the remote check succeeded.
                if (bolConnectedToLocalDatabase)
                {
                    // Validate operative
                    SqlCeDataReader rdrOperative = objLocalDatabase.ExecuteSQLReader("SELECT RowId, OrganisationId FROM Operative WHERE Username='" + Username.Text.Replace("'", "''") + "' AND Password='" + Password.Text.Replace("'", "''") + "'");
                    // Single quotes in the typed values are doubled before being put into the SQL
                    // literals, so a name such as O'Neil is sent as O''Neil; a matching row
                    // supplies the operative and organisation ids.
                    if (rdrOperative.Read())
                    {
                        // The local row overwrites any id that the remote check stored, and it
                        // also sets the organisation id that the later stages use.
                        Session.OperativeId = (Guid)rdrOperative["RowId"];
                        Session.OrganisationId = (Guid)rdrOperative["OrganisationId"];
                        // The message appears only when the remote check did not pass, so the user
                        // knows that no synchronisation will follow.
                        if (!bolConnectedToHost) { MessageBox.Show("Local log in only"); }

                    }
                    else
                    {
                        // No local row is not a failure by itself: when the remote check already
                        // set an id, the login continues, and this flag makes the later
                        // synchronisation a first, full one.
                        bolOperativeNotExist = true;
                    }
                    // The reader is closed here, before any further query runs on the same
                    // database object.
                    rdrOperative.Close();
                    // The login stops here only when neither the remote check nor the local row
                    // produced an operative id.
                    if (Session.OperativeId == null)
                    {
                        MessageLabel.Text = "Invalid User Credentials";
                        MessageLabel.ForeColor = Color.Red;
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }
                else
                {
                    bolConnectedToLocalDatabase = false;
                }

                // The full receive synchronisation runs only when both the remote check and the
                // local database succeeded; a local-only login skips straight to the final result.
                if (bolConnectedToHost)
                {
                    if (bolConnectedToLocalDatabase)
                    {
                        // One counter is shared by every page loop below and is reset to zero
                        // before each stage.
                        short shtCount = 0;

                        MessageLabel.Text = "Checking database";
                        MessageLabel.Refresh();

                        // Database preparation, the incomplete-task assessment and the sending of
                        // closed tasks all run before any data is pulled.
                        objLocalDatabase.AddPrimaryKeys();

                        //Assess incomplete tasks
                        Utility.AssessIncompleteTasks();

                        //Send closed tasks
                        MessageLabel.Text = "Sending task data";
                        MessageLabel.Refresh();
                        // Closed tasks are sent before the cleanup step near the end, which
                        // deletes every task whose status is not Pending or Outstanding.
                        Utility.SendClosedTasks();

                        objLocalDatabase.CheckTaskTable();

                        // The baseline date is the default request date when no earlier receive is
                        // recorded, and in that case everything is fetched again.
                        DateTime dtmSynchRequest = Convert.ToDateTime("02-Jan-2000", CultureInfo.InvariantCulture);

                        // Check whether this synchronisation is a first synch or an incremental one
                        if (!bolOperativeNotExist)
                        {
                            // An incremental synchronisation uses the stored Receive date; when
                            // the operative was missing locally this read is skipped, and the
                            // baseline date is kept.
                            SqlCeDataReader rdrSynchDate = objLocalDatabase.ExecuteSQLReader("SELECT LastSynchronisationDate FROM Synchronisation WHERE Type = 'Receive'");
                            if (rdrSynchDate.Read())
                            {
                                // When no Receive row exists, for example after the receive reset
                                // menu item, the baseline date stays in place and the sync becomes
                                // a full one.
                                dtmSynchRequest = (DateTime)rdrSynchDate[0];
                            }
                            rdrSynchDate.Close();
                        }

                        MessageLabel.Text = "Getting.." + "\n" + "Synchronisation Data";
                        MessageLabel.Refresh();

                        // A fresh service client is configured with the same proxy rules for the
                        // main synchronisation.
                        ServicePDAUtility2 servicePDAUtility2 = new ServicePDAUtility2();
                        servicePDAUtility2.Url = Session.PDAUtilityUrl;

                        if (Session.UseProxyServer)
                        {
                            WebProxy webProxy2 = new WebProxy(Session.ProxyServer + ":" + Session.Port);
                            webProxy2.Credentials = new NetworkCredential(Session.Username, Session.Password, Session.Domain);
                            GlobalProxySelection.Select = webProxy2;
                            servicePDAUtility2.Proxy = webProxy2;
                        }
                        else
                        {
                            servicePDAUtility2.Proxy = GlobalProxySelection.GetEmptyWebProxy();
                        }
                                       
                        string strResponse = String.Empty;
                        XmlDocument xmlDocument = new XmlDocument();

                        // The next synchronisation asks for what changed since this one started, so
                        // server changes made while the stages are fetched are not skipped.
                        DateTime dtmSynchStart = DateTime.Now;
                            
                        // Any exception from a page request, an XML parse or an import jumps to
                        // the catch below, so the stages that already finished stay imported, but
                        // the Receive date is not moved forward.
                        try
                        {
                            // Synchronise Operatives.
                            MessageLabel.Text = "Synchronising.." + "\n" + "Operatives";
                            MessageLabel.Refresh();

                            DateTime dateSynchDate = dtmSynchRequest;
                            // When the Operative table exists, operatives are always requested
                            // from the baseline date, no matter what the stored date is.
                            if (bolOperativeTableExists)
                            {
                                dateSynchDate = Convert.ToDateTime("02-Jan-2000", CultureInfo.InvariantCulture);
                            }

                            Guid OperativeMidId = Guid.Empty;
                            shtCount = 0;
                            while ((OperativeMidId != Guid.Empty || shtCount==0))
                            {
                                shtCount = (short)(shtCount + (short)1);
                                strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.Operative);
                                xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(strResponse);
                                OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.Operative.ToString(), MessageLabel);
                            }

                            // The organisation id is read again after the operative import,
                            // because that import may have added or changed this operative's row.
                            SqlCeDataReader rdrOrganisationId = objLocalDatabase.ExecuteSQLReader("SELECT OrganisationId FROM Operative WHERE RowId ='" + Session.OperativeId.ToString() + "'");
                            if (rdrOrganisationId.Read())
                            {
                                Session.OrganisationId = (Guid)rdrOrganisationId["OrganisationId"];
                            }
                            rdrOrganisationId.Close();

                            bool bolOrganisationNotExist = false;
                            // A missing organisation id, or a count of zero in the Organisation
                            // table, marks the organisation as absent locally.
                            if (Session.OrganisationId != null)
                            {
                                SqlCeDataReader rdrOrg = objLocalDatabase.ExecuteSQLReader("SELECT COUNT(RowId) FROM Organisation WHERE RowId = '" + Session.OrganisationId + "'");
                                if (rdrOrg.Read())
                                {
                                    if ((int)rdrOrg[0] == 0)
                                    {
                                        bolOrganisationNotExist = true;
                                    }
                                }
                                rdrOrg.Close();
                            }
                            else
                            {
                                bolOrganisationNotExist = true;
                            }

                            // Synchronise Reference Data.
                            MessageLabel.Text = "Synchronising.." + "\n" + "ReferenceData";
                            MessageLabel.Refresh();

                            // Reference data goes back to the stored date, so the baseline date
                            // used for operatives above does not carry over to it.
                            dateSynchDate = dtmSynchRequest;

                            OperativeMidId = Guid.Empty;
                            shtCount = 0;
                            while ((OperativeMidId != Guid.Empty || shtCount == 0))
                            {
                                shtCount = (short)(shtCount + (short)1);
                                MessageLabel.Text = "Synchronising.." + "\n" + "ReferenceData " + shtCount.ToString("00");
                                MessageLabel.Refresh();

                                strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.ReferenceData);
                                xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(strResponse);
                                
                                OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.ReferenceData.ToString(), MessageLabel);
                            }

                            // Synchronise Organisations.
                            MessageLabel.Text = "Synchronising.." + "\n" + "Organisations";
                            MessageLabel.Refresh();

                            // Resetting dtmSynchRequest here does more than refetch organisations
                            // in full: every later stage, from sites through tasks, also reads
                            // this variable and is therefore refetched from the baseline date.
                            if (bolOrganisationNotExist)
                            {
                                dtmSynchRequest = Convert.ToDateTime("02-Jan-2000", CultureInfo.InvariantCulture);
                            }

                            dateSynchDate = dtmSynchRequest;
                            OperativeMidId = Guid.Empty;
                            shtCount = 0;
                            while ((OperativeMidId != Guid.Empty || shtCount==0))
                            {
                                shtCount = (short)(shtCount + (short)1);
                                MessageLabel.Text = "Synchronising.." + "\n" + "Organisations " + shtCount.ToString("00");
                                MessageLabel.Refresh();

                                strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.Organisation);
                                xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(strResponse);
                                OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.Organisation.ToString(), MessageLabel);
                            }

                            // Synchronise Sites.
                            MessageLabel.Text = "Synchronising.." + "\n" + "Sites";
                            MessageLabel.Refresh();

                            // Sites, properties and locations follow organisations in this order,
                            // and each stage uses the same request date and the same paging loop.
                            dateSynchDate = dtmSynchRequest;
                            OperativeMidId = Guid.Empty;
                            shtCount = 0;
                            while ((OperativeMidId != Guid.Empty || shtCount==0))
                            {
                                shtCount = (short)(shtCount + (short)1);
                                MessageLabel.Text = "Synchronising.." + "\n" + "Sites " + shtCount.ToString("00");
                                MessageLabel.Refresh();

                                strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.Site);
                                xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(strResponse);
                                OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.Site.ToString(), MessageLabel);
                            }

                            // Synchronise Properties.
                            MessageLabel.Text = "Synchronising.." + "\n" + "Properties";
                            MessageLabel.Refresh();

                            dateSynchDate = dtmSynchRequest;
                            OperativeMidId = Guid.Empty;
                            shtCount = 0;
                            while ((OperativeMidId != Guid.Empty || shtCount==0))
                            {
                                shtCount = (short)(shtCount + (short)1);
                                MessageLabel.Text = "Synchronising.." + "\n" + "Properties " + shtCount.ToString("00");
                                MessageLabel.Refresh();

                                strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.Property);
                                xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(strResponse);
                                OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.Property.ToString(), MessageLabel);
                            }

                            // Synchronise Locations.
                            MessageLabel.Text = "Synchronising.." + "\n" + "Locations";
                            MessageLabel.Refresh();

                            dateSynchDate = dtmSynchRequest;
                            OperativeMidId = Guid.Empty;
                            shtCount = 0;
                            while ((OperativeMidId != Guid.Empty || shtCount==0))
                            {
                                shtCount = (short)(shtCount + (short)1);
                                MessageLabel.Text = "Synchronising.." + "\n" + "Locations " + shtCount.ToString("00");
                                MessageLabel.Refresh();

                                strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.Location);
                                xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(strResponse);
                                OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.Location.ToString(), MessageLabel);
                            }

                            // Synchronise Location Group and Location Group Membership.
                            dateSynchDate = dtmSynchRequest;
                            // Groups are fetched before their memberships, with two separate paged
                            // loops that use the same request date.
                            OperativeMidId = Guid.Empty;
                            shtCount = 0;
                            while ((OperativeMidId != Guid.Empty || shtCount==0))
                            {
                                shtCount = (short)(shtCount + (short)1);
                                MessageLabel.Text = "Synchronising.." + "\n" + "Groups " + shtCount.ToString("00");
                                MessageLabel.Refresh();

                                strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.LocationGroup);
                                xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(strResponse);
                                OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.LocationGroup.ToString(), MessageLabel);
                            }

                            dateSynchDate = dtmSynchRequest;
                            OperativeMidId = Guid.Empty;
                            shtCount = 0;
                            while ((OperativeMidId != Guid.Empty || shtCount==0))
                            {
                                shtCount = (short)(shtCount + (short)1);
                                MessageLabel.Text = "Synchronising.." + "\n" + "Membership " + shtCount.ToString("00");
                                MessageLabel.Refresh();

                                strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.LocationGroupMembership);
                                xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(strResponse);
                                OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.LocationGroupMembership.ToString(), MessageLabel);
                            }

                            // Synchronise Assets.
                            MessageLabel.Text = "Synchronising.." + "\n" + "Assets";
                            MessageLabel.Refresh();

                            // Assets, task templates and template parameters follow, in that
                            // order, each with its own paged loop.
                            dateSynchDate = dtmSynchRequest;
                            OperativeMidId = Guid.Empty;
                            shtCount = 0;
                            while ((OperativeMidId != Guid.Empty || shtCount==0))
                            {
                                shtCount = (short)(shtCount + (short)1);
                                MessageLabel.Text = "Synchronising.." + "\n" + "Assets " + shtCount.ToString("00");
                                MessageLabel.Refresh();

                                strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.Asset);
                                xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(strResponse);
                                OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.Asset.ToString(), MessageLabel);
                            }

                            // Synchronise Task Templates.
                            MessageLabel.Text = "Synchronising.." + "\n" + "TasksTemplates";
                            MessageLabel.Refresh();

                            dateSynchDate = dtmSynchRequest;
                            OperativeMidId = Guid.Empty;
                            shtCount = 0;
                            while ((OperativeMidId != Guid.Empty || shtCount==0))
                            {
                                shtCount = (short)(shtCount + (short)1);
                                MessageLabel.Text = "Synchronising.." + "\n" + "Templates " + shtCount.ToString("00");
                                MessageLabel.Refresh();

                                strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.TaskTemplate);
                                xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(strResponse);
                                OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.TaskTemplate.ToString(), MessageLabel);
                            }
                                    
                            // Synchronise Task Template Parameters.
                            dateSynchDate = dtmSynchRequest;
                            OperativeMidId = Guid.Empty;
                            shtCount = 0;
                            while ((OperativeMidId != Guid.Empty || shtCount==0))
                            {
                                shtCount = (short)(shtCount + (short)1);
                                MessageLabel.Text = "Synchronising.." + "\n" + "Parameters " + shtCount.ToString("00");
                                MessageLabel.Refresh();

                                strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.TaskTemplateParameter);
                                xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(strResponse);
                                OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.TaskTemplateParameter.ToString(), MessageLabel);
                            }
                                    
                            // Tasks are pulled during login only when TasksOnRequest is false;
                            // otherwise no tasks are imported in this step.
                            if (Session.TasksOnRequest == false)
                            {
                                // Synchronise Task.
                                MessageLabel.Text = "Synchronising.." + "\n" + "Tasks";
                                MessageLabel.Refresh();

                                dateSynchDate = dtmSynchRequest;
                                OperativeMidId = Guid.Empty;
                                shtCount = 0;
                                while ((OperativeMidId != Guid.Empty || shtCount == 0))
                                {
                                    shtCount = (short)(shtCount + (short)1);
                                    MessageLabel.Text = "Synchronising.." + "\n" + "Tasks " + shtCount.ToString("00");
                                    MessageLabel.Refresh();

                                    strResponse = servicePDAUtility2.GetSynchronisationPackage(Session.OperativeId.Value, dateSynchDate, OperativeMidId, (short)EnumSynch.Task);
                                    xmlDocument = new XmlDocument();
                                    xmlDocument.LoadXml(strResponse);
                                    // Only the Task import decides paging; the same page is then
                                    // imported a second time as task parameters, and that return
                                    // value is ignored.
                                    OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.Task.ToString(), MessageLabel);
                                    Services.ImportData(xmlDocument, EnumSynch.TaskParameter.ToString(), MessageLabel);
                                }
                            }
                            
                            // Remove any completed or closed tasks - ie only leave pending and outstanding tasks
                            MessageLabel.Text = "Synchronising.." + "\n" + "Cleaning up";
                            MessageLabel.Refresh();
                            // Parameters are deleted first, because their subquery selects task
                            // ids from rows in Task that the next statement removes.
                            objLocalDatabase.ExecuteSQLQuery("DELETE FROM [TaskParameter] WHERE [TaskId] IN (SELECT [RowId] FROM [Task] WHERE [Status] NOT IN ('Pending','Outstanding'))");
                            objLocalDatabase.ExecuteSQLQuery("DELETE FROM [Task] WHERE [Status] NOT IN ('Pending','Outstanding')");
                           
                            MessageLabel.Text = "Synchronising.." + "\n" + "Done";
                            MessageLabel.Refresh();
                            
                            // Only one Receive row is kept: the old one is deleted before the new
                            // date is inserted.
                            objLocalDatabase.ExecuteSQLQuery("DELETE FROM Synchronisation WHERE Type = 'Receive'");
                            dtmSynchRequest = DateTime.Now;
                            // The stored date is the time taken before the first stage, so the
                            // next incremental request overlaps this run rather than leaving a
                            // gap.
                            objLocalDatabase.ExecuteSQLQuery("INSERT Synchronisation (LastSynchronisationDate, Type) VALUES ('" + dtmSynchStart.ToString("dd-MMM-yyyy HH:mm:ss") + "','Receive')");
                            // The history row records the finish time, which is taken again just
                            // before the insert, for both SynchronisationDate and CreatedOn.
                            objLocalDatabase.ExecuteSQLQuery("INSERT SynchronisationHistory (SynchronisationDate,CreatedBy,CreatedOn,Outcome) VALUES ('" + dtmSynchRequest.ToString("dd-MMM-yyyy HH:mm:ss") + "','" + Session.OperativeId +"','" + dtmSynchRequest.ToString("dd-MMM-yyyy HH:mm:ss") + "','Success')");
                            
                        }
                        catch (Exception ex)
                        {
                            // A failed run is logged with the current time and the outcome Failed;
                            // the Receive row is left as it was, so the next run asks for the same
                            // changes again.
                            dtmSynchRequest = DateTime.Now;
                            objLocalDatabase.ExecuteSQLQuery("INSERT SynchronisationHistory (SynchronisationDate,CreatedBy,CreatedOn,Outcome) VALUES ('" + dtmSynchRequest.ToString("dd-MMM-yyyy HH:mm:ss") + "','" + Session.OperativeId + "','" + dtmSynchRequest.ToString("dd-MMM-yyyy HH:mm:ss") + "','Failed')");
                            MessageBox.Show(ex.Message, "Synchronisation failed");
                            Cursor.Current = Cursors.Default;
                            // Returning here leaves DialogResult unset, so the form stays open
                            // even though the credentials were accepted.
                            return;
                        }
                    }
                }
                Cursor.Current = Cursors.Default;
                // OK is set only when the local database connected; if it failed to open, the
                // handler ends with no message beyond the last status text, and the form stays
                // open.
                if (bolConnectedToLocalDatabase)
                {
                    this.DialogResult = DialogResult.OK;
                }    
            }
            catch (Exception ex)
            {
                // This outer catch takes errors from stages outside the inner blocks, such as the
                // local queries and the early operative refresh, and the form stays open.
                MessageBox.Show(ex.Message, "An error occured");
            }
           
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Removing the Receive row makes the next networked login read no stored date, so it falls
        /// back to the baseline date and fetches everything again.
        /// </summary>
        private void MenuItemResetReceiveSynch_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Are you sure you want to reset the synchonisation flag?", "Confirm Resynchronisation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    LocalDatabase objLocalDatabase = new LocalDatabase();
                    objLocalDatabase.ExecuteSQLQuery("DELETE FROM Synchronisation WHERE Type = 'Receive'");

                    MessageBox.Show("Receive flags has been reset", "Reset Synchronisation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show("Receive flags not reset", "Reset Synchronisation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // The exception is shown and then rethrown, so it continues past this event
                // handler.
                throw;
            }
        }

        /// <summary>
        /// Two confirmations are needed before anything is deleted; answering No to either one does
        /// nothing and shows no message.
        /// </summary>
        private void MenuItemResetTaskData_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Are you sure you want to reset the task data?", "Confirm Reset 1", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (MessageBox.Show("This will erase all task data on the PDA. Are you sure you wish to proceed?", "Confirm Reset 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        LocalDatabase objLocalDatabase = new LocalDatabase();
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM Task");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM TaskParameter");
                        // Every Synchronisation row is removed, not only the Receive one, so the
                        // next login synchronises in full.
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM Synchronisation");


                        MessageBox.Show("All task data has been reset", "Confirm Reset", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }
        
        /// <summary>
        /// After this, the Operative table is empty, so a login without a network fails until a
        /// networked login brings operatives back; the next networked login then runs a full
        /// synchronisation.
        /// </summary>
        private void MenuItemResetAllData_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Are you sure you want to reset all data?", "Confirm Reset 1", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (MessageBox.Show("This will erase all data on the PDA. Are you sure you wish to proceed?", "Confirm Reset 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        LocalDatabase objLocalDatabase = new LocalDatabase();
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM ReferenceData");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM Organisation");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM Site");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM Property");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM Location");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM LocationGroup");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM LocationGroupMembership");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM Asset");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM Operative");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM TaskTemplate");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM TaskTemplateParameter");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM Task");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM TaskParameter");
                        objLocalDatabase.ExecuteSQLQuery("DELETE FROM Synchronisation");


                        MessageBox.Show("All data has been reset", "Confirm Reset", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Same show-then-rethrow handling as the other reset items.
                throw;
            }
        }

        /// <summary>
        /// Writes a repaired copy of the database to the repair path, keeping rows that can be
        /// recovered, then swaps that copy in and keeps the old file as the backup.
        /// </summary>
        private void MenuItemRepairDatabase_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                MessageLabel.Text = "Repairing Database";
                MessageLabel.Refresh();

                SqlCeEngine objSQLCeEngine = new SqlCeEngine();
                objSQLCeEngine.LocalConnectionString = "Data Source = " + Session.LocalDatabasePath + "; Password = DB_PASSWORD_PLACEHOLDER";
                // Repair leaves the current file untouched, so a failure here changes nothing on
                // disk and goes straight to the catch.
                objSQLCeEngine.Repair("Data Source = " + Session.LocalDatabasePathRepair + "; Password = DB_PASSWORD_PLACEHOLDER", RepairOption.RecoverCorruptedRows);
                // The open connection is closed before the file is moved, so the next
                // ConnectToDatabase opens the new file.
                if (Session.Database != null)
                {
                    new LocalDatabase().CloseDatabase();
                }
                // The old backup is deleted first, because File.Move throws when the destination
                // file already exists.
                System.IO.File.Delete(Session.LocalDatabasePathBackup);
                // The current file becomes the new backup, then the repaired copy takes its path,
                // so the backup always holds the file from before this run.
                System.IO.File.Move(Session.LocalDatabasePath, Session.LocalDatabasePathBackup);
                System.IO.File.Move(Session.LocalDatabasePathRepair, Session.LocalDatabasePath);
                MessageBox.Show("Database repaired", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                // Unlike the reset items, errors here are shown but not rethrown, and the finally
                // block still restores the label and cursor.
                MessageBox.Show(ex.Message);

            }
            finally
            {
                // The status label is cleared and the cursor restored on both success and failure.
                MessageLabel.Text = "";
                MessageLabel.Refresh();
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Follows the same steps as the repair item, but writes a compacted copy instead of a
        /// repaired one before swapping the files.
        /// </summary>
        private void MenuItemCompactDatabase_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                MessageLabel.Text = "Compacting Database";
                MessageLabel.Refresh();

                SqlCeEngine objSQLCeEngine = new SqlCeEngine();
                objSQLCeEngine.LocalConnectionString =  "Data Source = " + Session.LocalDatabasePath + "; Password = DB_PASSWORD_PLACEHOLDER";
                // Compact writes the new file to the repair path, which the moves below then put
                // in place of the current database.
                objSQLCeEngine.Compact("Data Source = " + Session.LocalDatabasePathRepair + "; Password = DB_PASSWORD_PLACEHOLDER");
                // The open connection is closed before the file is moved, so the next
                // ConnectToDatabase opens the new file.
                if (Session.Database != null)
                {
                    new LocalDatabase().CloseDatabase();
                }
                // The same delete-then-move order as in the repair item keeps the earlier file as
                // the backup.
                System.IO.File.Delete(Session.LocalDatabasePathBackup);
                System.IO.File.Move(Session.LocalDatabasePath, Session.LocalDatabasePathBackup);
                System.IO.File.Move(Session.LocalDatabasePathRepair, Session.LocalDatabasePath);
                MessageBox.Show("Database compacted", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown; if a file move fails partway, the files are
                // left in whatever state the last successful move produced.
                MessageBox.Show(ex.Message);

            }
            finally
            {
                MessageLabel.Text = "";
                MessageLabel.Refresh();
                Cursor.Current = Cursors.Default;
            }
            
        }

    }
}
