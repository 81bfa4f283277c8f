/*
 * Runs the application's main window: start-up checks, session handling and page navigation. Main
 * checks its arguments and the application folder. The constructor starts any configured USB, RFID
 * or smart card readers, fills the shared Cache through PopulateCache, starts the refresh thread
 * and restores the saved window placement. Initialize rebuilds menus, banner and the navigation
 * tree on each security context change. ChangeNode maps a selected tree node to the menu XML and
 * loads its panel by reflection into index 0 of PanelList. Device logins reach DoLoginLogout on
 * the UI thread through BeginInvoke and finish at a PIN keypad.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.ClientCaller;
using Velreto.Client.Common;
using Velreto.Client.Census;
using Velreto.Client.RFID;
using Velreto.Client.USB;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Main
{
    /// <summary>
    /// Summary description for FormStart.
    /// </summary>
    public class FormStart : System.Windows.Forms.Form, Velreto.Client.Common.iFormStart
    {
        #region Class-level Declarations

        private Velreto.Server.Client objClient = new Velreto.Server.Client();
        /// <summary>
        /// Panel instances keyed by "module***class", filled by ChangeNode and emptied only by
        /// Initialize. A page visited twice in one session therefore gets the same object back with
        /// whatever state it held.
        /// </summary>
        private System.Collections.Hashtable htPanel = new System.Collections.Hashtable();
        /// <summary>
        /// Runs Cache.RefreshProc for the life of the process. It is started at the end of the
        /// cache setup in the constructor, and OnApplicationExit aborts it, then waits up to 20
        /// seconds for it to end.
        /// </summary>
        private Thread CacheRefreshThread;
        private Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
        private DataSet dsFacility = new DataSet();
        /// <summary>
        /// Starts at 120 and is overwritten from the ActivityTimeout setting in the constructor
        /// before being handed to sContext.TimeoutMinutes. A missing setting ends as 0, not 120.
        /// </summary>
        private int ActivityTimeout = 120;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.Label lblAdmitDate;
        /// <summary> Indicator flagging if the application is closing or unloading. </summary>
        private bool mblnIsAppUnloading;
        private Telerik.WinControls.UI.RadLabel lblName;
        private System.Windows.Forms.Label lblAge;
        private System.Windows.Forms.TextBox txtSearch;
        /// <summary>
        /// Search text captured by txtSearch_Leave and read by btnGo_Click. mtmrSearchReset empties
        /// it one second after the box loses focus, so a stale search is never replayed.
        /// </summary>
        private string mstrSearchText = string.Empty;
        /// <summary>
        /// While true, the next collapse of the tree shows the "redisplay" balloon. ShowTreeTip
        /// clears it after one showing, and Initialize sets it again for each new session.
        /// </summary>
        private bool mblnFirstTip = true;
        private string mstrWorkstationSuffix = string.Empty;
        public System.Windows.Forms.MenuItem mnuLogout;
        private System.Windows.Forms.Label lblAdmitDateValue;
        private System.Windows.Forms.Label lblDOBValue;
        private System.Windows.Forms.HelpProvider hlp1;
        private System.Windows.Forms.Label lblEpisodes;
        private System.Windows.Forms.MenuItem mnuFileChangePw;
        private System.Windows.Forms.MenuItem mnuHelpEssentials;
        private Velreto.Client.Common.PanelNotification pnlSearch;
        private Velreto.Client.Common.VelretoButton btnNote;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private Velreto.Client.Common.VelretoButton btnActive;
        /// <summary>
        /// Static because Main sets it before any FormStart exists. It is true only when the first
        /// command-line argument equals the fixed pass value that Main compares against.
        /// </summary>
        private static bool mblnSkipSplash = false;
        /// <summary>
        /// These four access flags are set in Initialize from CheckAccess results, so they hold the
        /// previous session's answers until the next login. ShowAllergyList reads the first two,
        /// and OnClientContextSet reads the status and location flags to decide whether to mask
        /// those values.
        /// </summary>
        private bool mblnCanShowAllergy = false;
        private bool mblnCanShowPayor = false;
        private bool mblnCanShowStatus = false;
        private bool mblnCanShowLocation = false;
        private System.Windows.Forms.MenuItem mnuDashboards;
        private Velreto.Client.Common.VelretoButton btnPrograms;
        private System.Windows.Forms.MenuItem mnuHelpEMR;
        private Velreto.Client.Common.VelretoButton btnLogout;
        /// <summary>
        /// Exists only while the login screen is shown. ShowFormLogin(true) creates a fresh one,
        /// ShowFormLogin(false) removes it and sets this back to null, and pnlLogin_LoginClick uses
        /// it to put focus back on an empty field.
        /// </summary>
        private PanelLogin pnlLogin;
        private System.Windows.Forms.Timer mtmrSearchReset;
        #endregion

        #region Authentication Declarations

        /// <summary>
        /// Non-null only while GetUserPIN has the PIN keypad open. Device removal handlers close
        /// it, and the RFID and tag-presence code treat a non-null value as "prompt in progress".
        /// </summary>
        private Velreto.Client.Common.FormKeypad mfrmKeypad;
        /// <summary>
        /// Enabled hardware mechanisms; bit 0x2 is cleared and restored as the RFID reader
        /// disconnects and reconnects.
        /// </summary>
        private int mintAuthenticationMechanismBits = 0;
        /// <summary>
        /// Each of the three device objects stays null unless its bit was set in the
        /// AuthenticationMechanisms setting. KillHardwareAuthentication sets it back to null, and
        /// every handler that uses one checks for null or is reached only through that device's
        /// events.
        /// </summary>
        private UsbKeyNotifier mobjUsbNotifier;
        private RFIDReader mobjRfReader;
        private SmartCardClass mobjSmartCardReader;

        /// <summary> Delegate for invoking authentication asynchronously </summary>
        private delegate void HardwareAuthenticationDelegate();
        /// <summary> Delegate for invoking authentication asynchronously </summary>
        private HardwareAuthenticationDelegate HardwareAuthenticateEvent = null;

        /// <summary> Fixed timer frequency for detecting the presence of an RFID tag. </summary>
        const int TAG_SCAN_INTERVAL = 10000;
        /// <summary> Timer that reveals the presence of an RFID tag no longer being scanned. </summary>
        private System.Threading.Timer mobjTagDetectTimer;

        #endregion

        /// <summary>
        /// The order of steps here matters. Readers are created first, and PopulateCache must run
        /// before Initialize and before sContext and cContext are subscribed to, because it is what
        /// assigns those two fields. URL is passed through to Cache.URL, and Main passes an empty
        /// string when no second argument was given.
        /// </summary>
        public FormStart( string URL )
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Switches the banner labels to GDI text drawing (TextRenderer) instead of GDI+. It
            // must follow InitializeComponent, which is where these labels are created.
            lblFacilityName.UseCompatibleTextRendering = false;
            lblLoggedInUser.UseCompatibleTextRendering = false;
            lblName.UseCompatibleTextRendering = false;
            lblAdmitDateValue.UseCompatibleTextRendering = false;
            lblAdmitDate.UseCompatibleTextRendering = false;
            lblOriginalAdmitValue.UseCompatibleTextRendering = false;
            lblOriginalAdmit.UseCompatibleTextRendering = false;
            lblAgeValue.UseCompatibleTextRendering = false;
            lblGenderValue.UseCompatibleTextRendering = false;
            lblDOBValue.UseCompatibleTextRendering = false;
            lblDOB.UseCompatibleTextRendering = false;
            lblStatus.UseCompatibleTextRendering = false;
            lblGender.UseCompatibleTextRendering = false;
            lblAge.UseCompatibleTextRendering = false;
            lblAllergies.UseCompatibleTextRendering = false;
            lblEpisodes.UseCompatibleTextRendering = false;

            // Created before any device is started, because every device path ends in
            // HardwareLoginLogout, which hands this delegate to BeginInvoke.
            HardwareAuthenticateEvent = new HardwareAuthenticationDelegate(AuthenticateAsync);
            // With KeyPreview on, FormStart_KeyPress sees every key typed anywhere in the window
            // before the focused control does, so activity is recorded and the cache-viewer
            // shortcut works from any page.
            KeyPreview = true;

            // An empty setting leaves the bits at 0. Then no reader is created, the three device
            // fields stay null, and pnlLogin_LoginClick never tries hardware login.
            string strAuthMech = AppConfiguration.ReadConfigurationValue("AuthenticationMechanisms");
            if (strAuthMech.Length > 0)
            {
                // Bit flags: 0x1 USB key, 0x2 RFID reader, 0x4 smart card. For example, 5 enables
                // USB and smart card. Convert.ToInt16 throws on a non-numeric value or one above
                // 32767.
                mintAuthenticationMechanismBits = Convert.ToInt16(strAuthMech);
                if ((mintAuthenticationMechanismBits & 0x1) == 0x1)
                {
                    // Watches for a USB device whose instance path starts with this fixed prefix.
                    // ListenInsert arms it for insertion, and DoLoginLogout later switches between
                    // insertion and removal listening as sessions start and end.
                    mobjUsbNotifier = new UsbKeyNotifier("USB\\VID_04B9&PID_8000\\");
                    mobjUsbNotifier.ListenInsert();
                }
                if ((mintAuthenticationMechanismBits & 0x2) == 0x2)
                {
                    // The reader object is created here, but its TagScanned and SocketClosed
                    // handlers are attached only after PopulateCache, further down.
                    mobjRfReader = new RFIDReader();
                    // This handler is attached before PopulateCache assigns sContext, which is why
                    // it returns while sContext is null. The connection runs on a pool thread so
                    // the constructor does not wait for the reader.
                    mobjRfReader.ReaderMessageReceived += new RFIDReader.RFIDEventHandler(mobjRfReader_ReaderMessageReceived);
                    ThreadPool.QueueUserWorkItem(new WaitCallback(ConnectTagReaderAsync));
                }
                if ((mintAuthenticationMechanismBits & 0x4) == 0x4)
                {
                    // The reader name comes from the SmartcardReaderName setting. Polling starts
                    // now, but Inserted and Removed are attached only after PopulateCache, because
                    // both handlers read sContext.
                    string strSmartcardName = AppConfiguration.ReadConfigurationValue("SmartcardReaderName");
                    mobjSmartCardReader = new SmartCardClass(strSmartcardName);
                    mobjSmartCardReader.StartPolling();
                }
            }

            //Populate Cache By Calling SetOffSet
            PopulateCache(URL);

            //Create a new thread to handle refresh cache
            CacheRefreshThread = new Thread(new ThreadStart(Cache.RefreshProc));
            // BelowNormal lets the UI thread win whenever both threads want the CPU, so background
            // cache refreshes do not make the window stall.
            CacheRefreshThread.Priority = ThreadPriority.BelowNormal;
            // Started only after PopulateCache has registered and loaded every entry, so the
            // refresh loop begins with the full set of cache entries.
            CacheRefreshThread.Start();

            // Layout stays suspended through Initialize and the window placement below. It is
            // resumed once at the end, so the form lays itself out a single time with its final
            // size.
            this.SuspendLayout();
            this.Initialize();

            string strLastSize = AppConfiguration.ReadConfigurationValue("LastWindowSize");
            if (strLastSize.Length > 0)
            {
                // Stored as "width,height", for example "1024,768", and written at close.
                this.Width = Convert.ToInt32(strLastSize.Split(",".ToCharArray())[0]);
                // A stored value without a comma makes index 1 throw IndexOutOfRangeException, and
                // a non-numeric part makes Convert throw FormatException. Either one leaves the
                // constructor.
                this.Height = Convert.ToInt32(strLastSize.Split(",".ToCharArray())[1]);
            }

            string strLastLocation = AppConfiguration.ReadConfigurationValue("LastWindowLocation");
            if (strLastLocation.Length > 0)
            {
                // Parsed the same way as the size, as "left,top", for example "100,80". Both parts
                // must be integers.
                int left = Convert.ToInt32(strLastLocation.Split(",".ToCharArray())[0]);
                int top = Convert.ToInt32(strLastLocation.Split(",".ToCharArray())[1]);
                // A position saved on a screen that is no longer present falls back to centering.
                if (IsOnScreen(left, top))
                {
                    this.Left = left;
                    this.Top = top;
                }
                else
                {
                    CenterToScreen();
                }
            }
            else
            {
                CenterToScreen();
            }

            String strLastWindowState = AppConfiguration.ReadConfigurationValue("LastWindowState");
            if (strLastWindowState.Length > 0) 
            {
                // The stored text must be a FormWindowState name such as "Maximized". Any other
                // text makes Enum.Parse throw ArgumentException.
                this.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), strLastWindowState);
                // A window saved minimized opens Normal so it does not start out of sight.
                if (this.WindowState == FormWindowState.Minimized) 
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }
            // Balances the SuspendLayout above. Initialize leaves layout suspended again if it
            // resumed it in between.
            this.ResumeLayout(false);
            this.PerformLayout();

            // Subscribed only after PopulateCache, because sContext and cContext are assigned
            // there.
            Application.ApplicationExit += new EventHandler(OnApplicationExit);
            // Every login, logout or facility change raised by the security context comes back
            // here and rebuilds the window through OnSecurityContextChange.
            sContext.OnSecurityContextChange += new EventHandler(OnSecurityContextChange);
            // Each resident or episode change refreshes the banner and reloads the current page
            // through OnClientContextSet.
            cContext.OnClientContextChange += new StringValueEventHandler(OnClientContextSet);

            ActivityTimeout = 120;
            try
            {
                // A missing key makes AppSettings return null, and Convert.ToInt32(null) gives 0
                // without throwing. Only a non-numeric value throws and keeps 120.
                ActivityTimeout = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ActivityTimeout"]);
            }
            catch { }
            // The timeout is given to the security context in minutes, for example 120. What the
            // context does with 0 is left to SecurityContext.
            sContext.TimeoutMinutes = ActivityTimeout;

            if (mobjUsbNotifier != null)
            {
                // Attached after PopulateCache, because both USB handlers read sContext.LoggedIn.
                mobjUsbNotifier.Inserted += new UsbLoginKeyEventHandler(mobjUsbNotifier_Inserted);
                mobjUsbNotifier.Removed += new EventHandler(mobjUsbNotifier_Removed);
            }

            if (mobjRfReader != null)
            {
                // TagScanned shares the ReaderMessageReceived handler, which sorts messages by
                // EventSource. SocketClosed queues a reconnect on a pool thread.
                mobjRfReader.TagScanned += new RFIDReader.RFIDEventHandler(mobjRfReader_ReaderMessageReceived);
                mobjRfReader.SocketClosed += new EventHandler(mobjRfReader_SocketClosed);
            }

            if (mobjSmartCardReader != null)
            {
                mobjSmartCardReader.Inserted += new EventHandler(mobjSmartCardReader_Inserted);
                mobjSmartCardReader.Removed += new EventHandler(mobjSmartCardReader_Removed);
            }

            mtmrSearchReset = new System.Windows.Forms.Timer();
            // Typed search text is kept for one second after the box loses focus. Clicking Go
            // takes focus first and Leave resets the box to "Search", so btnGo_Click reads
            // mstrSearchText instead. After the tick, a later Go starts an empty search.
            mtmrSearchReset.Interval = 1000;
            // One tick is enough: mtmrSearchReset_Tick stops the timer and empties the saved text.
            mtmrSearchReset.Tick += new EventHandler(mtmrSearchReset_Tick);
        }

        /// <summary>
        /// Closing the keypad makes its ShowDialog in GetUserPIN return without OK, which clears
        /// the hardware user and tag IDs and so cancels a login that is half done.
        /// </summary>
        private void mobjSmartCardReader_Removed(object sender, EventArgs e)
        {
            if (mfrmKeypad != null)
                mfrmKeypad.Close();

            if (!sContext.LoggedIn)
                return;

            // Only a session opened with a hardware user ID ends on removal; a password session
            // stays.
            if (sContext.AuthenticationCurrentHardwareUserID > 0)
                HardwareLoginLogout();
        }

        /// <summary>
        /// A card inserted during a session is ignored, so a second card cannot replace the
        /// logged-in user.
        /// </summary>
        private void mobjSmartCardReader_Inserted(object sender, EventArgs e)
        {
            if (sContext.LoggedIn)
                return;

            // A card with user ID 0 is uninitialized and cannot log in.
            if (mobjSmartCardReader.UserID == 0)
            {
                MessageBox.Show("This smart card is uninitialized. Please use the Login button, or see a system administrator to gain access to the application.");
                return;
            }

            // Bit 0x4 matches neither branch in DoLoginLogout, so a smart card session neither
            // switches USB listening nor starts the tag timer. It ends only through
            // mobjSmartCardReader_Removed.
            sContext.AuthenticationCurrentHardwareUserID = mobjSmartCardReader.UserID;
            sContext.CardSerialNumber = mobjSmartCardReader.CardSerialNumber;
            sContext.AuthenticationCurrentMechanismBit = 0x4;

            HardwareLoginLogout();
        }

        /// <summary>
        /// Runs after the constructor has applied any saved size, so the height set there is
        /// reduced by 20 pixels. MinimumSize (1008 x 767) still bounds the result.
        /// </summary>
        private void FormStart_Load(object sender, EventArgs e)
        {
            this.Height = this.Height - 20;
        }

        /// <summary>
        /// The resident banner and the episode selector always show and hide together.
        /// </summary>
        public void DisplayRIBInfo(bool pVisible)
        {
            pnlRIBInfo.Visible = pVisible;
            cmbEpisodes.Visible = pVisible;
        }

        /// <summary>
        /// When no one is logged in, pVisible is applied as given. When someone is, each control
        /// stays visible only if CheckAccess returns exactly ViewOnly for it; any other value hides
        /// it.
        /// </summary>
        public void DisplaySearchArea(bool pVisible)
        {
            pnlSearch.Visible = pVisible;
            btnActive.Visible = pVisible;
            if(sContext != null && sContext.LoggedIn == true)
            {
                pnlSearch.Visible = pnlSearch.Visible && sContext.CheckAccess("Main", "Search Button", 0, false) == (int)SecurityContext.Access.ViewOnly;
                btnActive.Visible = btnActive.Visible && sContext.CheckAccess("Main", "Active Search Button", 0, false) == (int)SecurityContext.Access.ViewOnly;
            }
        }

        public void SetResidentStatus(string strStatus, string strLocation)
        {
            // The bold tags are markup for the ctlHTMLLabel that shows this text.
            const string statusFormat = "<B>{0}</B>{1}";
            lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            // Resets the name label to the banner's normal blue (1, 86, 149), the same color the
            // designer gives it.
            lblName.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            lblStatusLocation.ForeColor = SystemColors.ControlText;

            // Colors are reset first so a discharged resident's red does not carry over. Matching
            // ignores case. "closed" drops the location, and "discharged" words it as the last
            // location.
            switch (strStatus.ToLower())
            {
                case "discharged":
                    strLocation = ", last located in <B>" + strLocation + "</B>";
                    lblStatusLocation.ForeColor = System.Drawing.Color.Red;
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    lblName.ForeColor = System.Drawing.Color.Red;
                    break;
                case "closed":
                    strLocation = string.Empty;
                    break;
                default:
                    strLocation = ", located in <B>" + strLocation + "</B>";
                    break;
            }

            // "Active" with "North / 12 / A" gives "<B>Active</B>, located in <B>North / 12 /
            // A</B>".
            lblStatusLocation.Text = string.Format(statusFormat, strStatus,  strLocation);
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main( string[] parms )
        {
            // Called before any form exists, so every window, including the message boxes below,
            // draws with visual styles.
            Application.EnableVisualStyles();

            string strURL = "";
            // Startup state: 1 means no valid first argument, 2 means an unexpected DLL was found,
            // and 0 means the form may start.
            int intError = 1;

            if (parms.GetLength(0) >= 1) 
            {
                // A first argument equal to this fixed value passes directly. Any other first
                // argument must be the ID of a running process, whose main window is asked to
                // close. If that fails, or there are no arguments, the patch message is shown and
                // the form never starts.
                mblnSkipSplash = (parms[0]=="nnnnnn2424");
                if (mblnSkipSplash) 
                {
                    intError = 0;
                }
                else 
                {
                    try 
                    {
                        // A non-numeric argument or an ID with no running process throws, is
                        // caught, and leaves intError at 1, so the patch message is shown.
                        Process pr = Process.GetProcessById(Convert.ToInt32(parms[0]));
                        // CloseMainWindow only posts a close request to that process and does not
                        // wait for it to exit.
                        pr.CloseMainWindow();
                        intError = 0;
                    }
                    catch 
                    {}
                }
            }

            // The URL is taken only when exactly two arguments were given and the first one
            // passed.
            if (parms.GetLength(0) == 2 && (intError == 0)) 
            {
                // For example, the arguments "<first>" and "<url>" give strURL "<url>". With one
                // argument, or three or more, strURL stays empty.
                strURL = parms[1];
            }

            if (intError == 0) 
            {
                try 
                {
                    // The folder scanned is the application base directory, not the current
                    // directory.
                    var objAppDirectory = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);

                    // Each DLL in the application folder must start with "ms" (any case), be
                    // keycode.dll or cbx_enc.dll, or start with "HHActiveX" (case-sensitive). Any
                    // other DLL stops startup with the setup message. An exception during the scan
                    // leaves intError at 0 and the form starts.
                    foreach (var objFile in objAppDirectory.GetFiles("*.dll"))
                    {
                        if (objFile.Name.Substring(0,2).ToLower() != "ms" &&
                            objFile.Name.ToLower() != "keycode.dll" &&
                            objFile.Name.ToLower() != "cbx_enc.dll" &&
                            (objFile.Name.Length < 9 || objFile.Name.StartsWith("HHActiveX") == false))
                            intError = 2;
                    }
                }
                catch 
                { }
            }

            // Exactly one of the three outcomes runs: one of the two messages, or the form.
            if (intError == 1) 
            {
                MessageBox.Show("You must run the Patch Application.");
            }
            else if (intError == 2) 
            {
                MessageBox.Show("Application setup is incorrect. Please contact EVSAREL Support for further information.");
            }
            else 
            {
                try 
                {
                    // Blocks until the main form closes. A WebException thrown from the
                    // constructor, where PopulateCache contacts the server, ends up here. Any
                    // other exception type is not caught here.
                    Application.Run(new FormStart(strURL));
                }
                catch (System.Net.WebException e) 
                {
                    MessageBox.Show("Your network is unavailable. Please contact your network administrator.");
                    MessageBox.Show(e.Message);
                }
            }
        }

        #region Panel Edit/Close code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
	
        #endregion
		
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStart));
            this.nmuFile = new System.Windows.Forms.MenuItem();
            this.mnuFileChangePw = new System.Windows.Forms.MenuItem();
            this.mnuFileChangePIN = new System.Windows.Forms.MenuItem();
            this.mnuFileExit = new System.Windows.Forms.MenuItem();
            this.imglstStandard = new System.Windows.Forms.ImageList(this.components);
            this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
            this.mnuMain = new System.Windows.Forms.MainMenu(this.components);
            this.mnuLogout = new System.Windows.Forms.MenuItem();
            this.mnuView = new System.Windows.Forms.MenuItem();
            this.mnuViewToggleNav = new System.Windows.Forms.MenuItem();
            this.mnuViewDefaultSize = new System.Windows.Forms.MenuItem();
            this.mnuDashboards = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.mnuHelpEssentials = new System.Windows.Forms.MenuItem();
            this.mnuHelpEMR = new System.Windows.Forms.MenuItem();
            this.mnuHelpeLearnings = new System.Windows.Forms.MenuItem();
            this.menuCustomerConnect = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.treeNavigate = new System.Windows.Forms.TreeView();
            this.lblName = new Telerik.WinControls.UI.RadLabel();
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.btnLaunchClinicals = new Velreto.Client.Common.VelretoButton();
            this.btnChgFacility = new Velreto.Client.Common.VelretoButton();
            this.pnlSearch = new Velreto.Client.Common.PanelNotification();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.pnlRIBBorder = new Velreto.Client.Common.PanelNotification();
            this.btnActive = new Velreto.Client.Common.VelretoButton();
            this.pnlRIBInfo = new System.Windows.Forms.Panel();
            this.btnPrograms = new Velreto.Client.Common.VelretoButton();
            this.btnFaceSheet = new Velreto.Client.Common.VelretoButton();
            this.btnNote = new Velreto.Client.Common.VelretoButton();
            this.ctrlResidentFlags1 = new Velreto.Client.Common.CtrlResidentFlags();
            this.lblAdmitDateValue = new System.Windows.Forms.Label();
            this.lblAdmitDate = new System.Windows.Forms.Label();
            this.pnlAllergy = new Velreto.Client.Common.PanelNotification();
            this.txtPayor = new System.Windows.Forms.TextBox();
            this.txtAllergies = new System.Windows.Forms.TextBox();
            this.lblAllergies = new System.Windows.Forms.Label();
            this.lblOriginalAdmitValue = new System.Windows.Forms.Label();
            this.lblOriginalAdmit = new System.Windows.Forms.Label();
            this.lblAgeValue = new System.Windows.Forms.Label();
            this.lblGenderValue = new System.Windows.Forms.Label();
            this.lblEpisodes = new System.Windows.Forms.Label();
            this.lblDOBValue = new System.Windows.Forms.Label();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblGender = new System.Windows.Forms.Label();
            this.lblAge = new System.Windows.Forms.Label();
            this.lblStatusLocation = new Velreto.Client.Common.ctlHTMLLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbEpisodes = new Velreto.Client.Common.CustomComboBox();
            this.btnLogout = new Velreto.Client.Common.VelretoButton();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.lblLoggedInUser = new System.Windows.Forms.Label();
            this.hlp1 = new System.Windows.Forms.HelpProvider();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.slideLeft = new System.Windows.Forms.ToolStripStatusLabel();
            this.slideRight = new System.Windows.Forms.ToolStripStatusLabel();
            this.imgSplitPane = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblProgamsNA = new System.Windows.Forms.Label();
            this.lblResidentRequired = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlTreePadding = new System.Windows.Forms.Panel();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ttPrograms = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            this.pnlNavigation.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlRIBInfo.SuspendLayout();
            this.pnlAllergy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusBar.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlTreePadding.SuspendLayout();
            this.SuspendLayout();
            // 
            // nmuFile
            // 
            this.nmuFile.Index = 0;
            this.nmuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFileChangePw,
            this.mnuFileChangePIN,
            this.mnuFileExit});
            this.nmuFile.Text = "&File";
            // 
            // mnuFileChangePw
            // 
            this.mnuFileChangePw.Index = 0;
            this.mnuFileChangePw.Text = "Change &Password";
            this.mnuFileChangePw.Click += new System.EventHandler(this.mnuFileChangePw_Click);
            // 
            // mnuFileChangePIN
            // 
            this.mnuFileChangePIN.Index = 1;
            this.mnuFileChangePIN.Text = "Change P&IN";
            this.mnuFileChangePIN.Click += new System.EventHandler(this.mnuFileChangePIN_Click);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Index = 2;
            this.mnuFileExit.Text = "E&xit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // imglstStandard
            // 
            this.imglstStandard.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstStandard.ImageStream")));
            this.imglstStandard.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstStandard.Images.SetKeyName(0, "");
            this.imglstStandard.Images.SetKeyName(1, "");
            this.imglstStandard.Images.SetKeyName(2, "");
            this.imglstStandard.Images.SetKeyName(3, "");
            this.imglstStandard.Images.SetKeyName(4, "");
            this.imglstStandard.Images.SetKeyName(5, "");
            this.imglstStandard.Images.SetKeyName(6, "");
            this.imglstStandard.Images.SetKeyName(7, "");
            this.imglstStandard.Images.SetKeyName(8, "");
            this.imglstStandard.Images.SetKeyName(9, "");
            this.imglstStandard.Images.SetKeyName(10, "");
            this.imglstStandard.Images.SetKeyName(11, "");
            this.imglstStandard.Images.SetKeyName(12, "");
            this.imglstStandard.Images.SetKeyName(13, "");
            this.imglstStandard.Images.SetKeyName(14, "");
            this.imglstStandard.Images.SetKeyName(15, "");
            this.imglstStandard.Images.SetKeyName(16, "");
            this.imglstStandard.Images.SetKeyName(17, "");
            this.imglstStandard.Images.SetKeyName(18, "");
            this.imglstStandard.Images.SetKeyName(19, "");
            this.imglstStandard.Images.SetKeyName(20, "");
            this.imglstStandard.Images.SetKeyName(21, "");
            this.imglstStandard.Images.SetKeyName(22, "");
            this.imglstStandard.Images.SetKeyName(23, "");
            this.imglstStandard.Images.SetKeyName(24, "");
            this.imglstStandard.Images.SetKeyName(25, "");
            this.imglstStandard.Images.SetKeyName(26, "");
            this.imglstStandard.Images.SetKeyName(27, "");
            this.imglstStandard.Images.SetKeyName(28, "");
            this.imglstStandard.Images.SetKeyName(29, "");
            this.imglstStandard.Images.SetKeyName(30, "");
            this.imglstStandard.Images.SetKeyName(31, "");
            this.imglstStandard.Images.SetKeyName(32, "");
            this.imglstStandard.Images.SetKeyName(33, "");
            this.imglstStandard.Images.SetKeyName(34, "");
            this.imglstStandard.Images.SetKeyName(35, "");
            this.imglstStandard.Images.SetKeyName(36, "");
            this.imglstStandard.Images.SetKeyName(37, "");
            this.imglstStandard.Images.SetKeyName(38, "");
            this.imglstStandard.Images.SetKeyName(39, "");
            this.imglstStandard.Images.SetKeyName(40, "");
            this.imglstStandard.Images.SetKeyName(41, "");
            this.imglstStandard.Images.SetKeyName(42, "");
            this.imglstStandard.Images.SetKeyName(43, "");
            this.imglstStandard.Images.SetKeyName(44, "");
            this.imglstStandard.Images.SetKeyName(45, "");
            this.imglstStandard.Images.SetKeyName(46, "");
            this.imglstStandard.Images.SetKeyName(47, "");
            this.imglstStandard.Images.SetKeyName(48, "");
            this.imglstStandard.Images.SetKeyName(49, "");
            this.imglstStandard.Images.SetKeyName(50, "");
            this.imglstStandard.Images.SetKeyName(51, "");
            this.imglstStandard.Images.SetKeyName(52, "");
            this.imglstStandard.Images.SetKeyName(53, "");
            this.imglstStandard.Images.SetKeyName(54, "");
            this.imglstStandard.Images.SetKeyName(55, "");
            this.imglstStandard.Images.SetKeyName(56, "");
            this.imglstStandard.Images.SetKeyName(57, "");
            this.imglstStandard.Images.SetKeyName(58, "");
            this.imglstStandard.Images.SetKeyName(59, "");
            this.imglstStandard.Images.SetKeyName(60, "");
            this.imglstStandard.Images.SetKeyName(61, "");
            this.imglstStandard.Images.SetKeyName(62, "");
            this.imglstStandard.Images.SetKeyName(63, "");
            this.imglstStandard.Images.SetKeyName(64, "");
            this.imglstStandard.Images.SetKeyName(65, "");
            this.imglstStandard.Images.SetKeyName(66, "");
            this.imglstStandard.Images.SetKeyName(67, "");
            this.imglstStandard.Images.SetKeyName(68, "");
            this.imglstStandard.Images.SetKeyName(69, "");
            this.imglstStandard.Images.SetKeyName(70, "");
            this.imglstStandard.Images.SetKeyName(71, "");
            this.imglstStandard.Images.SetKeyName(72, "");
            this.imglstStandard.Images.SetKeyName(73, "");
            this.imglstStandard.Images.SetKeyName(74, "");
            this.imglstStandard.Images.SetKeyName(75, "");
            this.imglstStandard.Images.SetKeyName(76, "");
            this.imglstStandard.Images.SetKeyName(77, "");
            this.imglstStandard.Images.SetKeyName(78, "");
            this.imglstStandard.Images.SetKeyName(79, "");
            this.imglstStandard.Images.SetKeyName(80, "");
            this.imglstStandard.Images.SetKeyName(81, "");
            this.imglstStandard.Images.SetKeyName(82, "");
            this.imglstStandard.Images.SetKeyName(83, "");
            this.imglstStandard.Images.SetKeyName(84, "");
            this.imglstStandard.Images.SetKeyName(85, "");
            this.imglstStandard.Images.SetKeyName(86, "");
            this.imglstStandard.Images.SetKeyName(87, "");
            this.imglstStandard.Images.SetKeyName(88, "");
            this.imglstStandard.Images.SetKeyName(89, "");
            this.imglstStandard.Images.SetKeyName(90, "");
            this.imglstStandard.Images.SetKeyName(91, "");
            this.imglstStandard.Images.SetKeyName(92, "");
            this.imglstStandard.Images.SetKeyName(93, "");
            this.imglstStandard.Images.SetKeyName(94, "");
            this.imglstStandard.Images.SetKeyName(95, "");
            this.imglstStandard.Images.SetKeyName(96, "");
            this.imglstStandard.Images.SetKeyName(97, "");
            this.imglstStandard.Images.SetKeyName(98, "");
            this.imglstStandard.Images.SetKeyName(99, "");
            this.imglstStandard.Images.SetKeyName(100, "");
            this.imglstStandard.Images.SetKeyName(101, "");
            this.imglstStandard.Images.SetKeyName(102, "");
            this.imglstStandard.Images.SetKeyName(103, "");
            this.imglstStandard.Images.SetKeyName(104, "");
            this.imglstStandard.Images.SetKeyName(105, "");
            this.imglstStandard.Images.SetKeyName(106, "");
            this.imglstStandard.Images.SetKeyName(107, "");
            this.imglstStandard.Images.SetKeyName(108, "");
            this.imglstStandard.Images.SetKeyName(109, "");
            this.imglstStandard.Images.SetKeyName(110, "facilityrequirement.ico");
            this.imglstStandard.Images.SetKeyName(111, "");
            this.imglstStandard.Images.SetKeyName(112, "TaskManager.ico");
            this.imglstStandard.Images.SetKeyName(113, "ExecutiveReporting.ico");
            this.imglstStandard.Images.SetKeyName(114, "FacilityGroups.ico");
            this.imglstStandard.Images.SetKeyName(115, "crossfacilityreports.ico");
            this.imglstStandard.Images.SetKeyName(116, "CensusExecReport.ico");
            this.imglstStandard.Images.SetKeyName(117, "ChargeCaptureExecReport.ico");
            this.imglstStandard.Images.SetKeyName(118, "BillingExecReport.ico");
            this.imglstStandard.Images.SetKeyName(119, "AccountsRecExecReport.ico");
            this.imglstStandard.Images.SetKeyName(120, "MDSExecReport.ico");
            this.imglstStandard.Images.SetKeyName(121, "reportsets.ico");
            this.imglstStandard.Images.SetKeyName(122, "dashboardcharts.ico");
            this.imglstStandard.Images.SetKeyName(123, "allergy.ico");
            this.imglstStandard.Images.SetKeyName(124, "dashboardlayout.ico");
            this.imglstStandard.Images.SetKeyName(125, "priorcharge.ico");
            this.imglstStandard.Images.SetKeyName(126, "desktop.ico");
            this.imglstStandard.Images.SetKeyName(127, "manager.ico");
            this.imglstStandard.Images.SetKeyName(128, "dashboard.ico");
            this.imglstStandard.Images.SetKeyName(129, "ondemand_form_gn.gif");
            this.imglstStandard.Images.SetKeyName(130, "ico_analysis.gif");
            this.imglstStandard.Images.SetKeyName(131, "ico_reconciliation.gif");
            this.imglstStandard.Images.SetKeyName(132, "ico_mds.gif");
            this.imglstStandard.Images.SetKeyName(133, "ico_mds_entry.gif");
            this.imglstStandard.Images.SetKeyName(134, "ico_mds_schedule.gif");
            this.imglstStandard.Images.SetKeyName(135, "ico_mds_export.gif");
            this.imglstStandard.Images.SetKeyName(136, "ico_mds_reprocess.gif");
            this.imglstStandard.Images.SetKeyName(137, "ico_mds_import.gif");
            this.imglstStandard.Images.SetKeyName(138, "er-analysis.gif");
            this.imglstStandard.Images.SetKeyName(139, "er-reconcilation.gif");
            this.imglstStandard.Images.SetKeyName(140, "MI.bmp");
            this.imglstStandard.Images.SetKeyName(141, "MIedi.bmp");
            this.imglstStandard.Images.SetKeyName(142, "CollectionsDashboard.png");
            this.imglstStandard.Images.SetKeyName(143, "mail_14.gif");
            this.imglstStandard.Images.SetKeyName(144, "Programs.png");
            this.imglstStandard.Images.SetKeyName(145, "WSAuth.png");
            this.imglstStandard.Images.SetKeyName(146, "RCM-icon-3-16x16.png");
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Index = 5;
            this.mnuHelpAbout.Text = "&About";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nmuFile,
            this.mnuLogout,
            this.mnuView,
            this.mnuDashboards,
            this.mnuHelp});
            // 
            // mnuLogout
            // 
            this.mnuLogout.Index = 1;
            this.mnuLogout.Text = "&Logout";
            this.mnuLogout.Click += new System.EventHandler(this.mnuLogout_Click);
            // 
            // mnuView
            // 
            this.mnuView.Index = 2;
            this.mnuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuViewToggleNav,
            this.mnuViewDefaultSize});
            this.mnuView.Text = "&View";
            // 
            // mnuViewToggleNav
            // 
            this.mnuViewToggleNav.Index = 0;
            this.mnuViewToggleNav.Text = "Toggle &Navigation";
            this.mnuViewToggleNav.Click += new System.EventHandler(this.mnuViewToggleNav_Click);
            // 
            // mnuViewDefaultSize
            // 
            this.mnuViewDefaultSize.Index = 1;
            this.mnuViewDefaultSize.Text = "Default Window Si&ze";
            this.mnuViewDefaultSize.Click += new System.EventHandler(this.mnuViewDefaultSize_Click);
            // 
            // mnuDashboards
            // 
            this.mnuDashboards.Index = 3;
            this.mnuDashboards.Text = "&Dashboards";
            this.mnuDashboards.Visible = false;
            // 
            // mnuHelp
            // 
            this.mnuHelp.Index = 4;
            this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuHelpEssentials,
            this.mnuHelpEMR,
            this.mnuHelpeLearnings,
            this.menuCustomerConnect,
            this.menuItem4,
            this.mnuHelpAbout});
            this.mnuHelp.Text = "&Help";
            // 
            // mnuHelpEssentials
            // 
            this.mnuHelpEssentials.Index = 0;
            this.mnuHelpEssentials.Text = "Essentials Help";
            this.mnuHelpEssentials.Click += new System.EventHandler(this.mnuHelpEssentials_Click);
            // 
            // mnuHelpEMR
            // 
            this.mnuHelpEMR.Index = 1;
            this.mnuHelpEMR.Text = "EMR Help";
            this.mnuHelpEMR.Click += new System.EventHandler(this.mnuHelpEMR_Click);
            // 
            // mnuHelpeLearnings
            // 
            this.mnuHelpeLearnings.Index = 2;
            this.mnuHelpeLearnings.Text = "ZenleZa Learning Center";
            this.mnuHelpeLearnings.Click += new System.EventHandler(this.mnuHelpeLearnings_Click);
            // 
            // menuCustomerConnect
            // 
            this.menuCustomerConnect.Index = 3;
            this.menuCustomerConnect.Text = "Customer Connect";
            this.menuCustomerConnect.Click += new System.EventHandler(this.menuCustomerConnect_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 4;
            this.menuItem4.Text = "-";
            // 
            // treeNavigate
            // 
            this.treeNavigate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeNavigate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeNavigate.HideSelection = false;
            this.treeNavigate.ImageIndex = 0;
            this.treeNavigate.ImageList = this.imglstStandard;
            this.treeNavigate.Location = new System.Drawing.Point(0, 5);
            this.treeNavigate.Margin = new System.Windows.Forms.Padding(5);
            this.treeNavigate.Name = "treeNavigate";
            this.treeNavigate.Scrollable = false;
            this.treeNavigate.SelectedImageIndex = 0;
            this.treeNavigate.Size = new System.Drawing.Size(179, 602);
            this.treeNavigate.TabIndex = 0;
            this.treeNavigate.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AccessibleName = "Name";
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblName.Location = new System.Drawing.Point(7, 4);
            this.lblName.Name = "lblName";
            // 
            // 
            // 
            this.lblName.RootElement.ControlBounds = new System.Drawing.Rectangle(7, 4, 100, 18);
            this.lblName.Size = new System.Drawing.Size(49, 22);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "value";
            this.lblName.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.BackColor = System.Drawing.SystemColors.Window;
            this.pnlNavigation.Controls.Add(this.btnLaunchClinicals);
            this.pnlNavigation.Controls.Add(this.btnChgFacility);
            this.pnlNavigation.Controls.Add(this.pnlSearch);
            this.pnlNavigation.Controls.Add(this.pnlRIBBorder);
            this.pnlNavigation.Controls.Add(this.btnActive);
            this.pnlNavigation.Controls.Add(this.pnlRIBInfo);
            this.pnlNavigation.Controls.Add(this.cmbEpisodes);
            this.pnlNavigation.Controls.Add(this.btnLogout);
            this.pnlNavigation.Controls.Add(this.lblFacilityName);
            this.pnlNavigation.Controls.Add(this.lblLoggedInUser);
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavigation.Location = new System.Drawing.Point(0, 0);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(992, 96);
            this.pnlNavigation.TabIndex = 4;
            // 
            // btnLaunchClinicals
            // 
            this.btnLaunchClinicals.AccessibleName = "Launch Clinicals";
            this.btnLaunchClinicals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLaunchClinicals.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLaunchClinicals.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLaunchClinicals.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(66)))), ((int)(((byte)(106)))));
            this.btnLaunchClinicals.Icon = "";
            this.btnLaunchClinicals.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLaunchClinicals.Location = new System.Drawing.Point(754, 1);
            this.btnLaunchClinicals.Name = "btnLaunchClinicals";
            this.btnLaunchClinicals.ReadOnlyDisabled = false;
            this.btnLaunchClinicals.Size = new System.Drawing.Size(125, 22);
            this.btnLaunchClinicals.TabIndex = 34;
            this.btnLaunchClinicals.TabStop = false;
            this.btnLaunchClinicals.Text = "Launch Clinicals";
            this.btnLaunchClinicals.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLaunchClinicals.UseVisualStyleBackColor = true;
            this.btnLaunchClinicals.Click += new System.EventHandler(this.btnLaunchClinicals_Click);
            // 
            // btnChgFacility
            // 
            this.btnChgFacility.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnChgFacility.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChgFacility.Icon = "change_16";
            this.btnChgFacility.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChgFacility.Location = new System.Drawing.Point(3, 0);
            this.btnChgFacility.Name = "btnChgFacility";
            this.btnChgFacility.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnChgFacility.ReadOnlyDisabled = false;
            this.btnChgFacility.Size = new System.Drawing.Size(80, 24);
            this.btnChgFacility.TabIndex = 19;
            this.btnChgFacility.TabStop = false;
            this.btnChgFacility.Text = "Change";
            this.btnChgFacility.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChgFacility.UseVisualStyleBackColor = false;
            this.btnChgFacility.Visible = false;
            this.btnChgFacility.Click += new System.EventHandler(this.btnChgFacility_Click);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSearch.BackColor = System.Drawing.SystemColors.Window;
            this.pnlSearch.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlSearch.BorderColorHighlight = System.Drawing.SystemColors.ActiveCaption;
            this.pnlSearch.BorderWidth = 1;
            this.pnlSearch.Controls.Add(this.txtSearch);
            this.pnlSearch.Controls.Add(this.btnGo);
            this.pnlSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlSearch.Location = new System.Drawing.Point(754, 29);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(146, 35);
            this.pnlSearch.TabIndex = 34;
            // 
            // txtSearch
            // 
            this.txtSearch.AccessibleName = "Search Text";
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(4, 7);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(105, 19);
            this.txtSearch.TabIndex = 13;
            this.txtSearch.TabStop = false;
            this.txtSearch.WordWrap = false;
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            this.txtSearch.Leave += new System.EventHandler(this.txtSearch_Leave);
            // 
            // btnGo
            // 
            this.btnGo.AccessibleName = "Search Button";
            this.btnGo.BackColor = System.Drawing.Color.White;
            this.btnGo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGo.FlatAppearance.BorderSize = 0;
            this.btnGo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnGo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.ForeColor = System.Drawing.Color.White;
            this.btnGo.Icon = "";
            this.btnGo.Image = ((System.Drawing.Image)(resources.GetObject("btnGo.Image")));
            this.btnGo.Location = new System.Drawing.Point(113, 2);
            this.btnGo.Name = "btnGo";
            this.btnGo.ReadOnlyDisabled = false;
            this.btnGo.Size = new System.Drawing.Size(30, 29);
            this.btnGo.TabIndex = 0;
            this.btnGo.TabStop = false;
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // pnlRIBBorder
            // 
            this.pnlRIBBorder.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlRIBBorder.BorderColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlRIBBorder.BorderColorHighlight = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlRIBBorder.BorderWidth = 1;
            this.pnlRIBBorder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRIBBorder.Location = new System.Drawing.Point(0, 95);
            this.pnlRIBBorder.Name = "pnlRIBBorder";
            this.pnlRIBBorder.Size = new System.Drawing.Size(992, 1);
            this.pnlRIBBorder.TabIndex = 34;
            // 
            // btnActive
            // 
            this.btnActive.AccessibleName = "Active Search Button";
            this.btnActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnActive.BackColor = System.Drawing.SystemColors.Window;
            this.btnActive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnActive.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActive.Icon = "search_16";
            this.btnActive.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnActive.Location = new System.Drawing.Point(903, 28);
            this.btnActive.Name = "btnActive";
            this.btnActive.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.btnActive.ReadOnlyDisabled = false;
            this.btnActive.Size = new System.Drawing.Size(78, 37);
            this.btnActive.TabIndex = 32;
            this.btnActive.TabStop = false;
            this.btnActive.Text = "Active";
            this.btnActive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActive.UseVisualStyleBackColor = false;
            this.btnActive.Click += new System.EventHandler(this.btnActive_Click);
            // 
            // pnlRIBInfo
            // 
            this.pnlRIBInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRIBInfo.Controls.Add(this.btnPrograms);
            this.pnlRIBInfo.Controls.Add(this.btnFaceSheet);
            this.pnlRIBInfo.Controls.Add(this.btnNote);
            this.pnlRIBInfo.Controls.Add(this.ctrlResidentFlags1);
            this.pnlRIBInfo.Controls.Add(this.lblAdmitDateValue);
            this.pnlRIBInfo.Controls.Add(this.lblAdmitDate);
            this.pnlRIBInfo.Controls.Add(this.pnlAllergy);
            this.pnlRIBInfo.Controls.Add(this.lblAllergies);
            this.pnlRIBInfo.Controls.Add(this.lblOriginalAdmitValue);
            this.pnlRIBInfo.Controls.Add(this.lblOriginalAdmit);
            this.pnlRIBInfo.Controls.Add(this.lblAgeValue);
            this.pnlRIBInfo.Controls.Add(this.lblGenderValue);
            this.pnlRIBInfo.Controls.Add(this.lblEpisodes);
            this.pnlRIBInfo.Controls.Add(this.lblDOBValue);
            this.pnlRIBInfo.Controls.Add(this.lblDOB);
            this.pnlRIBInfo.Controls.Add(this.lblStatus);
            this.pnlRIBInfo.Controls.Add(this.lblGender);
            this.pnlRIBInfo.Controls.Add(this.lblAge);
            this.pnlRIBInfo.Controls.Add(this.lblName);
            this.pnlRIBInfo.Controls.Add(this.lblStatusLocation);
            this.pnlRIBInfo.Controls.Add(this.pictureBox1);
            this.pnlRIBInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlRIBInfo.Location = new System.Drawing.Point(0, 22);
            this.pnlRIBInfo.Name = "pnlRIBInfo";
            this.pnlRIBInfo.Size = new System.Drawing.Size(754, 74);
            this.pnlRIBInfo.TabIndex = 23;
            // 
            // btnPrograms
            // 
            this.btnPrograms.AccessibleName = "Programs";
            this.btnPrograms.BackColor = System.Drawing.SystemColors.Window;
            this.btnPrograms.Enabled = false;
            this.btnPrograms.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrograms.Icon = "programs_b_24";
            this.btnPrograms.Location = new System.Drawing.Point(94, 41);
            this.btnPrograms.Name = "btnPrograms";
            this.btnPrograms.ReadOnlyDisabled = false;
            this.btnPrograms.Size = new System.Drawing.Size(36, 32);
            this.btnPrograms.TabIndex = 31;
            this.btnPrograms.UseVisualStyleBackColor = false;
            this.btnPrograms.Click += new System.EventHandler(this.btnPrograms_Click);
            // 
            // btnFaceSheet
            // 
            this.btnFaceSheet.AccessibleName = "Dashboard";
            this.btnFaceSheet.BackColor = System.Drawing.SystemColors.Window;
            this.btnFaceSheet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFaceSheet.Icon = "facesheet_24";
            this.btnFaceSheet.Location = new System.Drawing.Point(52, 41);
            this.btnFaceSheet.Name = "btnFaceSheet";
            this.btnFaceSheet.ReadOnlyDisabled = false;
            this.btnFaceSheet.Size = new System.Drawing.Size(36, 32);
            this.btnFaceSheet.TabIndex = 40;
            this.btnFaceSheet.UseVisualStyleBackColor = false;
            this.btnFaceSheet.Click += new System.EventHandler(this.btnFaceSheet_Click);
            // 
            // btnNote
            // 
            this.btnNote.AccessibleName = "Progress Note";
            this.btnNote.BackColor = System.Drawing.SystemColors.Window;
            this.btnNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNote.Icon = "note_yellow_19";
            this.btnNote.Location = new System.Drawing.Point(10, 41);
            this.btnNote.Name = "btnNote";
            this.btnNote.ReadOnlyDisabled = false;
            this.btnNote.Size = new System.Drawing.Size(36, 32);
            this.btnNote.TabIndex = 31;
            this.btnNote.UseVisualStyleBackColor = false;
            this.btnNote.Click += new System.EventHandler(this.btnNote_Click);
            // 
            // ctrlResidentFlags1
            // 
            this.ctrlResidentFlags1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.ctrlResidentFlags1.Location = new System.Drawing.Point(465, 23);
            this.ctrlResidentFlags1.Name = "ctrlResidentFlags1";
            this.ctrlResidentFlags1.Size = new System.Drawing.Size(72, 48);
            this.ctrlResidentFlags1.TabIndex = 41;
            // 
            // lblAdmitDateValue
            // 
            this.lblAdmitDateValue.AccessibleName = "Admit Date";
            this.lblAdmitDateValue.BackColor = System.Drawing.Color.Transparent;
            this.lblAdmitDateValue.Location = new System.Drawing.Point(228, 40);
            this.lblAdmitDateValue.Name = "lblAdmitDateValue";
            this.lblAdmitDateValue.Size = new System.Drawing.Size(80, 14);
            this.lblAdmitDateValue.TabIndex = 25;
            this.lblAdmitDateValue.Text = "value";
            // 
            // lblAdmitDate
            // 
            this.lblAdmitDate.AccessibleName = "Admit Date";
            this.lblAdmitDate.BackColor = System.Drawing.Color.Transparent;
            this.lblAdmitDate.Location = new System.Drawing.Point(148, 40);
            this.lblAdmitDate.Name = "lblAdmitDate";
            this.lblAdmitDate.Size = new System.Drawing.Size(76, 15);
            this.lblAdmitDate.TabIndex = 8;
            this.lblAdmitDate.Text = "Admit Date:";
            // 
            // pnlAllergy
            // 
            this.pnlAllergy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAllergy.BackColor = System.Drawing.SystemColors.Window;
            this.pnlAllergy.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlAllergy.BorderColorHighlight = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlAllergy.BorderWidth = 1;
            this.pnlAllergy.Controls.Add(this.txtPayor);
            this.pnlAllergy.Controls.Add(this.txtAllergies);
            this.pnlAllergy.Location = new System.Drawing.Point(545, 23);
            this.pnlAllergy.Name = "pnlAllergy";
            this.pnlAllergy.Size = new System.Drawing.Size(154, 48);
            this.pnlAllergy.TabIndex = 39;
            // 
            // txtPayor
            // 
            this.txtPayor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPayor.BackColor = System.Drawing.SystemColors.Window;
            this.txtPayor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayor.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPayor.Location = new System.Drawing.Point(2, 2);
            this.txtPayor.Multiline = true;
            this.txtPayor.Name = "txtPayor";
            this.txtPayor.ReadOnly = true;
            this.txtPayor.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPayor.Size = new System.Drawing.Size(151, 45);
            this.txtPayor.TabIndex = 43;
            // 
            // txtAllergies
            // 
            this.txtAllergies.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAllergies.BackColor = System.Drawing.SystemColors.Window;
            this.txtAllergies.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAllergies.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAllergies.Location = new System.Drawing.Point(1, 1);
            this.txtAllergies.Multiline = true;
            this.txtAllergies.Name = "txtAllergies";
            this.txtAllergies.ReadOnly = true;
            this.txtAllergies.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtAllergies.Size = new System.Drawing.Size(151, 45);
            this.txtAllergies.TabIndex = 41;
            // 
            // lblAllergies
            // 
            this.lblAllergies.AccessibleName = "";
            this.lblAllergies.BackColor = System.Drawing.Color.Transparent;
            this.lblAllergies.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllergies.Location = new System.Drawing.Point(545, 6);
            this.lblAllergies.Name = "lblAllergies";
            this.lblAllergies.Size = new System.Drawing.Size(154, 15);
            this.lblAllergies.TabIndex = 38;
            this.lblAllergies.Text = "Allergy Information";
            this.lblAllergies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOriginalAdmitValue
            // 
            this.lblOriginalAdmitValue.AccessibleName = "Readmit Date";
            this.lblOriginalAdmitValue.BackColor = System.Drawing.Color.Transparent;
            this.lblOriginalAdmitValue.Location = new System.Drawing.Point(228, 55);
            this.lblOriginalAdmitValue.Name = "lblOriginalAdmitValue";
            this.lblOriginalAdmitValue.Size = new System.Drawing.Size(80, 15);
            this.lblOriginalAdmitValue.TabIndex = 37;
            this.lblOriginalAdmitValue.Text = "value";
            // 
            // lblOriginalAdmit
            // 
            this.lblOriginalAdmit.AccessibleName = "Readmit Date";
            this.lblOriginalAdmit.BackColor = System.Drawing.Color.Transparent;
            this.lblOriginalAdmit.Location = new System.Drawing.Point(148, 55);
            this.lblOriginalAdmit.Name = "lblOriginalAdmit";
            this.lblOriginalAdmit.Size = new System.Drawing.Size(97, 15);
            this.lblOriginalAdmit.TabIndex = 36;
            this.lblOriginalAdmit.Text = "Original Admit:";
            // 
            // lblAgeValue
            // 
            this.lblAgeValue.AccessibleName = "Age";
            this.lblAgeValue.BackColor = System.Drawing.Color.Transparent;
            this.lblAgeValue.Location = new System.Drawing.Point(374, 40);
            this.lblAgeValue.Name = "lblAgeValue";
            this.lblAgeValue.Size = new System.Drawing.Size(79, 15);
            this.lblAgeValue.TabIndex = 35;
            this.lblAgeValue.Text = "value";
            // 
            // lblGenderValue
            // 
            this.lblGenderValue.AccessibleName = "Gender";
            this.lblGenderValue.BackColor = System.Drawing.Color.Transparent;
            this.lblGenderValue.Location = new System.Drawing.Point(374, 25);
            this.lblGenderValue.Name = "lblGenderValue";
            this.lblGenderValue.Size = new System.Drawing.Size(79, 15);
            this.lblGenderValue.TabIndex = 34;
            this.lblGenderValue.Text = "value";
            // 
            // lblEpisodes
            // 
            this.lblEpisodes.AccessibleName = "Episode ID";
            this.lblEpisodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEpisodes.AutoSize = true;
            this.lblEpisodes.Location = new System.Drawing.Point(703, 51);
            this.lblEpisodes.Name = "lblEpisodes";
            this.lblEpisodes.Size = new System.Drawing.Size(48, 13);
            this.lblEpisodes.TabIndex = 30;
            this.lblEpisodes.Text = "Episode:";
            this.lblEpisodes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDOBValue
            // 
            this.lblDOBValue.AccessibleName = "Date of Birth";
            this.lblDOBValue.BackColor = System.Drawing.Color.Transparent;
            this.lblDOBValue.Location = new System.Drawing.Point(374, 55);
            this.lblDOBValue.Name = "lblDOBValue";
            this.lblDOBValue.Size = new System.Drawing.Size(79, 16);
            this.lblDOBValue.TabIndex = 27;
            this.lblDOBValue.Text = "value";
            // 
            // lblDOB
            // 
            this.lblDOB.AccessibleName = "Date of Birth";
            this.lblDOB.BackColor = System.Drawing.Color.Transparent;
            this.lblDOB.Location = new System.Drawing.Point(324, 55);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(48, 14);
            this.lblDOB.TabIndex = 21;
            this.lblDOB.Text = "DOB:";
            // 
            // lblStatus
            // 
            this.lblStatus.AccessibleName = "Status";
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Location = new System.Drawing.Point(7, 24);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(42, 15);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Text = "Status:";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGender
            // 
            this.lblGender.AccessibleName = "Gender";
            this.lblGender.BackColor = System.Drawing.Color.Transparent;
            this.lblGender.Location = new System.Drawing.Point(324, 25);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(48, 15);
            this.lblGender.TabIndex = 10;
            this.lblGender.Text = "Gender:";
            // 
            // lblAge
            // 
            this.lblAge.AccessibleName = "Age";
            this.lblAge.BackColor = System.Drawing.Color.Transparent;
            this.lblAge.Location = new System.Drawing.Point(324, 40);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(48, 16);
            this.lblAge.TabIndex = 12;
            this.lblAge.Text = "Age:";
            // 
            // lblStatusLocation
            // 
            this.lblStatusLocation.LineSpacing = 0F;
            this.lblStatusLocation.Location = new System.Drawing.Point(47, 25);
            this.lblStatusLocation.Name = "lblStatusLocation";
            this.lblStatusLocation.Size = new System.Drawing.Size(271, 15);
            this.lblStatusLocation.TabIndex = 42;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.TabIndex = 43;
            this.pictureBox1.TabStop = false;
            // 
            // cmbEpisodes
            // 
            this.cmbEpisodes.AccessibleName = "Episodes";
            this.cmbEpisodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEpisodes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEpisodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEpisodes.Location = new System.Drawing.Point(754, 69);
            this.cmbEpisodes.Name = "cmbEpisodes";
            this.cmbEpisodes.Size = new System.Drawing.Size(227, 21);
            this.cmbEpisodes.TabIndex = 29;
            this.cmbEpisodes.SelectionChangeCommitted += new System.EventHandler(this.cmbEpisodes_SelectedIndexChanged);
            // 
            // btnLogout
            // 
            this.btnLogout.AccessibleName = "Login Button";
            this.btnLogout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogout.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLogout.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogout.ForeColor = System.Drawing.Color.Crimson;
            this.btnLogout.Icon = "";
            this.btnLogout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLogout.Location = new System.Drawing.Point(882, 1);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.ReadOnlyDisabled = false;
            this.btnLogout.Size = new System.Drawing.Size(100, 22);
            this.btnLogout.TabIndex = 33;
            this.btnLogout.TabStop = false;
            this.btnLogout.Text = "Logout";
            this.btnLogout.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLogout.UseVisualStyleBackColor = true;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AccessibleName = "Facility Name";
            this.lblFacilityName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFacilityName.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblFacilityName.Location = new System.Drawing.Point(86, 3);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(453, 17);
            this.lblFacilityName.TabIndex = 17;
            this.lblFacilityName.Text = "value";
            // 
            // lblLoggedInUser
            // 
            this.lblLoggedInUser.AccessibleName = "Username";
            this.lblLoggedInUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoggedInUser.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggedInUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(83)))), ((int)(((byte)(28)))));
            this.lblLoggedInUser.Location = new System.Drawing.Point(542, 3);
            this.lblLoggedInUser.Name = "lblLoggedInUser";
            this.lblLoggedInUser.Size = new System.Drawing.Size(205, 17);
            this.lblLoggedInUser.TabIndex = 20;
            this.lblLoggedInUser.Text = "value";
            this.lblLoggedInUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // hlp1
            // 
            this.hlp1.HelpNamespace = "6nhelp.chm";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "Workstation Authorization Request Pending";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Zenleza Authorization";
            // 
            // statusBar
            // 
            this.statusBar.AutoSize = false;
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slideLeft,
            this.slideRight,
            this.imgSplitPane});
            this.statusBar.Location = new System.Drawing.Point(0, 703);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(992, 25);
            this.statusBar.TabIndex = 5;
            this.statusBar.Text = "statusStrip1";
            // 
            // slideLeft
            // 
            this.slideLeft.Image = ((System.Drawing.Image)(resources.GetObject("slideLeft.Image")));
            this.slideLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.slideLeft.Name = "slideLeft";
            this.slideLeft.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.slideLeft.Size = new System.Drawing.Size(20, 20);
            this.slideLeft.Click += new System.EventHandler(this.slideLeft_Click);
            // 
            // slideRight
            // 
            this.slideRight.Image = ((System.Drawing.Image)(resources.GetObject("slideRight.Image")));
            this.slideRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.slideRight.Name = "slideRight";
            this.slideRight.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.slideRight.Size = new System.Drawing.Size(20, 20);
            this.slideRight.Visible = false;
            this.slideRight.Click += new System.EventHandler(this.slideRight_Click);
            // 
            // imgSplitPane
            // 
            this.imgSplitPane.Image = ((System.Drawing.Image)(resources.GetObject("imgSplitPane.Image")));
            this.imgSplitPane.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.imgSplitPane.Name = "imgSplitPane";
            this.imgSplitPane.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.imgSplitPane.Size = new System.Drawing.Size(28, 20);
            this.imgSplitPane.Click += new System.EventHandler(this.imgSplitPane_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lblProgamsNA);
            this.pnlContent.Controls.Add(this.lblResidentRequired);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(809, 607);
            this.pnlContent.TabIndex = 0;
            // 
            // lblProgamsNA
            // 
            this.lblProgamsNA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgamsNA.Font = new System.Drawing.Font("Verdana", 12F);
            this.lblProgamsNA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblProgamsNA.Location = new System.Drawing.Point(54, 120);
            this.lblProgamsNA.Name = "lblProgamsNA";
            this.lblProgamsNA.Size = new System.Drawing.Size(702, 62);
            this.lblProgamsNA.TabIndex = 1;
            this.lblProgamsNA.Text = resources.GetString("lblProgamsNA.Text");
            this.lblProgamsNA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblProgamsNA.Visible = false;
            // 
            // lblResidentRequired
            // 
            this.lblResidentRequired.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResidentRequired.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResidentRequired.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblResidentRequired.Location = new System.Drawing.Point(3, 131);
            this.lblResidentRequired.Name = "lblResidentRequired";
            this.lblResidentRequired.Size = new System.Drawing.Size(802, 18);
            this.lblResidentRequired.TabIndex = 0;
            this.lblResidentRequired.Text = "Please select a resident to view this content.";
            this.lblResidentRequired.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblResidentRequired.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 96);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlTreePadding);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel2.Controls.Add(this.pnlContent);
            this.splitContainer1.Size = new System.Drawing.Size(992, 607);
            this.splitContainer1.SplitterDistance = 179;
            this.splitContainer1.TabIndex = 8;
            this.splitContainer1.TabStop = false;
            // 
            // pnlTreePadding
            // 
            this.pnlTreePadding.BackColor = System.Drawing.SystemColors.Window;
            this.pnlTreePadding.Controls.Add(this.treeNavigate);
            this.pnlTreePadding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTreePadding.Location = new System.Drawing.Point(0, 0);
            this.pnlTreePadding.Name = "pnlTreePadding";
            this.pnlTreePadding.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pnlTreePadding.Size = new System.Drawing.Size(179, 607);
            this.pnlTreePadding.TabIndex = 1;
            // 
            // FormStart
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(992, 728);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.pnlNavigation);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(1008, 767);
            this.Name = "FormStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ZenleZa Financials";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormStart_Unload);
            this.Load += new System.EventHandler(this.FormStart_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormStart_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            this.pnlNavigation.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlRIBInfo.ResumeLayout(false);
            this.pnlRIBInfo.PerformLayout();
            this.pnlAllergy.ResumeLayout(false);
            this.pnlAllergy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlTreePadding.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Called when the form is initialized by the constructor.
        /// </summary>
        private void PopulateCache( string URL ) 
        {
            // Set Property on Cache class
            Cache.URL = URL;
            // Each entry is registered with AddtoCache before its object is set. RefreshAll loads
            // the support entries before sContext and cContext are read back. Initialize depends
            // on both, so this must run first.
            Cache.SetOffset();
            Cache.SetInstanceName();

            // Hands the cache a reference to this form before any entry is loaded.
            Cache.FormStart = this;

            // Set entry in cache for ClientContext
            Cache.AddtoCache( "ClientContext", "", -1 );
            // Set entry in cache for SecurityContext
            Cache.AddtoCache( "SecurityContext", "", -1 );
            // Set entry in cache for EMRSecurityContext
            Cache.AddtoCache( "EMRSecurityContext", "", -1 );

            // Fresh context objects are stored under the keys registered just above.
            // SetCacheObject on a key comes after AddtoCache for that key, as the order rule
            // requires.
            Cache.SetCacheObject( "SecurityContext", new SecurityContext() );
            Cache.SetCacheObject( "ClientContext", new ClientContext() );
            Cache.SetCacheObject( "EMRSecurityContext", new Velreto.Client.EMRSecurity.EMRSecurityContext() );

            // Set entry in cache for Panel List
            Cache.AddtoCache("PanelList", "", -1);
            // PanelList holds the current page at index 0. ChangeNode, IsUserEditingData, SetMenu
            // and FormStart_Unload all read it from the cache rather than through a field.
            Cache.SetCacheObject("PanelList", new System.Collections.ArrayList());

            // Clear Session Cache for UserGroupStatusSupport
            Cache.AddtoCache("UserGroupStatusSupport", "GetUserGroupStatusSupport", GetCacheRefresh("UserGroupStatusSupport"), "UserGroupStatusSupport");
            // The arguments are the cache key, the server method that loads the set, the refresh
            // interval from GetCacheRefresh, and a fourth name, which in every entry here is the
            // same as the key.
            Cache.AddtoCache("OrgUnitSupport", "GetOrgUnitSupport", GetCacheRefresh("OrgUnitSupport"), "OrgUnitSupport");
            Cache.AddtoCache("ClientSupport", "GetClientSupport", GetCacheRefresh("ClientSupport"), "ClientSupport");
            Cache.AddtoCache("PanelSecuritySupport", "GetPanelSecuritySupport", GetCacheRefresh("PanelSecuritySupport"), "PanelSecuritySupport");
            Cache.AddtoCache("InsuranceSupport", "GetInsuranceSupport", GetCacheRefresh("InsuranceSupport"), "InsuranceSupport");
            Cache.AddtoCache("StatusSupport", "GetStatusSupport", GetCacheRefresh("StatusSupport"), "StatusSupport");
            Cache.AddtoCache("ClinicianSupport", "GetClinicianSupport", GetCacheRefresh("ClinicianSupport"), "ClinicianSupport");
            Cache.AddtoCache("ResidentActivitySupport", "GetResidentActivitySupport", GetCacheRefresh("ResidentActivitySupport"), "ResidentActivitySupport");
            Cache.AddtoCache("AdvanceDirectiveSupport", "GetAdvanceDirectiveSupport", GetCacheRefresh("AdvanceDirectiveSupport"), "AdvanceDirectiveSupport");
            Cache.AddtoCache("ServiceSupport", "GetServiceSupport", GetCacheRefresh("ServiceSupport"), "ServiceSupport");
            Cache.AddtoCache("MDSPRISupport", "GetMDSPRISupport", GetCacheRefresh("MDSPRISupport"), "MDSPRISupport");
            Cache.AddtoCache("MDS3ManualAcuitySupport", "GetMDS3ManualAcuitySupport", GetCacheRefresh("MDS3ManualAcuitySupport"), "MDS3ManualAcuitySupport");
            Cache.AddtoCache("BillingSupport", "GetBillingSupport", GetCacheRefresh("BillingSupport"), "BillingSupport");
            Cache.AddtoCache("FileSupport", "GetFileSupport", GetCacheRefresh("FileSupport"), "FileSupport");
            Cache.AddtoCache("TransportationSupport", "GetTransportationSupport", GetCacheRefresh("TransportationSupport"), "TransportationSupport");
            Cache.AddtoCache("GroupAttendanceSupport", "GetGroupAttendanceSupport", GetCacheRefresh("GroupAttendanceSupport"), "GroupAttendanceSupport");

            // Load data per Cache.AddtoCache command (as specified above)
            Cache.RefreshAll();
            // Read back after RefreshAll, because the constructor subscribes to events on these
            // two objects and Initialize reads both as soon as this method returns.
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
        }

        /// <summary>
        /// For example, the setting CacheRefresh_ClientSupport = "30" gives 30, and "abc" gives
        /// -100.
        /// </summary>
        private int GetCacheRefresh(string CacheName)
        {
            // Returns -100 when the CacheRefresh_ setting is absent, empty or not an integer; a
            // missing key throws on Length and is caught. What -100 means is left to Cache.
            int intRefresh = -100;
            try
            {
                if (System.Configuration.ConfigurationManager.AppSettings["CacheRefresh_" + CacheName].Length > 0)
                {
                    // Read a second time from AppSettings. Convert.ToInt32 throws on non-numeric
                    // text, which the catch turns into -100.
                    intRefresh = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["CacheRefresh_" + CacheName]);
                }
            }
            catch {}
            return intRefresh;
        }


        #region iFormInterface methods
        /// <summary>
        /// Called once from the constructor and again for every security context change. It clears
        /// session state, then takes either the logged-in branch, which builds the tree and loads
        /// the default page, or the logged-out branch, which shows the login panel.
        /// </summary>
        public void Initialize() 
        {
            Velreto.Client.EMRSecurity.EMRSecurityContext EMRSecurityContext = (Velreto.Client.EMRSecurity.EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");
            // Clears the EMR security information before cContext is cleared, so nothing from the
            // previous user is left when the next session starts.
            EMRSecurityContext.FlushSecurityInfo();
            cContext.Clear();
            if (Cache.CheckCacheExists("CPMeeting"))
            {
                DataSet DsCPMeeting = (DataSet)Cache.GetCacheObject("CPMeeting");
                // Row 0 of the CPMeeting table must exist. It is reset to the "NO MEETING"
                // placeholder rather than removed.
                DsCPMeeting.Tables["CPMeeting"].Rows[0]["CPMeetingID"] = 0;
                DsCPMeeting.Tables["CPMeeting"].Rows[0]["MeetingDate"] = System.DBNull.Value;
                DsCPMeeting.Tables["CPMeeting"].Rows[0]["Description"] = "NO MEETING";
                DsCPMeeting.Tables["CPMeeting"].Rows[0]["Location"] = "";
            }


            // EMRForms is emptied in place, keeping its DataSet cached, while the other EMR
            // entries below are removed from the cache entirely.
            if (Cache.CheckCacheExists("EMRForms"))
            {
                ((DataSet) Cache.GetCacheObject("EMRForms")).Tables["EMRForms"].Clear();
            }
            if (Cache.CheckCacheExists("EMRFilter"))
            {
                Cache.RemovefromCache("EMRFilter");
            }
            if(Cache.CheckCacheExists("EMRChart"))
            {
                Cache.RemovefromCache("EMRChart");
            }

            if (Cache.CheckCacheExists("EMRDashboard"))
            {
                Cache.RemovefromCache("EMRDashboard");
            }

            if (Cache.CheckCacheExists("xEMRDashboardAssignments"))
            {
                Cache.RemovefromCache("xEMRDashboardAssignments");
            }

            // Dropping cached panels forces new instances for the next session.
            htPanel.Clear();
            try
            {
                // Closes every other open window, such as dashboards and dialogs. Errors are
                // ignored so the rebuild always continues.
                CloseAllForms();
            }
            catch{}
            // The page that was shown is hidden and dropped from PanelList, so no panel from the
            // old session stays in the content area.
            System.Collections.ArrayList listPanel = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
            if (listPanel.Count > 0) 
            {
                try
                {
                    ((System.Windows.Forms.Control)listPanel[0]).Visible = false;
                    listPanel.RemoveAt(0);
                }
                catch { }
            }

            // Resets the once-per-session tree tip, so it can show again after this login.
            mblnFirstTip = true;
            pnlNavigation.Visible = true;

            // The Logout button and facility Change button exist only for a logged-in user.
            // Initialize hides them for everyone else.
            this.btnLogout.Visible = sContext.LoggedIn;
            this.btnChgFacility.Visible = sContext.LoggedIn;
            this.btnChgFacility.Enabled = sContext.LoggedIn;
            if(sContext.LoggedIn)
            {
                // Password sessions have int.MinValue as hardware user: they get Change Password
                // and the Logout menu. Hardware sessions get Change PIN only.
                mnuFileChangePw.Visible = (sContext.AuthenticationCurrentHardwareUserID == int.MinValue);
                mnuFileChangePIN.Visible = !(sContext.AuthenticationCurrentHardwareUserID == int.MinValue);
            }
            else
            {
                mnuFileChangePw.Visible = false;
                mnuFileChangePIN.Visible = false;
            }
            // Only password sessions get the Logout menu item. Hardware sessions end by removing
            // the key, tag or card.
            mnuLogout.Visible = sContext.LoggedIn && (sContext.AuthenticationCurrentHardwareUserID == int.MinValue);
            mnuViewToggleNav.Enabled = sContext.LoggedIn;
            mnuDashboards.Visible = sContext.LoggedIn;

            if (sContext.IntegratedFacility == 1 && sContext.AccountLinked == 1)
            {
                // The user label is narrowed to leave room for Launch Clinicals and widened when
                // that button is hidden.
                lblLoggedInUser.Size  = new Size(205, 17);
                btnLaunchClinicals.Visible = true;
                // The button shows for integrated, linked accounts, but stays disabled when the
                // user's access to it is Disable.
                btnLaunchClinicals.Enabled = (sContext.CheckAccess("Main", "Launch Clinical Dashboard", 0, false) != (int)SecurityContext.Access.Disable);
            }
            else
            {
                lblLoggedInUser.Size = new Size(335, 17);
                btnLaunchClinicals.Visible = false;
            }

            if (sContext.AccountLinked == 1)
            {
                // The learning-center menu item is offered only to linked accounts.
                mnuHelpeLearnings.Visible = true;
            }
            else
            {
                mnuHelpeLearnings.Visible = false;
            }


            //clear the navigation control (if any exist)
            treeNavigate.SelectedNode = null;
            // Empties the tree built in the designer. For logged-in users, InitTreeNavigation then
            // replaces the TreeView altogether.
            treeNavigate.Nodes.Clear();
            // The tree toggle controls in the status bar appear only while someone is logged in.
            ShowTreeSlider(sContext.LoggedIn);

            //show the content buttons *only* if a person is logged in
            DisplaySearchArea(sContext.LoggedIn);

            //Hide the datasets listing display by default
            //resident banner and resident required messages
            DisplayRIBInfo(false);
            // A new session starts with no "select a resident" note until a page that needs a
            // resident is chosen.
            lblResidentRequired.Visible = false;

            if(sContext.LoggedIn) 
            {
                // Removes the login panel that covered the form while no one was logged in.
                ShowFormLogin(false);

                // Flushes the layout so removing the login panel takes effect, then suspends again
                // so the caller's later ResumeLayout stays balanced.
                this.ResumeLayout(false);
                this.PerformLayout();
                this.SuspendLayout();

                //display user's FULL NAME if available; otherwise, show the username
                String strUserFullName = sContext.UserName;
                // One server call per login. When the user's row is missing, the label keeps the
                // username.
                DataTable dtUser = new Velreto.Server.UserAdmin().GetUserDataById(sContext.UserID, sContext.GenerateKey());
                if (dtUser.Rows.Count > 0)
                {
                    strUserFullName = Convert.ToString(dtUser.Rows[0]["FullNameFirstLast"]);
                }
                lblLoggedInUser.Text = "Welcome, " + strUserFullName;

                //disable the progress note and RIB faceSheet, if record access is REQ
                btnNote.Enabled = (sContext.CheckAccess("Main", "Progress Note", 0, false) != (int)SecurityContext.Access.Disable);
                btnFaceSheet.Enabled = (sContext.CheckAccess("Main", "RIB FaceSheet", 0, false) != (int)SecurityContext.Access.Disable);
                mblnCanShowAllergy = (sContext.CheckAccess("Main", "RIB Allergy List", 0, false) != (int)SecurityContext.Access.Disable);
                mblnCanShowPayor = (sContext.CheckAccess("Main", "RIB Primary Payor", 0, false) != (int)SecurityContext.Access.Disable);


                // Check if CareChart is in Simple mode to show or hide the Facility Dashboard feature
                bool IsCareChartEnabled = (sContext.EnableCareChart == 1);
                // Dashboards are disabled unless CareChart is enabled (EnableCareChart 1).
                // CreateFacilityDashboardMenu may then hide the menu again when no dashboard is
                // allowed.
                mnuDashboards.Enabled = IsCareChartEnabled;
                if (IsCareChartEnabled)
                { 
                    CreateFacilityDashboardMenu(); 
                }

                //show tooltips ONLY if the user has security rights to use the items
                sContext.SetPanelSecurity(this.Controls, "Main");

                // Read by OnClientContextSet, which shows HIDDEN_FIELD_MASK in place of the status
                // or location when the matching flag is false.
                mblnCanShowStatus = (sContext.CheckAccess("Main", "Status", 0, false) != (int)SecurityContext.Access.Disable);
                mblnCanShowLocation = (sContext.CheckAccess("Main", "Location", 0, false) != (int)SecurityContext.Access.Disable);

                btnLogout.Enabled = true;
                // For example, an org unit named "North" shows as "FACILITY: North".
                lblFacilityName.Text = "FACILITY: " + sContext.OrgUnitName;

                //reset the quicksearch text box to "Search"
                ResetQuickSearch();

                // Any panel still listed at this point is hidden and dropped, so the default page
                // below starts from an empty PanelList.
                if (listPanel.Count > 0) 
                {
                    ((System.Windows.Forms.Control)listPanel[0]).Visible = false;
                    listPanel.RemoveAt(0);
                }

                //show the navigation tree
                InitTreeNavigation();

                //set the default  menu
                ShowAllergyList(false);
                // Loads the default page. SetMenu returns false and nothing loads when the user's
                // tree has no "Facility Dashboard" node.
                SetMenu("Facility Dashboard", "");
                // slideRight is visible while the tree is collapsed; the tip shows how to reopen
                // it.
                if (slideRight.Visible)
                {
                    mblnFirstTip = true;
                    ShowTreeTip();
                }
                // Focus goes to the content area and not to the search box, because
                // txtSearch_Enter would clear the Search placeholder.
                this.pnlContent.Focus();
            }
            else 
            {
                lblLoggedInUser.Text = "";
                // Restores search and banner controls that the previous session may have left
                // read-only, hidden or disabled.
                txtSearch.ReadOnly = false;
                txtSearch.TabStop = true;
                // '\0' turns masking off, so the search box shows typed text normally.
                txtSearch.PasswordChar = '\0';
                btnActive.Enabled = true;
                btnGo.Enabled = true;
                cmbEpisodes.Enabled = true;
                cmbEpisodes.DrawMode = DrawMode.Normal;
                // Every banner child, including buttons hidden or disabled by access checks, is
                // reset to visible and enabled for the next user.
                foreach (System.Windows.Forms.Control ctrlButton in pnlRIBInfo.Controls)
                {
                    ctrlButton.Visible = true;
                    ctrlButton.Enabled = true;
                }

                if(listPanel.Count > 0) 
                {
                    ((System.Windows.Forms.Control)listPanel[0]).Visible = false;
                    listPanel.RemoveAt(0);
                }

                // Restores the fixed window title, which ChangeNode replaces with the name of each
                // page shown.
                this.Text = "ZenleZa Financials";
                lblFacilityName.Text = string.Empty;
                lblLoggedInUser.Text = string.Empty;
                // Hides the whole top banner while the login panel is shown.
                this.pnlNavigation.Visible = false;
                ShowFormLogin(true);
            }
        }
        
        #endregion iFormInterface methods

        /// <summary>
        /// The container that holds the navigation tree. Pages can add controls beside the tree
        /// here, and RemoveMDSCompare takes them out again.
        /// </summary>
        public Panel NavigationPanel
        {
            get
            {
                return pnlTreePadding;
            }
			
        }

        #region Tree Navigation Methods

        private void InitTreeNavigation()
        {						
            // Removes every child, including controls added beside the tree. A new TreeView then
            // replaces the old one so no earlier nodes or handlers carry over.
            for (int i = pnlTreePadding.Controls.Count; i > 0; i--)
            {
                // Always removes index 0, once per child counted at the start, which empties the
                // panel no matter how many controls it held.
                pnlTreePadding.Controls.RemoveAt(0);
            }
			
            // The field now points at the new tree, so FindNode, SetMenu and OnClientContextSet
            // all work on it from here on.
            treeNavigate = new TreeView();
            treeNavigate.TabStop = false;
            treeNavigate.HideSelection = false;
            pnlTreePadding.Controls.Add(treeNavigate);
			
            //Set up imagelists
            treeNavigate.ImageList = imglstStandard;
            //Remove Border
            treeNavigate.BorderStyle = BorderStyle.None;
            // Unlike the designer tree, whose Scrollable is false, the rebuilt tree scrolls when
            // the menu is longer than the panel.
            treeNavigate.Scrollable = true;

            treeNavigate.Dock = DockStyle.Fill;

            // These handlers attach to the new tree only. The designer tree was never given them.
            treeNavigate.BeforeSelect += new TreeViewCancelEventHandler(this.treeNavigate_BeforeSelect);
            treeNavigate.AfterSelect += new TreeViewEventHandler(this.treeNavigate_AfterSelect);

            //Load All Data from Security XML
            foreach(XmlNode xnThisNode in sContext.ApplicationMenu.SelectNodes("Menu/MenuItem"))
            {
                // Only MenuItem elements directly under the Menu root become top-level nodes.
                // BuildTree adds deeper levels recursively.
                BuildTree(xnThisNode, treeNavigate.Nodes);
            }

        }

        /// <summary>
        /// MenuItem is a full tree path with backslashes, such as "Census\Programs". Extra is text
        /// passed to the loaded page; an empty string skips that step.
        /// </summary>
        public bool SetMenu(string MenuItem, string Extra)
        {
            TreeNode tn = FindNode(treeNavigate.Nodes, MenuItem);

            if (tn != null)
            {
                // Selecting raises BeforeSelect, which cancels when the user keeps unsaved edits,
                // and AfterSelect, which loads the page.
                treeNavigate.SelectedNode = tn;
                // Blocks the calling UI thread for 200 ms between loading the page and calling
                // AdvanceLink.
                Thread.Sleep(200);
                // Extra goes to the current panel's public AdvanceLink method by reflection. A
                // panel without one throws MissingMethodException.
                if (Extra.Length > 0)
                {
                    // Reads index 0 directly. If the selection was cancelled or no panel loaded,
                    // the list is empty and this throws ArgumentOutOfRangeException.
                    object panel = ((System.Collections.ArrayList) Cache.GetCacheObject("PanelList"))[0];
                    object[] plist = new object[1];
                    plist[0] = Extra;
                    panel.GetType().InvokeMember("AdvanceLink", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, panel, plist);
                }
                // Returns true once the node is found, even if BeforeSelect cancelled the
                // selection.
                return true;
            }

            return false;
        }		
		
        /// <summary>
        /// Returns null when the collection is empty or no node in it has this FullPath.
        /// </summary>
        public TreeNode FindNode( TreeNodeCollection tnc, string FullPath ) 
        {
            TreeNode RetNode = null;

            foreach( TreeNode tn in tnc ) 
            {
                // Depth-first and case-insensitive on FullPath, using the TreeView's backslash
                // separator. The first match wins.
                if (string.Compare( tn.FullPath, FullPath, true ) == 0) 
                {
                    RetNode = tn;
                }
                else 
                {
                    RetNode = FindNode( tn.Nodes, FullPath );
                }

                if (RetNode != null) 
                {
                    break;
                }
            }

            return RetNode;
        }
		
        /// <summary>
        /// A node whose SecurityName check comes back at Disable or above is left out with its
        /// whole subtree, because its children are built only inside this branch.
        /// </summary>
        private void BuildTree(XmlNode MenuNode, TreeNodeCollection StartingNode)
        {			
            //If Unable to pass security, don't add node to tree
            if (sContext.CheckAccess(MenuNode.SelectSingleNode("@SecurityName").Value) < (int)SecurityContext.Access.Disable)
            {
                // Beyond the security filter, which drops a node together with its subtree, "MDS
                // 3.0 Import" is left out when ActiveUnityFacility is 10 or more.
                if (sContext.ActiveUnityFacility >= 10 && MenuNode.SelectSingleNode("@SecurityName").Value.ToString() == "MDS 3.0 Import")
                    return;
                //Get Node Values
                int iconIndex = 0, selectIconIndex = 0;
                // Missing Icon, SelectedIcon or Name attributes fall back to 0, 0 and "XML ERROR".
                // A missing SecurityName makes the check above throw.
                string strName = "XML ERROR";
                // For example, Icon="12" shows image 12 of imglstStandard when the node is not
                // selected, and SelectedIcon is used while it is selected.
                try{ iconIndex = Convert.ToInt32(MenuNode.SelectSingleNode("@Icon").Value); }catch{}
                try{ selectIconIndex = Convert.ToInt32(MenuNode.SelectSingleNode("@SelectedIcon").Value); }catch{}
                try{ strName = MenuNode.SelectSingleNode("@Name").Value; }catch{}
				
                //Create Node
                TreeNode node = new TreeNode(strName, iconIndex, selectIconIndex);
                //Add Children
                foreach (XmlNode xnThisNode in MenuNode.SelectNodes("MenuItem"))
                {
                    // Children are built before the node is attached, so each subtree is complete
                    // when it is added to its parent.
                    BuildTree(xnThisNode, node.Nodes);
                }
                //Add to Tree
                StartingNode.Add(node);
            }
        }


        /// <summary>
        /// NodeName must be a full tree path. Every node that matches it is selected and its page
        /// loaded.
        /// </summary>
        public void ChangeNodeName(string NodeName) 
        {
            SetNodeByName(NodeName, treeNavigate.Nodes);
        }

        /// <summary>
        /// Keeps searching after a match, so duplicate paths are each selected and loaded. Layout
        /// is suspended and resumed at every level of the recursion.
        /// </summary>
        private void SetNodeByName(string NodeName, TreeNodeCollection nl)
        {
            this.SuspendLayout();

            foreach (TreeNode tn in nl) 
            {
                // Unlike FindNode, this match is case-sensitive. ChangeNode is called directly
                // because selecting an already selected node raises no AfterSelect, so the page
                // reloads either way.
                if (tn.FullPath == NodeName) 
                {
                    tn.TreeView.SelectedNode = tn;
                    ChangeNode(tn);
                }
                
                SetNodeByName(NodeName, tn.Nodes);
            }
			
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion Tree Navigation Methods
        #region iFormStart Interface Functions
        #endregion iFormStart Interface Functions
        #region event handlers
        /// <summary>
        /// Wrapped in its own suspend and resume, because this event does not arrive from the
        /// constructor, which already has layout suspended.
        /// </summary>
        private void OnSecurityContextChange(object sender, EventArgs e)
        {
            this.SuspendLayout();
            Initialize();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// Rebuilds the Dashboards submenu from the cached assignment data. It runs on each login
        /// when CareChart is enabled.
        /// </summary>
        private void CreateFacilityDashboardMenu()
        {
            if (mnuDashboards != null)
                mnuDashboards.MenuItems.Clear();
            bool mobjFacilityDashboardVisible = false;
            Velreto.Client.EMRSecurity.EMRSecurityContext mobjEMRSecurityContext = (Velreto.Client.EMRSecurity.EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");

            // Called before the assignment cache is read below.
            Velreto.Client.Dashboard.DashboardHelper.VerifyDashboardCache();

            DataSet dsAssignments = (DataSet)Cache.GetCacheObject("xEMRDashboardAssignments");
            // An empty or missing assignment cache returns here with no items, leaving menu
            // visibility as the caller set it.
            if (dsAssignments == null || dsAssignments.Tables.Count == 0)
                return;
            // Only the first SectionID 5 row with RecordStatus 0 or more is read. Its Definition
            // holds an assignments/assignment list.
            DataRow[] drAssignments = dsAssignments.Tables[0].Select("(SectionID=5) AND (RecordStatus >= 0)");
            if (drAssignments.Length > 0)
            {
                // A Definition that is not well-formed XML makes LoadXml throw, and that exception
                // leaves Initialize.
                System.Xml.XmlDocument objXML = new System.Xml.XmlDocument();
                objXML.LoadXml(drAssignments[0]["Definition"].ToString());
                foreach (System.Xml.XmlNode objNode in objXML.SelectNodes("assignments/assignment"))
                {
                    int intDashboardId = -1;
                    try { intDashboardId = Convert.ToInt32(objNode.SelectSingleNode("@emrdashboardid").Value); }
                    catch { }
                    // An assignment is listed only when its emrdashboardid parses, its functional
                    // security is at or below ViewOnly, and its subsectionid parses.
                    if (intDashboardId != -1 && mobjEMRSecurityContext.CheckFunctionalSecurity("Digital Dashboard", "Dashboard", intDashboardId.ToString(), "", "") <= (int)SecurityContext.Access.ViewOnly)
                    {
                        mobjFacilityDashboardVisible = true;
                        // The name is read without a guard, so every assignment that passes the
                        // check must have @subsectionname.
                        string strDashboardName = objNode.SelectSingleNode("@subsectionname").Value;
                        int intSubsectionId = -1;
                        try { intSubsectionId = Convert.ToInt32(objNode.SelectSingleNode("@subsectionid").Value); }
                        catch { }
                        if (intSubsectionId != -1)
                        {
                            MenuItem objChildItem = new MenuItem(strDashboardName, new EventHandler(mnuDashboards_Click));
                            objChildItem.Name = strDashboardName.ToLower();
                            // mnuDashboards_Click reads this Tag back as the subsection ID of the
                            // dashboard to open.
                            objChildItem.Tag = intSubsectionId;
                            objChildItem.Visible = mobjFacilityDashboardVisible;
                            // Items are keyed by lower-cased name, so names differing only in case
                            // give one item.
                            if (!mnuDashboards.MenuItems.ContainsKey(strDashboardName.ToLower()))
                                mnuDashboards.MenuItems.Add(objChildItem);
                        }
                    }
                }
            }
            // The menu shows only when at least one assignment passed the security check.
            mnuDashboards.Visible = mobjFacilityDashboardVisible;
        }

        /// <summary>
        /// e.Value carries optional text for an EMR chart page. With no resident selected, only the
        /// banner hides and the current page reloads.
        /// </summary>
        private void OnClientContextSet(object sender, StringValueEventArgs e)
        {
            pnlRIBInfo.SuspendLayout();
            // An ID above 0 means a resident is selected. With none, the banner hides and the
            // current page reloads for the empty context.
            DisplayRIBInfo(cContext.ID > 0);
            if (pnlRIBInfo.Visible == false)//Try Clearing Panels
            {
                pnlRIBInfo.ResumeLayout(false);
                pnlRIBInfo.PerformLayout();
                if (treeNavigate.SelectedNode != null)
                    if (cContext.SuppressChangeEvent == false)
                        ChangeNode(treeNavigate.SelectedNode);
            }
            else
            {

                // A missing date is recognised by its text form "Null". Only then is the value
                // left out; otherwise it is cast to DateTime and shown as MM/dd/yyyy.
                if (cContext.EpisodeBegin.ToString() != "Null")
                    lblAdmitDateValue.Text = ((DateTime)cContext.EpisodeBegin).ToString("MM/dd/yyyy");
                else
                    lblAdmitDateValue.Text = string.Empty;

                if (cContext.Readmit.ToString() != "Null")
                    lblOriginalAdmitValue.Text = ((DateTime)cContext.Readmit).ToString("MM/dd/yyyy");
                else
                    lblOriginalAdmitValue.Text = string.Empty;

                if (cContext.DOB.ToString() != "Null")
                    lblDOBValue.Text = ((DateTime)cContext.DOB).ToString("MM/dd/yyyy");
                else
                    lblDOBValue.Text = string.Empty;


                // The reference date defaults to today and is replaced by the episode end date
                // when the episode has ended.
                DateTime dToday = DateTime.Today;

                // Age is measured at episode end when the episode has one, otherwise today.
                if (cContext.EpisodeEnd.ToString() != "Null")
                    dToday = (DateTime)cContext.EpisodeEnd;

                if (cContext.DOB.ToString() != "Null")
                {
                    DateTime dBirth = (DateTime)cContext.DOB;
                    int intAge = dToday.Year - dBirth.Year;
                    // One year is taken off when the birthday has not come yet in the reference
                    // year. For example, a year difference of 84 with the birthday one day later
                    // gives 83.
                    if (dToday.Month < dBirth.Month || (dToday.Month == dBirth.Month && dToday.Day < dBirth.Day))
                    {
                        intAge--;
                    }
                    lblAgeValue.Text = intAge.ToString();
                }
                else
                    lblAgeValue.Text = string.Empty;

                // Gender is shown as the context gives it, without formatting.
                lblGenderValue.Text = cContext.Gender;

                // Starts disabled and visible. The checks below may enable or hide it.
                btnPrograms.Enabled = false;
                btnPrograms.Visible = true;
                // For linked residents in an integrated facility, the button is enabled only with
                // access and at least one active program. The tooltip lists one program per line,
                // so "A, B" becomes two lines. Elsewhere the button stays disabled and access only
                // shows or hides it.
                if (sContext.AccountLinked == 1 && cContext.IsLinked == true && sContext.IntegratedFacility == 1)
                {
                    if (sContext.CheckAccess("Programs", "") != (int)SecurityContext.Access.Disable)
                    {
                        // The tooltip is set whenever access allows, even when the resident has no
                        // active programs and the button stays disabled.
                        ttPrograms.SetToolTip(btnPrograms, cContext.ActivePrograms.ToString().Replace(", ", "\r\n"));

                        if (cContext.ActivePrograms.Length > 0)
                        {
                            btnPrograms.Enabled = true;
                        }
                    }
                    else
                    {
                        btnPrograms.Visible = false;
                    }
                }
                else if (sContext.CheckAccess("Programs", "") != (int)SecurityContext.Access.Disable)
                {
                    btnPrograms.Visible = true;
                }
                else
                {
                    btnPrograms.Visible = false;
                }

                // A resident with no last name gets the "No Information" label and no episode
                // list.
                if (cContext.LastName.Length > 0)
                {
                    if (cContext.IsLinked && sContext.AccountLinked == 1 && sContext.IntegratedFacility == 1 && sContext.CheckAccess("Main", "Launch Clinical Resident") != (int)SecurityContext.Access.Disable)
                    {
                        lblName.Cursor = Cursors.Hand;
                        // For example, with an empty middle name "Last, First " is trimmed to
                        // "Last, First" before the client number is added.
                        lblName.Text = cContext.LastName + ", " + cContext.FirstName + " " + cContext.MiddleName;
                        // Text starting with "<html>" is drawn by the Telerik label as markup. The
                        // underline and hand cursor mark the name as a link handled by
                        // lblTitle_Click.
                        lblName.Text = "<html><u>" + lblName.Text.Trim() + "</u>" + "  (#" + cContext.ClientNumber + ")";
                    }
                    else
                    {
                        lblName.Cursor = Cursors.Default;
                        lblName.Text = cContext.LastName + ", " + cContext.FirstName + " " + cContext.MiddleName;
                        lblName.Text = lblName.Text.Trim() + " (#" + cContext.ClientNumber  + ")";
                    }
                    cmbEpisodes.Visible = true;
                    // ValueMember and DisplayMember are set before DataSource so the new binding
                    // uses them at once. SelectedValue then picks the current episode.
                    cmbEpisodes.ValueMember = "episodeID";
                    cmbEpisodes.DisplayMember = "display";
                    cmbEpisodes.DataSource = cContext.GetEpisodes();
                    cmbEpisodes.SelectedValue = cContext.EpisodeID;
                }
                else
                {
                    lblName.Text = "No Information: Resident #" + cContext.ClientNumber;
                    cmbEpisodes.Visible = false;
                    // Clearing the data source drops the episode list of the previous resident.
                    cmbEpisodes.DataSource = null;
                }

                try
                {
                    // Any error while loading the resident flags is shown as a message, and the
                    // rest of the banner still fills in.
                    ctrlResidentFlags1.Initialize(cContext.ID);
                    // Removing before adding keeps exactly one subscription, since this runs on
                    // every resident change.
                    ctrlResidentFlags1.ShowDetails -= new EventHandler(ctrlResidentFlags1_ShowDetails);
                    ctrlResidentFlags1.ShowDetails += new EventHandler(ctrlResidentFlags1_ShowDetails);
                }
                catch (Exception exResidentFlagException) { MessageBox.Show(exResidentFlagException.Message); }

                // Makes a server call for the allergy list each time the resident changes.
                SetAllergyText();

                // Payor "Alpha", plan "Basic" and 20 days give "Alpha/Basic (Days Remaining: 20)".
                // With no payor only the plan shows, and a negative day count is left off.
                txtPayor.Text = cContext.PayorName + (cContext.PayorName.Length > 0 ? "/" : "") + cContext.PlanName;

                // Zero counts as valid and shows as "(Days Remaining: 0)".
                if(cContext.DaysRemaining >= 0)
                    txtPayor.Text = txtPayor.Text + " (Days Remaining: " + cContext.DaysRemaining.ToString() + ")";

                string strStatus = cContext.Status;
                // Location starts as "Not Available". It is replaced with the unit, room and bed
                // below only when a bed is set.
                string strLocation = "Not Available";

                // Without access, the values are replaced by the mask. Location shows "Unit / Room
                // / Bed" only when a bed is set, otherwise "Not Available".
                if (!mblnCanShowStatus) { strStatus = HIDDEN_FIELD_MASK; }
                if (!mblnCanShowLocation) { strLocation = HIDDEN_FIELD_MASK; }
                else if (cContext.LocationBed.Length > 0) { strLocation = cContext.LocationUnit + " / " + cContext.LocationRoom + " / " + cContext.LocationBed; }

                SetResidentStatus(strStatus, strLocation);

                pnlRIBInfo.ResumeLayout(false);
                pnlRIBInfo.PerformLayout();

                // Drops any controls a page added beside the tree, because they belonged to the
                // previous resident.
                RemoveMDSCompare();

                if (treeNavigate.SelectedNode != null)
                {
                    if (cContext.SuppressChangeEvent == false)
                    {
                        ChangeNode(treeNavigate.SelectedNode);
                        // A non-empty event value is passed on to the reloaded page only when it
                        // is an EMR chart.
                        if (e.Value != string.Empty)
                        {
                            System.Collections.ArrayList listCurrentPanels = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
                            EMR.PanelChart currentPanel = null;
                            // Checked with "is" first, so any other kind of page simply ignores
                            // the value.
                            if (listCurrentPanels[0] is Velreto.Client.EMR.PanelChart)
                            {
                                currentPanel = (Velreto.Client.EMR.PanelChart)listCurrentPanels[0];
                            }
                            if (currentPanel != null)
                            {
                                currentPanel.AdvanceLink(e.Value);
                            }
                        }
                    }
                }


            }
        }

        /// <summary>
        /// The flag view is modal. Only an OK result reloads and repaints the flags control.
        /// </summary>
        private void ctrlResidentFlags1_ShowDetails(object sender, EventArgs e)
        {
            FormResidentFlagView frmResidentFlagView = new FormResidentFlagView();
            frmResidentFlagView.Initialize(cContext.ID);
            frmResidentFlagView.StartPosition = FormStartPosition.CenterParent;
            frmResidentFlagView.ShowDialog();
            if (frmResidentFlagView.DialogResult == DialogResult.OK)
            {
                ctrlResidentFlags1.Initialize(cContext.ID);
                ctrlResidentFlags1.Refresh();
            }
        }

        /// <summary>
        /// Keeps only the TreeView inside the navigation panel and removes every other child
        /// control.
        /// </summary>
        public void RemoveMDSCompare()
        {
            foreach (Control ctrl in this.NavigationPanel.Controls)
            {
                if (!(ctrl is System.Windows.Forms.TreeView))
                    this.NavigationPanel.Controls.Remove(ctrl);
            }
        }

        /// <summary>
        /// Shows an empty box when the server returns no Allergy table. Each row's Description is
        /// added, ordered by its TypeText.
        /// </summary>
        public void SetAllergyText()
        {
            StringBuilder strcAllergy = new StringBuilder();
            DataSet dsAllergy = new Velreto.Client.ClientCaller.GetData().GetAllergy(cContext.ID);
            if (dsAllergy != null && dsAllergy.Tables.Contains("Allergy"))
            {
                // Allergies are sorted by TypeText and joined with ", ". Trim strips commas and
                // spaces from both ends, so "A, B, " becomes "A, B".
                foreach (DataRow drElement in dsAllergy.Tables["Allergy"].Select(string.Empty, "TypeText"))
                {
                    strcAllergy.Append(Convert.ToString(drElement["Description"]) + ", ");
                }
            }

            txtAllergies.Text = strcAllergy.ToString().Trim(", ".ToCharArray());
        }

        /// <summary>
        /// Runs before every tree selection, including those made in code by SetMenu and
        /// SetNodeByName.
        /// </summary>
        private void treeNavigate_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
	        
            // Skipped during shutdown because FormStart_Unload has already asked about unsaved
            // edits.
            if (mblnIsAppUnloading) return;

            if (((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Count > 0) 
            {
                //If being asked to discard changed, cancel the operation based on user's choice
                e.Cancel = IsUserEditingData();
            }
        }


        /// <summary>
        /// Runs only when the selected node actually changes. The page load is wrapped in a layout
        /// suspend so the swap draws once.
        /// </summary>
        private void treeNavigate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.SuspendLayout();
            ChangeNode(e.Node);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ChangeNode(TreeNode n)
        {
            // The resident-required note is hidden first. It shows again below only if the new
            // page needs a resident.
            lblResidentRequired.Visible = false;

            // A logged-out user gets no page, even if a node gets selected.
            if (sContext.LoggedIn == false ) 
            {
                return;
            }

            System.Collections.ArrayList listPanel = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");

            // PanelList holds at most the current page, at index 0. It is hidden and dropped
            // before the next one is added, so the list never grows past one.
            if (listPanel.Count > 0) 
            {
                ((System.Windows.Forms.Control)listPanel[0]).Visible = false;
                listPanel.RemoveAt(0);
            }

            // Assembly.LoadFrom below resolves a relative ModuleName against the current
            // directory. This pins that directory to the application folder so panel assemblies
            // still load after other code has changed it.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            // A page under the EMR branch shows the allergy box; any other page shows the primary
            // payor.
            ShowAllergyList(n.FullPath.StartsWith("EMR\\"));

            XmlNode xn;
            // lasti is where the current path segment starts, and i is the backslash that ends it.
            // i is -1 once no backslash is left.
            int FullLen = n.FullPath.Length;
            int lasti = 0;
            int SubLen = 0;
            int i = 0;
            StringBuilder strFindMenu = new StringBuilder();
            strFindMenu.Append("Menu");
			
            // Turns the tree path into an XPath over the menu XML, one MenuItem step per segment:
            // "Census\Programs" becomes Menu/MenuItem[@Name="Census"]/MenuItem[@Name="Programs"].
            // Menu names must not contain a backslash or a double quote. The element must also
            // exist, or reading its @Name below throws outside any try.
            while (lasti <= FullLen && i > -1) 
            {
                SubLen = FullLen - lasti;
                i = n.FullPath.IndexOf("\\", lasti, SubLen);
                if (i == -1)
                    break;
                strFindMenu.Append("/MenuItem[@Name=\"" + n.FullPath.Substring(lasti, i - lasti) + "\"]");
                lasti = i + 1;
            }
            // The last segment, or the whole path when there is no backslash, always adds the
            // final MenuItem step.
            strFindMenu.Append("/MenuItem[@Name=\"" + n.FullPath.Substring(lasti) + "\"]");
            // SelectSingleNode returns null when no element matches, and the next line then
            // throws.
            xn = sContext.ApplicationMenu.SelectSingleNode(strFindMenu.ToString());

            // The window title becomes the menu item's name, for example "Programs".
            this.Text = xn.SelectSingleNode("@Name").Value;

            string strModuleName = "";
            string strClassName = "";
            string action = "";
            bool boolRequireClient = false; 
            bool boolHideClient = false;
			
            // Missing attributes keep these defaults. RequiresClient and HideClient are read as
            // numbers, so "1" means true and "0" false. A missing or invalid HideClient shows the
            // banner and search.
            try{ strModuleName = xn.SelectSingleNode("@ModuleName").Value; }catch{}
            try{ strClassName = xn.SelectSingleNode("@ClassName").Value; }catch{}
            try{ action = xn.SelectSingleNode("@Action").Value; }catch{}
            // Convert.ToInt16 then ToBoolean, so "1" gives true, "0" gives false, and "2" also
            // gives true.
            try{ boolRequireClient = System.Convert.ToBoolean(System.Convert.ToInt16(xn.SelectSingleNode("@RequiresClient").Value)); }catch{}
            try 
            { 
                boolHideClient = System.Convert.ToBoolean(System.Convert.ToInt16(xn.SelectSingleNode("@HideClient").Value));                
                // When HideClient is true, the banner and the search area are both hidden for this
                // page, whether or not a resident is selected.
                DisplayRIBInfo(!boolHideClient && cContext.ID > 0);
                DisplaySearchArea(!boolHideClient);
            }
            catch 
            { 
                DisplayRIBInfo(cContext.ID > 0);
                DisplaySearchArea(true);
            }
            
            // Shown for every page that needs a resident. Panel loading below hides it again when
            // a resident is selected.
            lblResidentRequired.Visible = boolRequireClient;

            lblProgamsNA.Visible = false;
            // On the Programs page, an explanation replaces the resident-required note when the
            // account lacks program tracking or the resident's episode is not linked.
            if (n.FullPath == "Census\\Programs" & boolRequireClient)
            {
                // A non-linked account, or a linked one without an integrated facility, gets the
                // availability message.
                if (sContext.AccountLinked == 0 || (sContext.AccountLinked == 1 && sContext.IntegratedFacility == 0))
                {
                    lblProgamsNA.Text = "The Program Tracking functionality is only available to ZenleZa platform clients using Care Management as well as Revenue Cycle Management. " +
                                                "Please reach out to your Performance Consultant if you are interested in more information.";
                    lblProgamsNA.Visible = true;
                    lblResidentRequired.Visible = false;
                }
                else if (sContext.AccountLinked == 1 && cContext.IsLinked == false && cContext.ID > 0 && sContext.IntegratedFacility == 1)
                {
                    lblProgamsNA.Text = "The Program Tracking functionality is only available to Residents whose episodes are linked.";
                    lblProgamsNA.Visible = true;
                    lblResidentRequired.Visible = false;
                }
                else
                {
                    lblProgamsNA.Visible = false;
                    lblResidentRequired.Visible = true;
                }
            }

            try 
            {
                // A menu item with no module or no class loads no page, and the content area stays
                // empty apart from its labels.
                if (strModuleName.Length > 0 && strClassName.Length > 0) 
                {
                    // A page that needs a resident loads only when one is selected; otherwise the
                    // resident-required label stays.
                    if (!boolRequireClient || cContext.ID > 0) 
                    {
                        lblResidentRequired.Visible = false;
                        object objT; 
                        // Panel instances are cached under "module***class" and reused on every
                        // later visit, keeping their state. Only Initialize empties this table, so
                        // a new login or facility gets fresh instances.
                        if (htPanel.Contains(strModuleName + "***" + strClassName)) 
                        {
                            objT = htPanel[strModuleName + "***" + strClassName];
                        }
                        else 
                        {
                            // Loads the assembly from its path, or from the cached instance on
                            // later visits, then creates the class by its full name.
                            System.Reflection.Assembly objAssembly = System.Reflection.Assembly.LoadFrom(strModuleName); 
                            objT = (object)objAssembly.CreateInstance(strClassName); 
                            htPanel.Add(strModuleName + "***" + strClassName, objT);
                        }

                        // The panel joins the content area and becomes PanelList index 0 before
                        // its Action runs, so the Action acts on a page already placed.
                        pnlContent.Controls.Add((CustomUserControl) objT);						
                        listPanel.Add((CustomUserControl) objT);
                        ((System.Windows.Forms.Control)(CustomUserControl) objT).Location = new System.Drawing.Point(0,0);
                        ((System.Windows.Forms.Control)(CustomUserControl) objT).Dock = DockStyle.Fill;
						
                        // Action names a public instance method on the panel, called with the
                        // ActionParm values if any are listed, otherwise with no arguments.
                        if (action.Length > 0) 
                        {
                            XmlNodeList xnlActionParms = xn.SelectNodes("ActionParm");
                            if (xnlActionParms.Count > 0 ) 
                            {
                                // One slot for each ActionParm element, filled in document order.
                                object[] parameters = new object[xnlActionParms.Count];

                                int i2 = 0;
                                foreach (XmlNode xnActionParm in xnlActionParms)
                                {
                                    string strType = xnActionParm.SelectSingleNode("@Type").Value.ToString();
                                    // Each ActionParm gives @Type as a name Type.GetType can
                                    // resolve, so types outside mscorlib need an
                                    // assembly-qualified name. @Value is text converted with
                                    // Convert.ChangeType. Parameters are passed in document order,
                                    // which must match the method signature.
                                    parameters[i2] =  System.Convert.ChangeType(xnActionParm.SelectSingleNode("@Value").Value.ToString(), System.Type.GetType(strType));
                                    i2 ++;
                                }
                                objT.GetType().InvokeMember(action, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, objT, parameters);
                            }
                            else 
                            {
                                objT.GetType().InvokeMember(action, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, objT, null);
                            }
                        }
                    }
                }
            }
            catch (Exception){}
            finally
            {
                // Any failure while loading or invoking the panel is swallowed above. This loop
                // then detaches every other CustomUserControl, so only the current panel,
                // listPanel[0], stays in the content area. When nothing was loaded the list is
                // empty and nothing is removed.
                foreach (System.Windows.Forms.Control ctrl in pnlContent.Controls)
                {
                    if (ctrl is CustomUserControl)
                    {
                        if (listPanel.Count > 0 && (object)ctrl != listPanel[0])
                        {
                            pnlContent.Controls.Remove(ctrl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Goes through the same unsaved-edits check as closing the window.
        /// </summary>
        private void mnuFileExit_Click(object sender, System.EventArgs e)
        {
            ExitApplication();
        }

        /// <summary>
        /// Opens the password dialog for the current username. Initialize shows this menu item only
        /// for password sessions.
        /// </summary>
        private void mnuFileChangePw_Click(object sender, System.EventArgs e)
        {
            if(sContext.LoggedIn)
            {
                FormPasswordChange frmPWC = new FormPasswordChange();
                frmPWC.Initialize(string.Empty, sContext.UserName);
                frmPWC.StartPosition = FormStartPosition.CenterParent;
                frmPWC.ShowDialog(this);
            }
        }

        /// <summary>
        /// The PIN dialog works by user ID, not by name, and is offered only to hardware sessions.
        /// </summary>
        private void mnuFileChangePIN_Click(object sender, System.EventArgs e)
        {
            if (sContext.LoggedIn)
            {
                FormPINChange frmPINC = new FormPINChange();
                frmPINC.Initialize(string.Empty, sContext.UserID);
                frmPINC.StartPosition = FormStartPosition.CenterParent;
                frmPINC.ShowDialog(this);
            }
        }

        /// <summary>
        /// Uses the same path as the Logout button, including the unsaved-edits check and the
        /// confirmation.
        /// </summary>
        private void mnuLogout_Click(object sender, System.EventArgs e)
        {
            btnLogout_Click(sender, e);
        }

        /// <summary>
        /// slideRight shows only while the tree is collapsed, so this call opens a collapsed tree
        /// and closes an open one.
        /// </summary>
        private void mnuViewToggleNav_Click(object sender, System.EventArgs e)
        {
            ShowNavTree(slideRight.Visible);
        }


        /// <summary>
        /// Returns the window to its minimum size (1008 x 767) and centers it on the screen.
        /// </summary>
        private void mnuViewDefaultSize_Click(object sender, System.EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            this.Size = this.MinimumSize;
            CenterToScreen();
        }

        /// <summary>
        /// Opens a facility dashboard. A menu item whose title matches a window already open brings
        /// that window forward instead of creating a new one.
        /// </summary>
        private void mnuDashboards_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int intSubsectionId = -1;
            string strTitle = "Digital Dashboard";
            if (sender is MenuItem)
            {
                try
                {
                    // The item's Tag holds the subsection ID. A missing or unparsable Tag returns
                    // without opening anything.
                    intSubsectionId = Convert.ToInt32(((MenuItem)sender).Tag);
                    strTitle = ((MenuItem)sender).Text;
                }
                catch{}
            }
            if (intSubsectionId == -1)
                return;

            // Looks up the open window by its text, which equals the menu item's text.
            System.Windows.Forms.Form frmDigitalDash = GetForm(strTitle);
            if (frmDigitalDash == null)
            {

                Velreto.Client.Dashboard.frmDashboard frmDashboard = new Velreto.Client.Dashboard.frmDashboard();

                // The dashboard window is shown before Initialize, so it appears first and then
                // loads the subsection, facility section and title.
                frmDashboard.Show();
                frmDashboard.Initialize(Velreto.Client.Dashboard.DashboardAssignmentSection.Facility, intSubsectionId, strTitle);
            }
            else
            {
                frmDigitalDash.Show();
                frmDigitalDash.Focus();
            }
        }

        /// <summary>
        /// The help file path is relative, so it resolves against the current directory, which
        /// ChangeNode sets to the application folder.
        /// </summary>
        private void mnuHelpEssentials_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, "Help/6nHelp.chm", HelpNavigator.TableOfContents);
        }

        private void mnuHelpEMR_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "Help/6nEMRHelp.chm", HelpNavigator.TableOfContents);
        }

        /// <summary>
        /// Any error while building or showing the About box is ignored.
        /// </summary>
        private void mnuHelpAbout_Click(object sender, System.EventArgs e)
        {
            try
            {
                FormAbout frmAbout = new FormAbout();
                frmAbout.Initialize();
                frmAbout.WindowState = FormWindowState.Normal;
                frmAbout.StartPosition = FormStartPosition.CenterParent;
                frmAbout.ShowDialog(this);
            }
            catch{}
        }
        #endregion event handlers
        #region business logic
        private void ExitApplication()
        {
            if (!IsUserEditingData())
            {
                // Other windows are closed before this one, so none of them is left open with no
                // main window behind it.
                CloseAllForms();
                this.Close();
                // Close raises FormStart_Unload, which cancels when the user keeps edits. The
                // unloading flag is set only when closing went ahead, so Application.Exit runs
                // only then.
                if (mblnIsAppUnloading) Application.Exit();
            }
        }
        #endregion Business Logic

        #region Session/Cache Mgmt

        /// <summary>
        /// The facility dialog is modal. A facility change made inside it reaches this form through
        /// the security context event.
        /// </summary>
        private void btnChgFacility_Click(object sender, System.EventArgs e)
        {
            FormChooseFacility frmFacility = new FormChooseFacility();
            frmFacility.StartPosition = FormStartPosition.CenterParent;
            frmFacility.ShowDialog(this);

            //clear the flag
            lblProgamsNA.Visible = false;
        }

        #endregion Session/Cache Mgmt

        #region Utility

        #region KeyPress Functions

        private void FormStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Every key pressed in the window counts as user activity for the session timeout.
            sContext.RecordActivity();

            try 
            {
                if (((Control.ModifierKeys & Keys.Control) == Keys.Control) && ((Control.ModifierKeys & Keys.Shift) == Keys.Shift))
                {
                    // Ctrl+Shift+C arrives as control character 3. The cache viewer opens only for
                    // one fixed user name.
                    if (new System.Text.ASCIIEncoding().GetBytes(e.KeyChar.ToString())[0] == 3) // {'Ctrl + Shift + C }
                    {
                        e.Handled = true;
                        // Compared in lower case, so the check ignores the case of the account
                        // name.
                        if (((SecurityContext)Cache.GetCacheObject( "SecurityContext" )).UserName.ToLower() == "6naccess")
                        {
                            FormCache frmCache = new FormCache();
                            frmCache.StartPosition = FormStartPosition.CenterParent;
                            frmCache.ShowDialog(this);
                        }
                    }
                }
            }
            catch{}
        }

        private void btnGo_Click( object sender, System.EventArgs e )
        {
            // Captured before ResetQuickSearch, which puts the Search placeholder back into the
            // box.
            string strText = mstrSearchText;

            //use 'this's IsDirty because this is used for quick searches
            if (IsUserEditingData())
            {
                // The search is abandoned and focus moves to the tree when the user keeps unsaved
                // edits.
                treeNavigate.Focus();
                return;
            }

            ResetQuickSearch();

            // The search runs only when RecordActivity returns true.
            if(sContext.RecordActivity())
            {
                // Any access level below Disable is enough to search.
                if (sContext.CheckAccess("Client Search") < (int)SecurityContext.Access.Disable) 
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The "Search" placeholder counts as empty text.
                    if (strText == "Search")//Ignore Default Value for quick search
                    {
                        strText = string.Empty;
                    }
				
                    // The search form gets the text and cContext. Choosing a resident inside it is
                    // handled by the search form.
                    Velreto.Client.Census.FormClientSearch f = new Velreto.Client.Census.FormClientSearch(strText, cContext);
                    // When the search already resolved an episode from the text, no dialog is
                    // shown.
                    if (f.SelectedEpisodeID <= 0)
                    {
                        Cursor.Current = Cursors.Default;
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog(this);
                    }
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    MessageBox.Show( "You do not have the appropriate user rights to access search functionality.");
                }
                // Focus returns to the content area whether or not the search ran.
                this.pnlContent.Focus();
            }
        }

        /// <summary>
        /// Clears the box on entry, whether it holds the placeholder or earlier text, and switches
        /// to upright dark type for input.
        /// </summary>
        private void txtSearch_Enter(object sender, System.EventArgs e)
        {
	
            this.txtSearch.Text = string.Empty;
            this.txtSearch.Font = new Font("Segoe UI", 12F);
            this.txtSearch.ForeColor = System.Drawing.SystemColors.WindowText;
			
        }

        /// <summary>
        /// Trims the text, for example "  Jo " becomes "Jo", before saving it for btnGo_Click and
        /// starting the one-second clear.
        /// </summary>
        private void txtSearch_Leave(object sender, System.EventArgs e)
        {
            mstrSearchText = this.txtSearch.Text.Trim();
            //reset the default text "Search"
            ResetQuickSearch();
            //reset the search text
            mtmrSearchReset.Start();
        }

        /// <summary>
        /// Stops after a single tick, so the saved text lasts one second from the last Leave.
        /// </summary>
        private void mtmrSearchReset_Tick(object sender,EventArgs e)
        {
            mtmrSearchReset.Stop();
            mstrSearchText = string.Empty;
        }

        /// <summary>
        /// A read-only box ignores every key, including Enter.
        /// </summary>
        private void txtSearch_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e) 
        {
            //if the read-only property checked, ignore the click
            if (txtSearch.ReadOnly) return;

            try 
            {
                // Enter (13) calls Leave first to capture the text, just as moving focus to the Go
                // button would.
                if(new System.Text.ASCIIEncoding().GetBytes(e.KeyChar.ToString())[0] == 13)
                {
                    // Leave saves the text and starts the timer, and Go reads the saved text at
                    // once, well inside that second.
                    this.txtSearch_Leave(sender, new EventArgs());
                    this.btnGo_Click(this,new EventArgs());
                    e.Handled = true;
                }
            }
            catch{}
        }

        /// <summary>
        /// Puts the placeholder back in italic grey type. txtSearch_Enter clears it again when the
        /// box is entered.
        /// </summary>
        private void ResetQuickSearch()
        {
            //if the quick search is disabled (user is an external viewer), then do not
            //reset the quick search to "Search"
            if (txtSearch.ReadOnly)
            {
                // A read-only search box is left blank instead of showing the "Search"
                // placeholder.
                txtSearch.Text = string.Empty;
            }
            else
            {
                txtSearch.Text = "Search";
            }
            txtSearch.Font = new Font("Segoe UI", 12F, FontStyle.Italic);
            txtSearch.ForeColor = System.Drawing.SystemColors.GrayText;
        }
        #endregion KeyPress Functions


        #region Closing/Closed Events
            
        /// <summary>
        /// Returns true only when the current page reports edit mode and the user answers No,
        /// keeping the changes; callers then cancel. The page must expose a public parameterless
        /// CheckEditMode returning bool.
        /// </summary>
        private bool IsUserEditingData()
        {
            // Looks only at the current page at index 0. An empty list means nothing is being
            // edited.
            System.Collections.ArrayList listPanel = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");

            if (listPanel.Count == 0) 
            {
                return false;
            }
            else 
            {
                // The page's CheckEditMode result is unboxed to bool. A page that returns anything
                // else throws InvalidCastException here.
                if ((bool) listPanel[0].GetType().InvokeMember("CheckEditMode", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, listPanel[0], null)) 
                {
                    // Return true if the user chooses to keep the changes
                    return (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1));
                }
            }

            // user not editing data, return false
            return false;
        }

        static FormStart(){}


        /// <summary>
        /// Closing is cancelled when the user keeps unsaved edits.
        /// </summary>
        private void FormStart_Unload(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing goes ahead at once when no page is loaded.
            System.Collections.ArrayList listPanel = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
			
            if (listPanel.Count > 0) 
            {
                if (IsUserEditingData()) 
                {
                    e.Cancel = true;
                    return;
                }
				
                ((System.Windows.Forms.Control)listPanel[0]).Visible = false;
                // The current page is hidden and dropped before the session is torn down.
                listPanel.RemoveAt(0);
            }
			
            // Set before forms are closed and the session is logged out, so teardown does not
            // prompt again. BeforeSelect returns early, ShowFormLogin(true) adds no login panel,
            // and ExitApplication can tell that the close went through.
            mblnIsAppUnloading = true;

            try
            {
                this.CloseAllForms();
            }
            catch { }
            // The session is logged out on the server after the other windows have closed.
            sContext.Logout();
            // The devices stop here. OnApplicationExit calls this again, and the second call does
            // nothing because the fields are already null.
            this.KillHardwareAuthentication();
            // The state is saved first. The window is then forced to Normal so the size and
            // location written are the restored bounds, not the maximized ones.
            AppConfiguration.WriteConfigurationValue("LastWindowState", this.WindowState.ToString());
            this.WindowState = FormWindowState.Normal;
            AppConfiguration.WriteConfigurationValue("LastWindowSize", this.Width.ToString() + "," + this.Height.ToString());
            AppConfiguration.WriteConfigurationValue("LastWindowLocation", this.Left.ToString() + "," + this.Top.ToString());
        }

        /// <summary>
        /// Runs when the application exits. It stops the devices, aborts the cache refresh thread
        /// and waits at most 20 seconds (20000 ms) for it to finish.
        /// </summary>
        private void OnApplicationExit(object sender, System.EventArgs e)
        {
            KillHardwareAuthentication();
            CacheRefreshThread.Abort();
            CacheRefreshThread.Join(20000);
        }

        /// <summary>
        /// Stops whichever devices were started and sets each field to null. Calling it again does
        /// nothing.
        /// </summary>
        private void KillHardwareAuthentication()
        {
            if (mobjUsbNotifier != null)
            {
                // Handlers are removed before the devices are closed so late events do not reach a
                // closing form. Each close is guarded separately, and the field is nulled so the
                // second call (Closing, then ApplicationExit) does nothing.
                mobjUsbNotifier.Inserted -= new UsbLoginKeyEventHandler(mobjUsbNotifier_Inserted);
                mobjUsbNotifier.Removed -= new EventHandler(mobjUsbNotifier_Removed);
                try { mobjUsbNotifier.StopListening(); }
                catch { }
                mobjUsbNotifier = null;
            }
            // The RFID reader loses all three handlers, then its network and serial ports are
            // closed one after the other.
            if (mobjRfReader != null)
            {
                mobjRfReader.TagScanned -= new RFIDReader.RFIDEventHandler(mobjRfReader_ReaderMessageReceived);
                mobjRfReader.SocketClosed -= new EventHandler(mobjRfReader_SocketClosed);
                mobjRfReader.ReaderMessageReceived -= new RFIDReader.RFIDEventHandler(mobjRfReader_ReaderMessageReceived);
                mobjRfReader.ClearSynchronousPacketID();
                try { mobjRfReader.CloseNetworkPort(); }
                catch { }
                try { mobjRfReader.CloseSerialPort(); }
                catch { }
                mobjRfReader = null;
            }
            if (mobjSmartCardReader != null)
            {
                mobjSmartCardReader.Inserted -= new EventHandler(mobjSmartCardReader_Inserted);
                mobjSmartCardReader.Removed -= new EventHandler(mobjSmartCardReader_Removed);
                try { mobjSmartCardReader.CleanUp(); }
                catch { }
                mobjSmartCardReader = null;
            }
        }

        #endregion Closing/Closed Events

        #region Client Controller

        /// <summary>
        /// Wired to SelectionChangeCommitted, which fires only on a user choice, so the
        /// SelectedValue assignments in here do not re-enter. When the user keeps unsaved edits,
        /// the box snaps back to the current episode. SelectedValue must be an int episode ID.
        /// </summary>
        private void cmbEpisodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeping edits puts the previous episode back in the box, so the box and cContext
            // stay in step.
            if (IsUserEditingData())
            {
                cmbEpisodes.SelectedValue = cContext.EpisodeID;
            }
            else
            {
                // SelectedValue holds the bound episodeID, which must be a boxed int for this
                // cast.
                int intEpisodeID = (int)cmbEpisodes.SelectedValue;
                if (intEpisodeID != cContext.EpisodeID)
                {
                    // Choosing the episode that is already current does nothing. Any other episode
                    // updates the client context, which fires the context-change handling.
                    cContext.UpdateClientContext(intEpisodeID);
                    cmbEpisodes.SelectedValue = intEpisodeID;
                }
            }
        }

        #endregion Client Controller

        #region Notify Icon
        /// <summary>
        /// Notify false hides the tray icon and ignores the other two flags. Notify true shows the
        /// icon and, if asked, plays the sound and the balloon.
        /// </summary>
        public void SetMessageNotification(bool Notify, bool PlaySound, bool ShowBalloon)
        {
            if (Notify)
            {
                if(PlaySound)
                {
                    // Play a wav file sound
                    try
                    {
                        // The sound is an embedded resource. Any error while loading or playing it
                        // is ignored, so the icon still appears.
                        System.IO.Stream wav = this.GetType().Assembly.GetManifestResourceStream("Velreto.Client.Main.notify.wav");
                        System.Media.SoundPlayer player = new System.Media.SoundPlayer(wav);
                        player.Play();
                    }
                    catch{}
                }
                notifyIcon1.Icon = this.Icon;
                notifyIcon1.Visible = true;
                if (ShowBalloon)
                {
                    // The balloon stays up for 5000 ms, about five seconds.
                    notifyIcon1.ShowBalloonTip(5000, "Workstation Authorization", "Pending Workstation Authorizations are awaiting your approval", ToolTipIcon.Info);
                }
            }
            else
            {
                notifyIcon1.Visible = false;
            }
        }
        #endregion Notify Icon

        /// <summary>
        /// Does nothing until an episode is selected.
        /// </summary>
        private void btnNote_Click(object sender, EventArgs e)
        {
            if (cContext.EpisodeID > 0)
            {
                Velreto.Client.CarePlan.frmComments objCommentForm = new Velreto.Client.CarePlan.frmComments();
                // The comment form opens read-only unless the Progress Note access level is
                // READ_WRITE.
                objCommentForm.Initialize(0, cContext, sContext.CheckAccess("Main", "Progress Note") != (int)AccessLevel.READ_WRITE);
                objCommentForm.StartPosition = FormStartPosition.CenterParent;
                objCommentForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Unsaved edits the user keeps stop the search before any form opens.
        /// </summary>
        private void btnActive_Click(object sender, EventArgs e)
        {
            //Exit if current panel not saved
            if (IsUserEditingData())
            {
                return;
            }

            Velreto.Client.Common.ResidentSearchFormBase objResidentSearch;

            Cursor.Current = Cursors.WaitCursor;

            // The plain active-resident search is used only when both CareChart and Orders are
            // off; only that form needs Initialize.
            if ( sContext.EnableCareChart != 1 && sContext.EnableOrders != 1)
            {
                objResidentSearch = new Velreto.Client.Common.frmActiveResidentSearch();
            }
            else
            {
                objResidentSearch = Velreto.Client.EMR.ResidentAssignmentSearch.GetResidentSearchForm();
            }
            if (objResidentSearch is Velreto.Client.Common.frmActiveResidentSearch) objResidentSearch.Initialize();
            
            Cursor.Current = Cursors.Default;
            objResidentSearch.StartPosition = FormStartPosition.CenterParent;
            objResidentSearch.ShowDialog(this);

            // Only a chosen episode above 0 changes the context. Cancelling the search leaves the
            // current resident as it is.
            if (objResidentSearch.EpisodeID > 0)
            {
                cContext.Set(objResidentSearch.EpisodeID, 0);
            }
        }

        /// <summary>
        /// Asks the server for the face sheet files of the current episode and resident, then
        /// downloads them in a modal dialog.
        /// </summary>
        private void btnFaceSheet_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            DataSet objInfo = new DataSet();
            // SetFaceSheet takes a one-row Episodes table with the current episode and resident.
            objInfo.Tables.Add("Episodes");
            objInfo.Tables[0].Columns.Add("EpisodeID", typeof(int));
            objInfo.Tables[0].Columns.Add("ResidentID", typeof(int));
            DataRow drEpisodes = objInfo.Tables[0].NewRow();
            drEpisodes["EpisodeID"] = cContext.EpisodeID;
            drEpisodes["ResidentID"] = cContext.ID;
            objInfo.Tables[0].Rows.Add(drEpisodes);
            // An empty array means no face sheet exists. The user is told and nothing downloads.
            String[] strFileNames = new Velreto.Server.CensusReport().SetFaceSheet(objInfo, sContext.OrgUnitID, sContext.GenerateKey());
            Cursor.Current = Cursors.Default;
            if (strFileNames.Length == 0)
            {
                MessageBox.Show("No FaceSheet is available for this resident and episode.", "FaceSheet Unavailable");
                return;
            }
            else
            {
                try
                {
                    Velreto.Client.FileInterface.FormFileDownload frmFileDownload = new Velreto.Client.FileInterface.FormFileDownload(strFileNames, false);
                    // The download runs on its own thread while the modal dialog shows, and is
                    // aborted once the dialog closes.
                    Thread thdDownload = new Thread(new ThreadStart(frmFileDownload.DownloadFile));
                    thdDownload.Start();
                    frmFileDownload.ShowDialog(this);
                    thdDownload.Abort();
                }
                catch
                {
                    MessageBox.Show("This resident's FaceSheet is unable to be accessed.", "FaceSheet Unavailable");
                    return;
                }
            }
        }

        /// <summary>
        /// Compares titles with exact, case-sensitive text.
        /// </summary>
        private Form GetForm(string title)
        {
            // Returns the first open form with exactly this title, so dashboard windows are reused
            // by their menu text.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Text == title)
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// Every open form except this one gets DialogResult Abort and is closed.
        /// </summary>
        private void CloseAllForms()
        {
            // Only close non-modal forms as you can only close the MainApp
            // from an app modal form.
            List<Form> formsToClose = new List<Form>();
            // Collected first because closing a form changes Application.OpenForms, which would
            // break a foreach over it.
            foreach (Form f in Application.OpenForms)
            {
                if (f != this)
                {
                    formsToClose.Add(f);
                }
            }
            foreach (Form f in formsToClose)
            {
                try
                {
                    // Abort tells code waiting on ShowDialog that the form was closed from here.
                    // Each Close is guarded so one failing form does not stop the rest.
                    f.DialogResult = DialogResult.Abort;
                    f.Close();
                }
                catch { }
            }
            // The list entries are set to null, then the list is cleared, once every form has been
            // closed.
            for (int i = 0; i < formsToClose.Count; i++)
            {
                formsToClose[i] = null;
            }
            formsToClose.Clear();
        }

        #endregion Utility

        /// <summary>
        /// Logs out only when no edits are being kept. Otherwise the button does nothing.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            if (!IsUserEditingData())
            {
                DoLoginLogout(false);
            }
        }

        /// <summary>
        /// With pblnHardwareLogin true, a logged-out session starts the PIN login and a logged-in
        /// one logs out without asking. With false, logout asks the user first, and a logged-out
        /// call shows the login panel.
        /// </summary>
        private void DoLoginLogout(bool pblnHardwareLogin)
        {
            if (sContext.LoggedIn)
            {
                if (pblnHardwareLogin)
                {
                    // Hardware logout re-arms the device. The USB notifier listens for insertion
                    // again; RFID stops the presence timer and forgets seen tags so the same tag
                    // can log in again.
                    if ((sContext.AuthenticationCurrentMechanismBit & 0x1) == 0x1)
                    {
                        mobjUsbNotifier.StopListening();
                        mobjUsbNotifier.ListenInsert();
                    }
                    else if ((sContext.AuthenticationCurrentMechanismBit & 0x2) == 0x2)
                    {
                        KillTagDetectTimer();
                        RemoveDetectedTags();
                    }
                }
                else if (DialogResult.No == MessageBox.Show("Are you sure you want to Logout?", "Logout?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    return;
                }
                // Any error from logging out is ignored, so the hardware IDs below are reset every
                // time.
                try { sContext.Logout(); }
                catch { }
                // int.MinValue marks "no hardware user". Initialize relies on it to offer Change
                // Password rather than Change PIN.
                sContext.AuthenticationCurrentHardwareUserID = int.MinValue;
                sContext.AuthenticationCurrentHardwareTagID = int.MinValue;
                // Also clears the tag being read by ID, so ReadTagByID can read that tag again
                // later.
                mintAuthenticationReadingTagID = int.MinValue;
            }
            else
            {
                if (pblnHardwareLogin)
                {
                    // Blocks in the modal keypad until the user enters a PIN or cancels.
                    GetUserPIN();

                    if (sContext.LoggedIn)
                    {
                        // Hardware sessions end by removing the key or tag, so the Logout button
                        // is hidden. USB switches to watching for removal, and RFID starts a
                        // presence check every TAG_SCAN_INTERVAL.
                        btnLogout.Visible = false;

                        if ((sContext.AuthenticationCurrentMechanismBit & 0x1) == 0x1)
                        {
                            mobjUsbNotifier.StopListening();
                            mobjUsbNotifier.ListenRemove();
                        }
                        else if ((sContext.AuthenticationCurrentMechanismBit & 0x2) == 0x2)
                        {
                            if (mobjTagDetectTimer == null)
                                mobjTagDetectTimer = new System.Threading.Timer(new TimerCallback(DetectTagById), null, TAG_SCAN_INTERVAL, TAG_SCAN_INTERVAL);
                        }
                    }
                }
                else
                {
                    // Stops any tag presence timer before the login panel is shown.
                    KillTagDetectTimer();
                    ShowFormLogin(true);
                }
            }
        }

        /// <summary>
        /// Returns at once while the application is unloading, so closing never puts a login panel
        /// back on the form.
        /// </summary>
        private void ShowFormLogin(bool pShow)
        {
            if (pShow == true)
            {
                if (mblnIsAppUnloading)
                    return;
                // A new login panel is created each time and laid over the whole form.
                pnlLogin = new PanelLogin();
                pnlLogin.LoginClick += new LoginEventHandler(pnlLogin_LoginClick);
                pnlLogin.Dock = DockStyle.Fill;
                this.Controls.Add(pnlLogin);
                pnlLogin.BringToFront();
            }
            else
            {
                if (pnlLogin != null)
                {
                    this.Controls.Remove(pnlLogin);
                    // The handler is removed along with the panel, so a discarded panel can no
                    // longer start a login.
                    pnlLogin.LoginClick -= new LoginEventHandler(pnlLogin_LoginClick);
                }
                pnlLogin = null;
            }
        }

        /// <summary>
        /// Reached when the user submits the login panel. Empty fields first try hardware login;
        /// otherwise the username and password are checked.
        /// </summary>
        private void pnlLogin_LoginClick(Object sender, LoginEventArgs e)
        {
            bool blnConnected = false;
            // Resets the hardware state so a password login is recorded with int.MinValue, the
            // value Initialize reads as a password session.
            sContext.AuthenticationCurrentHardwareUserID = int.MinValue;
            sContext.AuthenticationCurrentHardwareTagID = int.MinValue;
            sContext.AuthenticationCurrentMechanismBit = 0;
            // With both fields empty and hardware enabled, the USB key is tried first, then a
            // synchronous RFID read. Only a user ID above 0 counts: 0 is an uninitialized device
            // and int.MinValue means none. Bit 0x2 is cleared when the reader fails to connect, so
            // the read is skipped then.
            if (e.Username.Length == 0 && e.Password.Length == 0 && mintAuthenticationMechanismBits != 0)
            {
                if ((mintAuthenticationMechanismBits & 0x1) == 0x1)
                {
                    // ReadSentinel returns int.MinValue when no key is present, so only a value
                    // above that counts as a key read.
                    sContext.AuthenticationCurrentHardwareUserID = UsbKeys.ReadSentinel();
                    if (sContext.AuthenticationCurrentHardwareUserID > int.MinValue)
                        sContext.AuthenticationCurrentMechanismBit = 0x1;
                }
                if (sContext.AuthenticationCurrentHardwareUserID == int.MinValue && (mintAuthenticationMechanismBits & 0x2) == 0x2)
                {
                    // A synchronous read returns null when no tag answers, and then the hardware
                    // user stays int.MinValue.
                    RFIDEvent objTagEvent = mobjRfReader.ReadTagSynchronous();
                    if (objTagEvent != null)
                    {
                        // The tag data must be a decimal user ID. Anything else leaves
                        // int.MinValue.
                        try { sContext.AuthenticationCurrentHardwareUserID = Convert.ToInt32(objTagEvent.TagDataString); }
                        catch { }
                    }
                    if (sContext.AuthenticationCurrentHardwareUserID > int.MinValue)
                        sContext.AuthenticationCurrentMechanismBit = 0x2;
                }
                blnConnected = (sContext.AuthenticationCurrentHardwareUserID > 0);
            }
            if (blnConnected)
            {
                // Hardware login goes straight to the PIN prompt, skipping the username and
                // password checks below.
                DoLoginLogout(true);
                return;
            }

            if (e.Username.Length == 0)
            {
                MessageBox.Show("Your username is required.\r\n\r\nPlease enter it or contact an administrator for assistance.", "Username Required", MessageBoxButtons.OK);
                pnlLogin.UsernameControl.Focus();
                return;
            }
            if (e.Password.Length == 0)
            {
                MessageBox.Show("Your password is required.\r\n\r\nPlease enter it or contact an administrator for assistance.", "Password Required", MessageBoxButtons.OK);
                pnlLogin.PasswordControl.Focus();
                return;
            }

            // Logs in with the username and password, passing -1 as the third argument.
            SecurityContext.LoginReturnCodes AuthenticationReasonCode = sContext.Login(e.Username, e.Password, -1);
            //clear the flag
            lblProgamsNA.Visible = false;
            if (AuthenticationReasonCode != SecurityContext.LoginReturnCodes.LOGIN_SUCCESS)
            {
                bool blnIsRepromptResident = false;
                bool blnExitApplication = false;
                string strPassword = string.Empty;
                int intPinNumber = int.MinValue;
                // Shows whatever the result code calls for. It may ask for a new password, tell
                // the caller to exit, or turn the code into LOGIN_SUCCESS.
                clsCommonAuthentication.RespondToLoginResult(ref AuthenticationReasonCode, this, e.Username, int.MinValue, out blnIsRepromptResident, out blnExitApplication, out strPassword, out intPinNumber);
                if (blnExitApplication)
                {
                    ExitApplication();
                    return;
                }
                // RespondToLoginResult can turn the result into LOGIN_SUCCESS and return the password to
                // log in with.
                if (AuthenticationReasonCode == SecurityContext.LoginReturnCodes.LOGIN_SUCCESS)
                    sContext.Login(e.Username, strPassword, -1);
            }
        }

        /// <summary>
        /// Shows the PIN keypad at most once at a time and passes an OK value to frmKeypad_ValueOK.
        /// </summary>
        private void GetUserPIN()
        {
            // A non-null mfrmKeypad means a PIN prompt is open. The RFID handler, the tag presence
            // check and both removal handlers test it, so it also keeps a second prompt from
            // opening.
            if (mfrmKeypad == null)
            {
                mfrmKeypad = new FormKeypad();
                mfrmKeypad.Text = "Please enter your PIN";
                mfrmKeypad.IsMasked = true;
                mfrmKeypad.ShowDecimal = false;
                mfrmKeypad.StartPosition = FormStartPosition.CenterParent;
                // frmKeypad_ValueOK runs while mfrmKeypad is still set. That is why it clears
                // mfrmKeypad itself before prompting again; otherwise the guard above would skip
                // the new prompt.
                if (mfrmKeypad.ShowDialog(this) == DialogResult.OK)
                    frmKeypad_ValueOK(mfrmKeypad.EnteredValue);
                else
                {
                    sContext.AuthenticationCurrentHardwareUserID = int.MinValue;
                    sContext.AuthenticationCurrentHardwareTagID = int.MinValue;
                }
                // Cleared after the dialog returns, so device handlers see no prompt open.
                mfrmKeypad = null;
            }
        }

        /// <summary>
        /// Handles a submitted PIN. It tries the hardware login, lets RespondToLoginResult decide
        /// what follows a failure, and on success checks that a USB key is still present.
        /// </summary>
        private void frmKeypad_ValueOK(string strPIN)
        {
            // The PIN must parse as a 32-bit integer, so "0123" is tried as 123. Non-numeric or
            // out-of-range entries keep int.MinValue and get the blank-PIN message.
            int intPIN = int.MinValue;
            if (strPIN.Length > 0)
            {
                try { intPIN = Convert.ToInt32(strPIN); }
                catch { }
            }

            if (intPIN > int.MinValue)
            {
                // Logs in with the hardware user ID and the PIN.
                SecurityContext.LoginReturnCodes iReturnCode = sContext.Login(sContext.AuthenticationCurrentHardwareUserID, intPIN);
                if (iReturnCode != SecurityContext.LoginReturnCodes.LOGIN_SUCCESS)
                {
                    bool blnIsRepromptResident = false;
                    bool blnExitApplication = false;
                    string strPassword = string.Empty;
                    int intPinNumber = int.MinValue;
                    clsCommonAuthentication.RespondToLoginResult(ref iReturnCode, this, string.Empty, sContext.AuthenticationCurrentHardwareUserID, out blnIsRepromptResident, out blnExitApplication, out strPassword, out intPinNumber);
                    // When asked to prompt again, the keypad reference is cleared first so
                    // GetUserPIN opens a new one.
                    if (blnIsRepromptResident)
                    {
                        mfrmKeypad = null;
                        GetUserPIN();
                        return;
                    }
                    if (blnExitApplication)
                    {
                        sContext.AuthenticationCurrentHardwareUserID = int.MinValue;
                        sContext.AuthenticationCurrentHardwareTagID = int.MinValue;
                        ExitApplication();
                        return;
                    }
                    if (iReturnCode == SecurityContext.LoginReturnCodes.LOGIN_SUCCESS)
                    {
                        // Retries the login with the PIN returned by RespondToLoginResult, not the
                        // PIN typed.
                        sContext.Login(sContext.AuthenticationCurrentHardwareUserID, intPinNumber);
                        return;
                    }
                    else
                    {
                        sContext.AuthenticationCurrentHardwareUserID = int.MinValue;
                        sContext.AuthenticationCurrentHardwareTagID = int.MinValue;
                        // After a failed PIN, the detected-tag list is emptied so the same tag can
                        // try again.
                        RemoveDetectedTags();
                    }
                }
                else
                {
                    // After a successful USB login the key is read again, and the session is
                    // logged out at once if it is gone. The removal event is ignored while not yet
                    // logged in, so pulling the key during PIN entry is caught only here.
                    if ((sContext.AuthenticationCurrentMechanismBit & 0x1) == 0x1)
                    {
                        if (UsbKeys.ReadSentinel() == int.MinValue)
                        {
                            sContext.Logout();
                            sContext.AuthenticationCurrentHardwareUserID = int.MinValue;
                            MessageBox.Show("The Sentinel token must remain inserted while you use the application! Please re-insert it or use the Login button to login again.");
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("A blank PIN is not valid. Please try again or Cancel.");
                mfrmKeypad = null;
                GetUserPIN();
            }
        }

        #region Hardware Authentication

        /// <summary>
        /// The form's handle must exist, because BeginInvoke needs one to queue the call.
        /// </summary>
        private void HardwareLoginLogout()
        {
            // Callers include device events and a System.Threading.Timer callback that may run off
            // the UI thread. BeginInvoke queues the login or logout onto the UI thread and returns
            // without waiting.
            this.BeginInvoke(HardwareAuthenticateEvent);
        }

        /// <summary>
        /// Runs on the UI thread from the BeginInvoke queue and always takes the hardware path.
        /// </summary>
        private void AuthenticateAsync()
        {
            DoLoginLogout(true);
        }

        /// <summary>
        /// Reached when a USB key is inserted. It is ignored during a session, so a second key
        /// cannot replace the user.
        /// </summary>
        private void mobjUsbNotifier_Inserted(object sender, UsbLoginKeyEventArgs e)
        {
            if (sContext.LoggedIn)
                return;

            // A stored ID of 0 marks an uninitialized token.
            if (e.StoredUID == 0)
            {
                MessageBox.Show("This token is uninitialized. Please use the Login button, or see a system administrator to gain access to the application.");
                return;
            }

            sContext.AuthenticationCurrentHardwareUserID = e.StoredUID;
            sContext.AuthenticationCurrentMechanismBit = 0x1;

            HardwareLoginLogout();
        }

        /// <summary>
        /// Reached when the USB key is removed. A session logs out only when it was opened with a
        /// hardware user ID above 0.
        /// </summary>
        private void mobjUsbNotifier_Removed(object sender, EventArgs e)
        {
            // Closing the open PIN prompt cancels a login in progress when the key is pulled.
            if (mfrmKeypad != null)
            {
                mfrmKeypad.Close();
            }
            if (!sContext.LoggedIn)
                return;

            if (sContext.AuthenticationCurrentHardwareUserID > 0)
                HardwareLoginLogout();
        }

        /// <summary>
        /// Runs on a pool thread from the constructor and after each SocketClosed event.
        /// </summary>
        private void ConnectTagReaderAsync(object stateInfo)
        {
            bool blnConnected = mobjRfReader.Connect();
            if (!blnConnected)
            {
                // Clears the RFID bit so logins from the login panel skip the reader. The bit is
                // set again when the reader reports RFIDReaderConnected.
                mintAuthenticationMechanismBits -= 2;
            }
        }

        private void mobjRfReader_ReaderMessageReceived(RFIDEvent e)
        {
            if (e.EventSuccess == false)
                return;
            // Both ReaderMessageReceived and TagScanned arrive here. Only successful reader
            // (connect) and tag messages go further.
            switch (e.EventSource)
            {
                case RFIDEvent.RFIDEventSource.ReaderEvent:
                    if ((mintAuthenticationMechanismBits & 0x2) != 0x2)
                        mintAuthenticationMechanismBits += 0x2;
                    return;
                case RFIDEvent.RFIDEventSource.TagEvent:
                    break;
                default:
                    return;
            }

            // Tag events are ignored while the reader reports itself disabled.
            if (!mobjRfReader.IsReaderEnabled)
                return;

            if (sContext == null)
                return;

            // While logged in, a scan of the session's own tag pushes the presence check back a
            // full interval.
            if (sContext.LoggedIn)
            {
                // Change restarts both the wait and the period at TAG_SCAN_INTERVAL (10000 ms), so
                // presence is checked ten seconds after the last scan.
                if (e.TagID == sContext.AuthenticationCurrentHardwareTagID && mobjTagDetectTimer != null)
                    mobjTagDetectTimer.Change(TAG_SCAN_INTERVAL, TAG_SCAN_INTERVAL);
                return;
            }
            else
            {
                // While logged out, tags are ignored during a PIN prompt and once already acted
                // on. A tag carrying data logs in directly; one without data is read by ID on a
                // pool thread.
                if (mfrmKeypad != null)
                    return;

                if (e.TagID > 0)
                {
                    // A tag already acted on while logged out is skipped until the list is
                    // cleared.
                    if (IsTagDetected(e.TagID))
                        return;
                    if (e.TagDataString.Length > 0)
                    {
                        ParseTagDataForLogin(e);
                        // The tag is marked only after its data has been acted on, so it cannot
                        // start a second login.
                        AddDetectedTag(e.TagID);
                    }
                    else
                    {
                        // The event itself is the state object, so ReadTagByID gets the tag ID.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(ReadTagByID), e);
                    }
                }
            }
        }

        /// <summary>
        /// A closed socket queues a reconnect on a pool thread.
        /// </summary>
        private void mobjRfReader_SocketClosed(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(ConnectTagReaderAsync));
        }

        /// <summary>
        /// Every access to marrCurrentTagIDs locks on the list itself, because reader callbacks and
        /// the UI thread both use it.
        /// </summary>
        private bool IsTagDetected(int pintDetectedTagID)
        {
            bool blnIsTagDetected = false;
            lock (marrCurrentTagIDs)
            {
                blnIsTagDetected = marrCurrentTagIDs.Contains(pintDetectedTagID);
            }
            return blnIsTagDetected;
        }

        private void AddDetectedTag(int pintDetectedTagID)
        {
            lock (marrCurrentTagIDs)
            {
                marrCurrentTagIDs.Add(pintDetectedTagID);
            }
        }

        private void RemoveDetectedTag(int pintDetectedTagID)
        {
            lock (marrCurrentTagIDs)
            {
                marrCurrentTagIDs.Remove(pintDetectedTagID);
            }
        }

        private void RemoveDetectedTags()
        {
            lock (marrCurrentTagIDs)
            {
                marrCurrentTagIDs.Clear();
            }
        }

        /// <summary>
        /// Reads this tag directly. A null result means the tag no longer answers, so it counts as
        /// out of the field.
        /// </summary>
        private bool IsTagInField(int pintDetectedTagID)
        {
            RFIDEvent objTagEvent = mobjRfReader.ReadTagSynchronous(pintDetectedTagID);
            if (objTagEvent == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Tag whose data is being read by ID; int.MinValue when none.
        /// </summary>
        private int mintAuthenticationReadingTagID = int.MinValue;
        /// <summary>
        /// Runs on a pool thread. A read that returns nothing clears the mark so the tag can be
        /// tried again.
        /// </summary>
        private void ReadTagByID(object stateInfo)
        {
            RFIDEvent objTagEvent = (RFIDEvent)stateInfo;
            // Keeps a second read of the same tag from starting. The mark is cleared when the read
            // returns nothing, or after a login from tag data.
            if (mintAuthenticationReadingTagID == objTagEvent.TagID)
                return;
            mintAuthenticationReadingTagID = objTagEvent.TagID;
            RFIDEvent e = mobjRfReader.ReadTagSynchronous(objTagEvent.TagID);
            if (e == null)
                mintAuthenticationReadingTagID = int.MinValue;
        }

        /// <summary>
        /// Tag data must be a decimal user ID; 0 means an uninitialized tag.
        /// </summary>
        private void ParseTagDataForLogin(RFIDEvent e)
        {
            int intUserID = int.MinValue;
            try { intUserID = Convert.ToInt32(e.TagDataString); }
            catch { }
            // Non-numeric data leaves int.MinValue and nothing happens. For example "1234" logs in
            // as user 1234.
            if (intUserID > int.MinValue)
            {
                sContext.AuthenticationCurrentHardwareUserID = intUserID;
                sContext.AuthenticationCurrentHardwareTagID = e.TagID;

                // The user and tag IDs are already stored before this check. An uninitialized tag
                // gets the message and no login.
                if (sContext.AuthenticationCurrentHardwareUserID == 0)
                {
                    MessageBox.Show("Your RFID tag is uninitialized. Please use the Login button, or see a system administrator to gain access to the application.");
                    return;
                }
                sContext.AuthenticationCurrentMechanismBit = 0x2;
                this.HardwareLoginLogout();
                mintAuthenticationReadingTagID = int.MinValue;
            }
        }

        /// <summary>
        /// Runs on a timer thread every TAG_SCAN_INTERVAL. Nothing happens while the session's tag
        /// still answers a direct read or a PIN prompt is open. Otherwise the timer stops and the
        /// session logs out on the UI thread.
        /// </summary>
        private void DetectTagById(object stateInfo)
        {
            if (IsTagInField(sContext.AuthenticationCurrentHardwareTagID))
                return;
            if (mfrmKeypad != null)
                return;
            // The timer is stopped before logout, so no further presence checks run after the tag
            // has left.
            KillTagDetectTimer();
            if (sContext.LoggedIn)
                HardwareLoginLogout();
        }

        /// <summary>
        /// Tags already acted on while logged out, so a tag held at the reader does not start
        /// repeated logins. Reader callbacks and the UI thread both use the list, hence the locks.
        /// It is cleared on logout and after a failed PIN.
        /// </summary>
        private List<int> marrCurrentTagIDs = new List<int>();

        /// <summary>
        /// Safe to call again: a second call finds the field null and does nothing.
        /// </summary>
        private void KillTagDetectTimer()
        {
            if (mobjTagDetectTimer != null)
            {
                // Dispose stops future callbacks, but one already running can still finish.
                mobjTagDetectTimer.Dispose();
                mobjTagDetectTimer = null;
            }
        }
        #endregion Hardware Authentication

        #region Navigation

        /// <summary>
        /// Collapses the navigation tree.
        /// </summary>
        private void slideLeft_Click(object sender, EventArgs e)
        {
            ShowNavTree(false);
        }

        /// <summary>
        /// Reopens the collapsed navigation tree.
        /// </summary>
        private void slideRight_Click(object sender, EventArgs e)
        {
            ShowNavTree(true);
        }

        /// <summary>
        /// Toggles the tree in the same way as the View menu item.
        /// </summary>
        private void imgSplitPane_Click(object sender, EventArgs e)
        {
            ShowNavTree(slideRight.Visible);
        }

        public void ShowNavTree(bool pShow)
        {
            // slideLeft shows while the tree is open and slideRight while it is collapsed. Other
            // code reads slideRight.Visible as "tree collapsed".
            this.splitContainer1.Panel1Collapsed = !pShow;
            this.slideLeft.Visible = pShow;
            this.slideRight.Visible = !pShow;
            if (!pShow)
            {
                ShowTreeTip();
            }
        }

        /// <summary>
        /// Shows the tree tip only on the first collapse of the session.
        /// </summary>
        private void ShowTreeTip()
        {
            // The tip shows once until Initialize resets the flag.
            if (mblnFirstTip == false)
                return;
            mblnFirstTip = false;
            this.ShowNavigationTip("Click here to redisplay the tree.");
        }

        /// <summary>
        /// A new balloon is created on each call.
        /// </summary>
        public void ShowNavigationTip(String pMessage)
        {
            ToolTip objNavigationTip = new ToolTip();
            objNavigationTip.IsBalloon = true;
            objNavigationTip.ToolTipIcon = ToolTipIcon.Info;
            objNavigationTip.UseFading = true;
            objNavigationTip.UseAnimation = true;
            objNavigationTip.ToolTipTitle = "Navigation";
            // A new balloon is made per call, placed 25 pixels above the status bar for 3 seconds.
            objNavigationTip.Show(pMessage, this, new Point(10, this.statusBar.Top - 25), 3000);
        }

        /// <summary>
        /// While logged out, all three controls hide. While logged in, slideLeft or slideRight
        /// shows to match the tree's current state.
        /// </summary>
        private void ShowTreeSlider(bool pShow)
        {
            this.imgSplitPane.Visible = pShow;
            this.slideLeft.Visible = pShow && !this.splitContainer1.Panel1Collapsed;
            this.slideRight.Visible = pShow && this.splitContainer1.Panel1Collapsed;
        }

        /// <summary>
        /// Opens the integrated clinical site for the facility. It does nothing unless the facility
        /// is integrated and the account linked.
        /// </summary>
        private void btnLaunchClinicals_Click(object sender, EventArgs e)
        {
            if (sContext.IntegratedFacility == 1 && sContext.AccountLinked == 1)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Unlike lblTitle_Click, the first argument here is 0 rather than the resident
                    // ID.
                    String strUri = new Velreto.Server.Client().GetAuthenticatedURL(0, sContext.OrgUnitID, 0, sContext.GenerateKey());
                    Cursor.Current = Cursors.Default;
                    // Opens the authenticated address in Internet Explorer. Any error shows in
                    // frmUnityError.
                    System.Diagnostics.Process.Start("iexplore.exe", strUri);
                }
                catch (Exception exc)
                {
                    Velreto.Client.Common.frmUnityError frmUnityError = new Velreto.Client.Common.frmUnityError();
                    frmUnityError.Initialize(exc);
                    frmUnityError.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Opens the clinical site for this resident, but only when the resident is linked and the
        /// account integrated and linked.
        /// </summary>
        private void lblTitle_Click(object sender, EventArgs e)
        {
            if (cContext.IsLinked && sContext.IntegratedFacility == 1 && sContext.AccountLinked == 1)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    String strUri = new Velreto.Server.Client().GetAuthenticatedURL(cContext.ID, sContext.OrgUnitID, 0, sContext.GenerateKey());
                    Cursor.Current = Cursors.Default;
                    System.Diagnostics.Process.Start("iexplore.exe", strUri);
                }
                catch (Exception exc)
                {
                    Velreto.Client.Common.frmUnityError frmUnityError = new Velreto.Client.Common.frmUnityError();
                    frmUnityError.Initialize(exc);
                    frmUnityError.ShowDialog();
                }
            }
        }

        private void mnuHelpeLearnings_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Differs from the Launch Clinicals call only in passing 1 as the third argument.
                String strUri = new Velreto.Server.Client().GetAuthenticatedURL(0, sContext.OrgUnitID, 1, sContext.GenerateKey());
                Cursor.Current = Cursors.Default;
                System.Diagnostics.Process.Start("iexplore.exe", strUri);
            }
            catch (Exception exc)
            {
                Velreto.Client.Common.frmUnityError frmUnityError = new Velreto.Client.Common.frmUnityError();
                frmUnityError.Initialize(exc);
                frmUnityError.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the fixed support address in Internet Explorer.
        /// </summary>
        private void menuCustomerConnect_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Velreto.Server.Client objClient = new Velreto.Server.Client();
            const string strUri = "https://support.vendor.example";
            Cursor.Current = Cursors.Default;
            System.Diagnostics.Process.Start("iexplore.exe", strUri);
        }

        /// <summary>
        /// Goes to the Programs page through the same path as a tree click.
        /// </summary>
        private void btnPrograms_Click(object sender, EventArgs e)
        {
            SetMenu("Census\\Programs", "");
        }


        #endregion Navigation
        #region Fields

        /// <summary>
        /// Shown in place of a status or location the user may not see.
        /// </summary>
        private const string HIDDEN_FIELD_MASK = "*****";
        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Replaced on each login by InitTreeNavigation, so any handler wiring must be done in that
        /// method.
        /// </summary>
        private System.Windows.Forms.TreeView treeNavigate;
        /// <summary> The top RIB panel which contains the resident name, status, admission date, etc. </summary>
        private System.Windows.Forms.Panel pnlNavigation;
        private Velreto.Client.Common.VelretoButton btnGo;
        private System.Windows.Forms.MenuItem mnuHelpAbout;
        /// <summary> The File menu group containing the Change Pass dialog. </summary>
        private System.Windows.Forms.MenuItem nmuFile;
        /// <summary> The Help menu group. </summary>
        private System.Windows.Forms.MenuItem mnuHelp;
        /// <summary>
        /// Shared by every tree built. The Icon and SelectedIcon attributes in the menu XML index
        /// into this list.
        /// </summary>
        private System.Windows.Forms.ImageList imglstStandard;
        private System.Windows.Forms.MainMenu mnuMain;
        private System.Windows.Forms.MenuItem mnuFileExit;
        private System.Windows.Forms.Panel pnlRIBInfo;
        private System.Windows.Forms.MenuItem menuItem4;
        private CustomComboBox cmbEpisodes;
        /// <summary>
        /// Both context fields are null until PopulateCache assigns them. The RFID handler checks
        /// sContext for null, because reader events can arrive earlier.
        /// </summary>
        private SecurityContext sContext;
        private ClientContext cContext;
        private VelretoButton btnChgFacility;
        private System.Windows.Forms.Label lblFacilityName;
        private System.Windows.Forms.Label lblLoggedInUser;
        private System.Windows.Forms.TextBox txtPayor;


        /// <summary>
        /// One box serves two uses: allergies on EMR pages and the primary payor elsewhere, each
        /// gated by its access flag. The box hides when the chosen one is not allowed.
        /// </summary>
        public void ShowAllergyList(Boolean pShow)
        {
            // The label is cleared first, so it stays empty when neither the allergy nor the payor
            // view is allowed.
            this.lblAllergies.Text = string.Empty;
            if (pShow && mblnCanShowAllergy)
            {
                this.lblAllergies.Text = "Allergy Information";
            }
            else if (!pShow && mblnCanShowPayor)
            {
                this.lblAllergies.Text = "Primary Payor";
            }
            this.txtAllergies.Visible = pShow && mblnCanShowAllergy;
            this.txtPayor.Visible = !pShow && mblnCanShowPayor;
            // For example, with pShow true but allergies not allowed, the label is empty and the
            // whole panel hides.
            this.pnlAllergy.Visible = (pShow && mblnCanShowAllergy) || (!pShow && mblnCanShowPayor);
        }

        /// <summary>
        /// Only the top-left point is tested, against working areas that exclude the taskbar.
        /// </summary>
        public bool IsOnScreen(Int32 Left, Int32 Top)
        {
            // A saved point on a second monitor counts as on screen, as long as that monitor is
            // still connected.
            foreach(Screen pscreen in Screen.AllScreens)
            {
                var InterSectRec = pscreen.WorkingArea;
                var p = new Point(Left, Top);
                if(InterSectRec.Contains(p)) return true;
            }
            return false;
        }
        #endregion
        private System.Windows.Forms.Label lblProgamsNA;
        private System.Windows.Forms.ToolTip ttPrograms;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlTreePadding;
        private VelretoButton btnFaceSheet;
        private System.Windows.Forms.MenuItem mnuView;
        private System.Windows.Forms.MenuItem mnuViewToggleNav;
        private System.Windows.Forms.MenuItem mnuViewDefaultSize;
        private System.Windows.Forms.Label lblResidentRequired;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.ToolStripStatusLabel slideLeft;
        private System.Windows.Forms.ToolStripStatusLabel slideRight;
        private System.Windows.Forms.ToolStripStatusLabel imgSplitPane;
        private PanelNotification pnlRIBBorder;
        private Label lblGenderValue;
        private Label lblAgeValue;
        private Label lblOriginalAdmitValue;
        private Label lblOriginalAdmit;
        private Label lblAllergies;
        private PanelNotification pnlAllergy;
        private TextBox txtAllergies;
        private ctlHTMLLabel lblStatusLocation;
        private MenuItem mnuFileChangePIN;
        private CtrlResidentFlags ctrlResidentFlags1;
        private VelretoButton btnLaunchClinicals;
        private System.IO.Ports.SerialPort serialPort1;
        private PictureBox pictureBox1;
        private MenuItem mnuHelpeLearnings;

        private Label lblDOB;

        private MenuItem menuCustomerConnect;
    }
}
