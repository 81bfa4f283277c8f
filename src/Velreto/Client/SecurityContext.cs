/*
 * Holds the signed-in user's security state for the client and decides what that user may see or
 * change. Login sends credentials to the server UserSecurity proxy. ProcessNewSecurityContext
 * loads the returned XML into SecurityDOM, copies its attributes into fields and fetches the
 * application menu. CheckAccess answers panel and field access questions from that document, and
 * SetPanelSecurity applies the answers to WinForms controls. RecordActivity, which CheckAccess
 * also calls, enforces the idle timeout. A background loop started after login polls for pending
 * workstation authorization events and drives the notification. Logout stops the loop, logs the
 * event and clears every user field. Most server calls carry a time-derived key from GenerateKey
 * and the WorkstationID.
 */
using System;
using System.Data;
using System.Xml;
using System.Management;
using System.Windows.Forms;

using Velreto.Client.Common;
using System.Threading;
using System.Threading.Tasks;

namespace Velreto.Client
{
    /// <summary>
    /// One instance holds the whole session. Login must succeed before CheckAccess returns anything
    /// but NO_ACCESS (online) or 0 (offline). Logout returns the instance to its logged-out state,
    /// and the same object can then log in again.
    /// </summary>
    public class SecurityContext
    {

        #region " variables, constants "
        /// <summary>
        /// Login results. LOGIN_SUCCESS and INVALID_CARD_SERIAL_NUMBER are produced locally. The
        /// other negative codes come from a short numeric reply from the server, converted
        /// directly, so a reply of "-10" becomes INVALID_PASSWORD.
        /// </summary>
        public enum LoginReturnCodes
        {
            /// <summary>
            /// Returned when no answer was obtained: RecordActivity reported a timeout, the server
            /// call or result processing threw, or an exception was swallowed by Login's catch.
            /// </summary>
            NO_RESPONSE = int.MinValue,
            LOGIN_SUCCESS = 0,
            ACCOUNT_LOCKED = -1,
            ACCOUNT_DEACTIVATED = -2,
            ACCOUNT_TERMINATED = -3,
            INVALID_PASSWORD = -10,
            INVALID_USERNAME = -11,
            INVALID_ORG_UNIT = -12,
            UNAUTHORIZED_WORKSTATION = -13,
            APPLICATION_LOCKED = -14,
            PASSWORD_EXPIRED = -15,
            INVALID_USER_ID = -16,
            INVALID_PIN = -17,
            PIN_EXPIRED = -18,
            PATCH_NEEDED = -19,
            INVALID_SUPPORT_LOGIN = -80, //send person to customer support
            INVALID_CARD_SERIAL_NUMBER = -88
        }

        //Security remains its' own object instead of using the ServerProxy object. Because of this,
        //we have created some delegates to handle the messaging requests (which look at WorkstationAuthenitication_OpenMessageCounter
        //which returns true if there are messages to show) so that we can show the message to the user that they have messages they need to check.
        public delegate void NotifyMessageDelegate(bool Notify, bool PlaySound, bool ShowBalloon);
        public static DateTime LastMessageCheck = DateTime.MinValue;
        
        /// <summary>
        /// Current security document as returned by the server, with a /Security root whose
        /// attributes describe the user and PanelSecurity children holding access levels.
        /// CheckAccess and the role methods read it, and Logout replaces it with an empty document.
        /// </summary>
        XmlDocument SecurityDOM = new XmlDocument();
        bool mLoggedIn = false;
        private string mUserName = "";
        private int mUserID;
        private int mOrgUnitID = 0;
        private string mOrgUnitName = "";
        private int mOrgUnitType = 0;
        private int mEMRLevel = 0;
        private string mUnitFilter = "";
        private int mClinicianID = 0;
        private int mOrderPermission = 0;
        private int mOVVersion = 0;
        private int mAppOnline = 0;
        private int mEnableCareChart = 0;
        private int mEnableOrders = 0;
        private int mEnableWorkflowEvent = 0;
        private string mPassword = "";
        private DateTime mLoginTime = DateTime.MinValue;
        private XmlDocument ApplicationMenuDOM = new XmlDocument();
        /// <summary>
        /// Time of the last call to RecordActivity. It starts at construction time, so the idle
        /// window also counts from there.
        /// </summary>
        private DateTime mActivityDate = DateTime.Now;
        /// <summary>
        /// Idle limit in minutes used by RecordActivity. A value of 0 or less turns the timeout
        /// off.
        /// </summary>
        private int mTimeoutMinutes = 120;
        private string mBackUpShare = String.Empty;
        private string mBackUpDir = String.Empty;
        private string mBackUpPassword = String.Empty;
        /// <summary>
        /// Server-time launch moment, set once in the constructor and sent with every login
        /// request.
        /// </summary>
        private DateTime dtLaunchTime = DateTime.MinValue;
        private string mTimeZone = "";
        private string mSupportUser = "";
        private string mSupportPassword = "";
        private int mIntegratedFacility = 0;
        private int mActiveUnityFacility = 0;
        private int mAccountLinked = 0;
        /// <summary>
        /// Array1, Array2 and Array3 are the three ten-entry substitution tables GenerateKey
        /// indexes with a single digit 0-9, so each must keep exactly ten characters.
        /// </summary>
        private char[] Array1 = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J' };
        private char[] Array2 = new char[] { 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T' };
        private char[] Array3 = new char[] { 'U', 'V', 'W', 'X', 'Y', 'Z', '!', '@', '#', '$' };
        private string mCardSerialNumber = "";
        /// <summary>
        /// int.MinValue marks "not set" for this field and the tag ID below until the hardware
        /// properties assign them.
        /// </summary>
        private int mintAuthenticationStoredUserID = int.MinValue;
        private int mintAuthenticationCurrentTagID = int.MinValue;
        /// <summary>
        /// Raw XML string of the last successful login reply, kept alongside the parsed
        /// SecurityDOM.
        /// </summary>
        public string SecurityValue;
        private const int PANEL_DEFAULT_SECURITY = 3;
        /// <summary>
        /// Milliseconds the polling loop sleeps per tick. Twelve ticks make one poll, so changing
        /// this also changes the poll interval.
        /// </summary>
        private int delay = 5000;
        private DateTime dtLastBalloon = DateTime.MinValue; //track when last balloon auth message was shown to user
        private DateTime dtLastSound = DateTime.MinValue; //track when last sound for auth was played

        /// <summary>
        /// Raised after a successful login has loaded the security fields and menu, and again after
        /// Logout has cleared them, so handlers always see the finished state.
        /// </summary>
        public event EventHandler OnSecurityContextChange;
        /// <summary>
        /// Raised from NotifyMessage each time the pending-authorization indicator is set or
        /// cleared.
        /// </summary>
        public event EventHandler OnNotifyMessage;

        #endregion
        #region "Props"

        public string SupportUser
        {
            get { return mSupportUser; }
        }
        public string SupportPassword
        {
            get { return mSupportPassword; }
            set { mSupportPassword = value; }
        }
        public int IntegratedFacility
        {
            get { return mIntegratedFacility; }
            set { mIntegratedFacility = value; }
        }
        public int ActiveUnityFacility
        {
            get { return mActiveUnityFacility; }
            set { mActiveUnityFacility = value; }
        }
        public int AccountLinked
        {
            get { return mAccountLinked; }
            set { mAccountLinked = value; }
        }
        public DateTime ActivityDate
        {
            get { return mActivityDate; }
            set { mActivityDate = value; }
        }
        /// <summary>
        /// Setting 0 here disables the idle logout in RecordActivity.
        /// </summary>
        public int TimeoutMinutes
        {
            get { return mTimeoutMinutes; }
            set { mTimeoutMinutes = value; }
        }

        /// <summary>
        /// Logout assigns a new XmlDocument, so a caller that kept this reference from an earlier
        /// session keeps the old menu.
        /// </summary>
        public XmlDocument ApplicationMenu
        {
            get { return ApplicationMenuDOM; }
        }
        public int EnableWorkflowEvent
        {
            get { return mEnableWorkflowEvent; }
        }
        public string TimeZone
        {
            get { return mTimeZone; }
        }

        public int OrgUnitType
        {
            get { return mOrgUnitType; }
        }
        public int EnableCareChart
        {
            get { return mEnableCareChart; }
        }

        public int EnableOrders
        {
            get { return mEnableOrders; }
        }
        public int EMRLevel
        {
            get { return mEMRLevel; }
        }
        public int OVVersion
        {
            get { return mOVVersion; }
        }
        public int ClinicianID
        {
            get { return mClinicianID; }
        }
        public int OrderPermission
        {
            get { return mOrderPermission; }
        }
        public DateTime LoginTime
        {
            get { return mLoginTime; }
        }
        public string UserName
        {
            get { return mUserName; }
        }
        public int OrgUnitID
        {
            get { return mOrgUnitID; }
            set { mOrgUnitID = value; }
        }
        public string OrgUnitName
        {
            get { return mOrgUnitName; }
            set { mOrgUnitName = value; }
        }
        public int UserID
        {
            get { return mUserID; }
        }
        /// <summary>
        /// Holds the Password attribute from the server reply, or the value given to
        /// UpdatePassword. Login reuses it when called with blank credentials while logged in.
        /// </summary>
        public string Password
        {
            get { return mPassword; }
        }
        public string CardSerialNumber
        {
            get { return mCardSerialNumber; }
            set { mCardSerialNumber = value; }
        }

        /// <summary>
        /// Turns true only in ProcessNewSecurityContext and false only in Logout.
        /// </summary>
        public bool LoggedIn
        {
            get { return mLoggedIn; }
        }

        public int AppOnline
        {
            get { return mAppOnline; }
            set { mAppOnline = value; }
        }

        public string BackUpShare
        {
            get { return mBackUpShare; }
            set { mBackUpShare = value; }
        }
        public string BackUpDir
        {
            get { return mBackUpDir; }
            set { mBackUpDir = value; }
        }
        public string BackUpPassword
        {
            get { return mBackUpPassword; }
            set { mBackUpPassword = value; }
        }
        /// <summary>
        /// Set by the caller to one of the AUTH_MECHANISM flags. ProcessNewSecurityContext compares
        /// it with equality, so a combined value such as USB|SMARTCARD (5) skips the card serial
        /// check.
        /// </summary>
        public int AuthenticationCurrentMechanismBit
        {
            get { return mintAuthenticationCurrentMechanismBit; }
            set { mintAuthenticationCurrentMechanismBit = value; }
        }
        /// <summary>
        /// Despite the property name, this reads and writes mintAuthenticationStoredUserID.
        /// </summary>
        public int AuthenticationCurrentHardwareUserID
        {
            get { return mintAuthenticationStoredUserID; }
            set { mintAuthenticationStoredUserID = value; }
        }
        public int AuthenticationCurrentHardwareTagID
        {
            get { return mintAuthenticationCurrentTagID; }
            set { mintAuthenticationCurrentTagID = value; }
        }
        private int mintAuthenticationCurrentMechanismBit;
        /// <summary>
        /// Single-bit flag values (1, 2, 4), so they can be combined with bitwise OR.
        /// </summary>
        public const int AUTH_MECHANISM_USB = 0x1;
        public const int AUTH_MECHANISM_RFID = 0x2;
        public const int AUTH_MECHANISM_SMARTCARD = 0x4;

        /// <summary>
        /// Created by StartAuthCheck and cancelled by Logout. It is null until the first
        /// StartAuthCheck, which is how Logout knows whether polling was ever started.
        /// </summary>
        CancellationTokenSource cancellationTokenSource;
        public void StartAuthCheck()
        {
            //this is started after a user is logged in but has not logged out outing the current session.
            //it will run in a thread and will continue until LogOut is executed.
            cancellationTokenSource = new CancellationTokenSource();
            
            // The loop reads this token only after each sleep, so a cancel takes effect within one
            // delay period, about 5 seconds.
            var token = cancellationTokenSource.Token;

            // LongRunning asks the scheduler for a dedicated thread, since this loop blocks in
            // Thread.Sleep for the whole session. Passing the token means a task cancelled before
            // it starts never runs.
            Task.Factory.StartNew(() => // must have () when using lambda syntax
            {
                int i = 0;

                // The first poll runs at once, so a user sees pending events right after login
                // instead of a minute later.
                CheckAuthCount(); //check when first view the app.
                do
                {
                    i += 1;

                    // i counts 5-second ticks, and every 12th tick (12 x 5000 ms = 60 s) triggers
                    // a poll and resets the counter.
                    if (i % 12 == 0) // check every 60 seconds
                    {
                        CheckAuthCount();
                        i = 0;
                    }
                    System.Threading.Thread.Sleep(delay);
                } while (!token.IsCancellationRequested);
            }, token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        /// <summary>
        /// True while the last poll found pending events. It lets the first pending poll after a
        /// quiet period play the sound, and it lets the notification be cleared only once when the
        /// queue empties.
        /// </summary>
        bool LastAuthRunStat;
        public void CheckAuthCount()
        {
            // A new server proxy is created on every poll. Any failure, including one from
            // GenerateKey or the notification call, is swallowed by the empty catch.
            Velreto.Server.UserSecurity SecurityProxy = new Velreto.Server.UserSecurity();
            try
            {
                // The poll is authenticated with the same workstation/user/key string GenerateKey
                // gives every server call. Any count above zero counts as pending.
                if (SecurityProxy.WorkstationPendingPoll(this.GenerateKey()) > 0)
                {
                    //we have authentication events pending is the queue
                    bool ShowMessageDialog = false;
                    bool PlaySound = false;

                    //if this is the first time its true after a false, do balloon and sound
                    if (this.LastAuthRunStat == false)
                    {                      
                        // Example timeline with events pending throughout: at 0 minutes both sound
                        // and balloon fire; at 34 minutes only the balloon (more than 33 since the
                        // last balloon); at 61 minutes both again. The 60-minute check runs first
                        // so it resets the balloon clock too.
                        this.LastAuthRunStat = true;
                        PlaySound = true;
                        ShowMessageDialog = true;
                        
                        dtLastBalloon = System.DateTime.Now;
                        dtLastSound = System.DateTime.Now;
                    }

                    //if 60 minutes have elapsed since last sound, do balloon and sound
                    if ((System.DateTime.Now - dtLastSound).TotalMinutes > 60  ) 
                    {                      
                        ShowMessageDialog = true;
                        PlaySound = true;
                        dtLastBalloon = System.DateTime.Now;
                        dtLastSound = System.DateTime.Now;
                    }

                    //if 33 minutes have elapsed since last balloon, show message
                    if ((System.DateTime.Now - dtLastBalloon).TotalMinutes > 33  ) 
                    {                      
                        ShowMessageDialog = true;                      
                        dtLastBalloon = System.DateTime.Now;
                    }
                    // Notify is sent as true on every poll that finds events, even when neither
                    // sound nor balloon is due, so the indicator stays set. The call goes through
                    // Cache.FormStart.Invoke instead of calling NotifyMessage directly.
                    Cache.FormStart.Invoke(new NotifyMessageDelegate(NotifyMessage), new object[] { true, PlaySound, ShowMessageDialog });
                }
                else
                {
                    //in case events are resolved 
                    if (this.LastAuthRunStat == true)
                    {
                        // Sent once, on the first empty poll after a pending one. Resetting
                        // LastAuthRunStat makes the next pending event play the sound immediately.
                        Cache.FormStart.Invoke(new NotifyMessageDelegate(NotifyMessage), new object[] { false, false, false });
                        this.LastAuthRunStat = false;
                    }
                }
            }
            catch
            {
                //don't worry about message counter failure. not critical.
            }
        }

        /// <summary>
        /// Builds the authentication string "WorkstationID,UserName,key,UserID" sent with server
        /// calls. The key mixes random digits with the six digits of an hour counter, and then some
        /// digits are replaced with letters or symbols.
        /// </summary>
        public string GenerateKey()
        {
            TimeSpan ts;
            // Hours elapsed since a fixed epoch, measured in server time so every workstation in
            // the same hour computes the same counter.
            ts = Common.CommonFunctions.TZConvertDate(System.DateTime.Now, "local", "server") - System.DateTime.Parse("1/1/2007");

            // Modulo 1000000 keeps the counter within six digits so the "000000" format below
            // always gives exactly six characters.
            int intConvertEnc = Convert.ToInt32(ts.TotalHours) % 1000000;
            if (!mLoggedIn)
            {
                // A logged-out context sends 999999 in place of the hour counter.
                intConvertEnc = 999999;
            }

            // Zero-padded, so a counter of 1234 becomes "001234" and every Substring index below
            // exists.
            string strConvertEnc = intConvertEnc.ToString("000000");
            Random r = new Random();
            // Random.Next excludes its upper bound, so the pieces are 2, 1, 3, 2 and 1 random
            // digits, and the key is always 16 characters. For a counter string "123456" the
            // layout is RR 6 R 4 RRR 3 R 5 RR 1 R 2, where R is random.
            string strKey =
                r.Next(10, 99).ToString() +
                strConvertEnc.Substring(5, 1) +
                r.Next(1, 9).ToString() +
                strConvertEnc.Substring(3, 1) +
                r.Next(100, 999).ToString() +
                strConvertEnc.Substring(2, 1) +
                r.Next(1, 9).ToString() +
                strConvertEnc.Substring(4, 1) +
                r.Next(10, 99).ToString() +
                strConvertEnc.Substring(0, 1) +
                r.Next(1, 9).ToString() +
                strConvertEnc.Substring(1, 1);

            // Remove followed by Insert replaces exactly one character, so the length stays 16.
            // Only position i changes, so the character read on the next pass is still an
            // unreplaced digit.
            for (int i = 0; i < strKey.Length; i++)
            {
                // Each digit 0-9 becomes the index into one of the three ten-character tables.
                int intPick = System.Convert.ToInt32(strKey.Substring(i, 1));
                // The generator is seeded from the current clock second plus the position, so two
                // keys built within the same second choose the same tables.
                Random r2 = new Random(System.DateTime.Now.Second + i);
                // Next(1, 5) yields 1 to 4. For 1, 2 or 3 the digit is swapped for the character
                // at that index in Array1, Array2 or Array3; for 4 no case matches and the digit
                // stays. With digit 6 and a roll of 2, Array2[6] replaces it.
                switch (r2.Next(1, 5))
                {
                    case 1:
                        strKey = strKey.Remove(i, 1);
                        strKey = strKey.Insert(i, Array1[intPick].ToString());
                        break;
                    case 2:
                        strKey = strKey.Remove(i, 1);
                        strKey = strKey.Insert(i, Array2[intPick].ToString());
                        break;
                    case 3:
                        strKey = strKey.Remove(i, 1);
                        strKey = strKey.Insert(i, Array3[intPick].ToString());
                        break;
                }
            }
            // WorkstationID contains ':' but no comma, so a comma in the user name is the only
            // thing that can shift these four comma-separated fields.
            return this.WorkstationID + "," + this.mUserName + "," + strKey + "," + this.mUserID.ToString();
        }

        /// <summary>Provides for a visual indicator that authentication events pending</summary>                
        public void NotifyMessage(bool Notify, bool PlaySound, bool ShowBalloon)
        {
            ((Velreto.Client.Common.iFormStart)Velreto.Client.Cache.FormStart).SetMessageNotification(Notify, PlaySound, ShowBalloon);
            // Raised after the form indicator has been updated, and only when at least one handler
            // is attached.
            if (OnNotifyMessage != null)
            {
                OnNotifyMessage(this, new EventArgs());
            }
        }

        /// <summary>
        /// Changes only the in-memory copy that blank-credential re-logins send; no server call is
        /// made here.
        /// </summary>
        public void UpdatePassword(string NewPassword)
        {
            mPassword = NewPassword;
        }

        /// <summary>
        /// Walks a panel's controls and restricts each one by the access CheckAccess returns for
        /// the panel and the control's AccessibleName. Access levels other than READ_ONLY and
        /// NO_ACCESS leave a control untouched, so this method only restricts and never restores a
        /// control that an earlier pass disabled.
        /// </summary>
        public void SetPanelSecurity(Control.ControlCollection Controls, string PanelName)
        {
            //after the panel is loaded, we will set the security controls at panel level and field level
            //THIS SHOULD BE RUN ON EVERY PANEL
            foreach (Control C in Controls)
            {
                // Types are matched by exact runtime type name, so a subclass of TextBox, ComboBox
                // and so on fails these tests and falls through to the final branch, which only
                // recurses into its children. Button is the exception, matched with "is".
                if (C.GetType().ToString().Equals("System.Windows.Forms.TextBox"))
                {
                    switch (this.CheckAccess(PanelName, ((TextBox)C).AccessibleName,0,false))
                    {
                        case (int)AccessLevel.READ_ONLY:
                            ((TextBox)C).ReadOnly = true;
                            ((TextBox)C).TabStop = false;
                            break;
                        // PasswordChar 42 ('*') masks the text. Multiline is turned off because a
                        // TextBox ignores PasswordChar while multiline.
                        case (int)AccessLevel.NO_ACCESS:
                            ((TextBox)C).ReadOnly = true;
                            ((TextBox)C).TabStop = false;
                            ((TextBox)C).PasswordChar = (Char)42;
                            ((TextBox)C).Multiline = false;
                            break;
                    }
                }
                else if (C.GetType().ToString().Equals("System.Windows.Forms.ComboBox"))
                {
                    switch (this.CheckAccess(PanelName, ((ComboBox)C).AccessibleName,0,false))
                    {
                        case (int)AccessLevel.READ_ONLY:
                            ((ComboBox)C).Enabled = false;
                            break;
                        case (int)AccessLevel.NO_ACCESS:
                            ((ComboBox)C).Enabled = false;
                            ((ComboBox)C).DrawMode = DrawMode.OwnerDrawFixed;
                            break;
                    }
                }
                else if (C.GetType().ToString().Equals("System.Windows.Forms.CheckBox"))
                {
                    switch (this.CheckAccess(PanelName, ((CheckBox)C).AccessibleName,0,false))
                    {
                        case (int)AccessLevel.READ_ONLY:
                            ((CheckBox)C).Enabled = false;
                            break;
                        case (int)AccessLevel.NO_ACCESS:
                            ((CheckBox)C).Enabled = false;
                            ((CheckBox)C).Visible = false;
                            break;
                    }
                }
                else if (C is Button)
                {
                    //DONT MESS WITH RED X CANCEL BUTTON
                    if (((Button)C).AccessibleName != "Cancel Button")
                    {
                        // A control with an empty AccessibleName gets the panel-level access,
                        // because CheckAccess treats an empty field name as a form-level query.
                        switch (CheckAccess(PanelName, ((Button)C).AccessibleName,0,false))
                        {
                            // On read-only panels buttons stay enabled unless they are the custom
                            // button type with ReadOnlyDisabled set. Only NO_ACCESS always
                            // disables them.
                            case (int)AccessLevel.READ_ONLY:
                                //some buttons we want to remain visible and enabled when readonly
                                if (C is Velreto.Client.Common.VelretoButton)
                                {
                                    if (((Velreto.Client.Common.VelretoButton)C).ReadOnlyDisabled)
                                    {
                                        ((Button)C).Enabled = false;
                                    }
                                }
                                break;
                            case (int)AccessLevel.NO_ACCESS:
                                ((Button)C).Enabled = false;
                                break;
                        }
                    }
                }
                else if (C.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
                {
                    switch (this.CheckAccess(PanelName, ((RadioButton)C).AccessibleName,0,false))
                    {
                        case (int)AccessLevel.READ_ONLY:
                            ((RadioButton)C).Enabled = false;
                            break;
                        case (int)AccessLevel.NO_ACCESS:
                            ((RadioButton)C).Enabled = false;
                            ((RadioButton)C).Visible = false;
                            break;
                    }
                }
                else if (C.GetType().ToString().Equals("System.Windows.Forms.DateTimePicker"))
                {
                    switch (this.CheckAccess(PanelName, ((DateTimePicker)C).AccessibleName,0,false))
                    {
                        case (int)AccessLevel.READ_ONLY:
                            ((DateTimePicker)C).Enabled = false;
                            break;
                        case (int)AccessLevel.NO_ACCESS:
                            ((DateTimePicker)C).Enabled = false;
                            break;
                    }
                }
                else if (C.GetType().ToString().Equals("Velreto.Client.Common.CustomComboBox"))
                {
                    ((Common.CustomComboBox)C).SetSecurityLevel(this.CheckAccess(PanelName, ((CustomComboBox)C).AccessibleName,0,false));
                }
                else if (C.GetType().ToString().Equals("Velreto.Client.Common.DateTimePickerCustom"))
                {
                    ((DateTimePickerCustom)C).SetSecurityLevel(this.CheckAccess(PanelName, ((DateTimePickerCustom)C).AccessibleName,0,false));
                }
                else if ( C.GetType().ToString().Equals("Velreto.Client.Common.CheckBoxList"))
                {
                    ((CheckBoxList)C).SetSecurity(this.CheckAccess(PanelName, ((CheckBoxList)C).AccessibleName,0,false));
                }
                else if (C.GetType().ToString().Equals("Velreto.Client.Common.UserDefinedField"))
                {
                    ((UserDefinedField)C).SetSecurity(this.CheckAccess(PanelName, ((UserDefinedField)C).AccessibleName,0,false));
                }
                else
                {
                    // Labels and picture boxes can only be hidden, never made read-only, and their
                    // children are not visited.
                    int intSecurityLevel = 0;
                    if (C.GetType().ToString().Equals("System.Windows.Forms.Label"))
                    {
                        intSecurityLevel = this.CheckAccess(PanelName, ((Label)C).AccessibleName,0,false);
                        if (intSecurityLevel == (int)AccessLevel.NO_ACCESS)
                        {
                            ((Label)C).Visible = false;
                        }
                    }
                    else if (C.GetType().ToString().Equals("System.Windows.Forms.PictureBox"))
                    {
                        intSecurityLevel = this.CheckAccess(PanelName, ((PictureBox)C).AccessibleName,0,false);
                        if (intSecurityLevel == (int)AccessLevel.NO_ACCESS)
                        {
                            ((PictureBox)C).Visible = false;
                        }
                    }
                    else
                    {
                        // Containers such as panels and group boxes, and any type not matched
                        // above, are handled by recursing with the same PanelName, so nested
                        // fields are looked up under the same panel.
                        SetPanelSecurity(C.Controls, PanelName);
                    }
                }

            }
            ;
        }

        #endregion

        #region Login Logout

        /// <summary>
        /// The launch time is converted to server time and then shifted by Cache.tsOffset before it
        /// is sent with each login.
        /// </summary>
        public SecurityContext()
        {
            mLoggedIn = false;

            //security was not initialized with the correct date. 
            this.dtLaunchTime = CommonFunctions.TZConvertDate(System.DateTime.Now, "local", "server") + Cache.tsOffset;

        }

        /// <summary>
        /// Authenticates by user name and password for the given org unit. If the context has
        /// already timed out, RecordActivity logs out and shows its message, and this returns
        /// NO_RESPONSE without contacting the server.
        /// </summary>
        public LoginReturnCodes Login(string UserName, string Password, int OrgUnitID)
        {
            SecurityContext.LoginReturnCodes loginReturnCode = LoginReturnCodes.NO_RESPONSE;

            if (this.RecordActivity())
            {
                mUnitFilter = "";
                // Both strings blank while logged in means re-authenticate the current session
                // with the stored name and password. Blank credentials while logged out are sent
                // to the server as they are.
                if (UserName == "" & Password == "" & this.mLoggedIn == true)
                {
                    //session re-check as secondary authentication, credentials checked already when logged in
                    UserName = this.mUserName;
                    Password = this.mPassword;
                }

                Velreto.Server.UserSecurity SecurityProxy = new Velreto.Server.UserSecurity();

                try
                {
                    // The reply is either a short numeric error code or the full security XML. The
                    // same length test in ProcessNewSecurityContext tells them apart.
                    string pstrResultXml = SecurityProxy.LoginUser(UserName, Password, this.WorkstationID, OrgUnitID, dtLaunchTime);

                    bool LoginSuccess = true;
                    mSupportUser = "";
                    mSupportPassword = "";
                    // The support dialog appears only for the "helpdesklogin" account, and only
                    // after the server has accepted it with a full XML reply.
                    if (pstrResultXml.Length > 4)
                    {
                        //check for support needed
                        if (UserName.ToLower() == "helpdesklogin")
                        {
                            LoginSuccess = false;

                            // The dialog is modal and blocks until closed. Only an OK result keeps
                            // the support credentials; they are then appended as "user::support"
                            // in every access log.
                            frmSupportLogin frmSupport = new frmSupportLogin(this.WorkstationID);
                            frmSupport.StartPosition = FormStartPosition.CenterParent;
                            frmSupport.ShowDialog();
                            if (frmSupport.DialogResult == DialogResult.OK)
                            {
                                mSupportUser = frmSupport.SupportUser;
                                mSupportPassword = frmSupport.SupportPassword;
                                LoginSuccess = true;
                            }
                        }
                    }

                    if (LoginSuccess)
                    {
                        loginReturnCode = ProcessNewSecurityContext(pstrResultXml, ref SecurityProxy);
                    }
                    else
                    {
                         // Cancelling the support dialog discards the server's XML, so no security
                         // context is loaded.
                         loginReturnCode = LoginReturnCodes.INVALID_SUPPORT_LOGIN;

                    }

                }
                catch
                {

                }

            }

            // Any exception from the proxy or from processing leaves the initial NO_RESPONSE.
            return loginReturnCode;
        }



        /// <summary>
        /// Same flow as the name/password login, but authenticates with a user ID and PIN, and has
        /// no support-login step or blank-credential reuse.
        /// </summary>
        public LoginReturnCodes Login(int pintUserID, int pintPIN)
        {
            SecurityContext.LoginReturnCodes loginReturnCode = LoginReturnCodes.NO_RESPONSE;
            if (this.RecordActivity())
            {
                //refresh filter
                mUnitFilter = "";

                Velreto.Server.UserSecurity SecurityProxy = new Velreto.Server.UserSecurity();
                try
                {
                    string pstrResultXml = SecurityProxy.LoginUserIDPIN(pintUserID, pintPIN, this.WorkstationID, dtLaunchTime);
                    loginReturnCode = ProcessNewSecurityContext(pstrResultXml, ref SecurityProxy);
                }
                catch
                {

                }

            }
            return loginReturnCode;
        }
        /// <summary>
        /// Turns a server login reply into session state: short replies are error codes, and longer
        /// ones are parsed as XML and copied into fields. On success it fetches the menu, raises
        /// OnSecurityContextChange and may start the authorization polling.
        /// </summary>
        private LoginReturnCodes ProcessNewSecurityContext(string pstrResultXml, ref Velreto.Server.UserSecurity pobjUserSecurity)
        {
            // A reply such as "-15" is converted straight to the enum (PASSWORD_EXPIRED). A
            // non-numeric short reply makes Convert throw, which the calling Login's catch turns
            // into NO_RESPONSE.
            if (pstrResultXml.Length < 4)
            {
                //login error
                LoginReturnCodes loginError = (LoginReturnCodes)System.Convert.ToInt32(pstrResultXml);
                this.ClearTempFolder();
                return loginError;
            }
            else
            {
                SecurityValue = pstrResultXml;
                // SecurityValue and SecurityDOM hold the new reply from here on, even if the card
                // check below then rejects the login.
                SecurityDOM.LoadXml(pstrResultXml);

                //check @CardSerialNumber if authentication mechanism is smart card
                if (mintAuthenticationCurrentMechanismBit == AUTH_MECHANISM_SMARTCARD)
                {
                    // A missing CardSerialNumber attribute makes SelectSingleNode return null and
                    // .Value throw, and the empty catch leaves the string empty, which skips the
                    // comparison.
                    string strLastUserCSN = "";
                    try
                    {
                        strLastUserCSN = SecurityDOM.SelectSingleNode("/Security/@CardSerialNumber").Value;
                    }
                    catch { }

                    // The check applies only when both the document and the card reader supply a
                    // serial number; an empty value on either side lets the login through.
                    if (strLastUserCSN.Length > 0 && mCardSerialNumber.Length > 0)
                    {
                        //serial number present, both last user and new user, they must match.
                        if (strLastUserCSN != mCardSerialNumber)
                        {
                            //card identifies a different user than the current user.
                            return LoginReturnCodes.INVALID_CARD_SERIAL_NUMBER;
                        }                        
                    }
                }

                // These five attributes are required. A missing one throws out of this method, and
                // Login then reports NO_RESPONSE.
                mLoggedIn = true;
                mUserName = SecurityDOM.SelectSingleNode("/Security/@UserName").Value;
                mPassword = SecurityDOM.SelectSingleNode("/Security/@Password").Value;
                mOrgUnitID = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@OrgUnitID").Value);
                mOrgUnitName = SecurityDOM.SelectSingleNode("/Security/@OrgUnitName").Value;
                mUserID = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@UserID").Value);

                // Optional values are zeroed first, so an attribute missing from this reply falls
                // back to 0 or "" rather than the previous user's value.
                mEMRLevel = 0;
                mClinicianID = 0;
                mOrderPermission = 0;
                mOVVersion = 0;
                mAppOnline = 0 ;
                mEnableOrders = 0;
                mEnableCareChart = 0;
                mEnableWorkflowEvent = 0;
                mTimeZone = "";

                mIntegratedFacility = 0;
                mActiveUnityFacility = 0;
                mAccountLinked = 0;

                // Each optional attribute has its own try, so one missing or non-numeric attribute
                // does not stop the rest from loading.
                try { mAccountLinked = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@AccountLinked").Value); }
                catch { }


                try { mIntegratedFacility = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@IntegratedFacility").Value); }
                catch { }

                try { mActiveUnityFacility = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@UnityActiveFacility").Value); }
                catch { }

                try { mTimeZone = SecurityDOM.SelectSingleNode("/Security/@TimeZone").Value; }
                catch { }

                try { mOrgUnitType = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@OrgUnitType").Value); }
                catch { }
                try { mEnableCareChart = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@EnableCareChart").Value); }
                catch { }
                try { mEnableOrders = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@EnableOrders").Value); }
                catch { }
                try { mEnableWorkflowEvent = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@EnableWorkflowEvent").Value); }
                catch { }
                try { mOVVersion = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@OVVersion").Value); }
                catch { }
                try { mLoginTime = System.DateTime.Parse(SecurityDOM.SelectSingleNode("/Security/@LoginTime").Value); }
                catch { }
                try { mClinicianID = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@ClinicianID").Value); }
                catch { }
                try { mOrderPermission = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@OrderPermission").Value); }
                catch { }
                try { mAppOnline = System.Convert.ToInt32(SecurityDOM.SelectSingleNode("/Security/@AppOnline").Value); }
                catch { }

                // Needs mOrgUnitID and the logged-in state set above, because GenerateKey sends
                // the real hour counter only when mLoggedIn is true.
                ApplicationMenuDOM.LoadXml(pobjUserSecurity.GetApplicationMenu(this.mOrgUnitID, this.GenerateKey()));

                // Raised only after the menu and every field are loaded, so handlers can read a
                // complete context.
                if (OnSecurityContextChange != null)
                {
                    OnSecurityContextChange(this, new EventArgs());
                }

                // Polling starts only for users with read-write access to the "Workstation
                // Authorization" panel. This CheckAccess call also refreshes the activity time.
                if (this.CheckAccess("Workstation Authorization", "",0,false) == (int)AccessLevel.READ_WRITE)
                {
                    this.StartAuthCheck();
                }

                this.ClearTempFolder();
                return LoginReturnCodes.LOGIN_SUCCESS;
            }

        }



        /// <summary>
        /// Ends the session: it stops the polling loop and clears the indicator, logs the logout,
        /// resets the user fields and documents, notifies listeners, and empties the temp folder.
        /// RecordActivity also calls it on timeout, and CheckAccess calls it on a forced logout.
        /// </summary>
        public void Logout()
        {
            string logString = mUserName;
            if (mSupportUser.Length > 0) { logString += "::" + mSupportUser; }
            Velreto.Server.UserSecurity objSecurity = new Velreto.Server.UserSecurity();

            // Only a context that started polling has a token source, so users without workstation
            // authorization access skip this block.
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
                ((Velreto.Client.Common.iFormStart)Velreto.Client.Cache.FormStart).SetMessageNotification(false, false, false);
                this.LastAuthRunStat = false;

                dtLastBalloon = DateTime.MinValue;
                dtLastSound = DateTime.MinValue;
            }

            // The logout is logged before the fields are cleared, because the call needs the user
            // ID, name and org unit.
            objSecurity.LogAccess(logString, this.mUserID, this.WorkstationID, this.mOrgUnitID, "", 0, (int)Velreto.Client.Common.AccessEvents.Logout,0);
            mLoggedIn = false;
            // Fresh documents rather than cleared ones, so CheckAccess now finds no PanelSecurity
            // nodes and GetCurrentRoles falls back to an empty Roles element.
            SecurityDOM = new XmlDocument();
            ApplicationMenuDOM = new XmlDocument();
            mUserID = 0;
            mUserName = "";
            mPassword = "";
            mOrgUnitID = 0;
            mOrgUnitName = "";
            mOrgUnitType = 0;
            mEMRLevel = 0;
            mUnitFilter = "";
            mClinicianID = 0;
            mOrderPermission = 0;
            mOVVersion = 0;
            mTimeZone = "";
            mIntegratedFacility = 0;
            mActiveUnityFacility = 0;
            mAccountLinked = 0;
            mSupportUser = "";
            mSupportPassword = "";

            //reset security context and notify everyone we logged off
            if (OnSecurityContextChange != null)
            {
                // Raised after every field is reset, so listeners see the logged-out state.
                OnSecurityContextChange(this, new EventArgs());
            }

            this.ClearTempFolder();

        }

        /// <summary>
        /// Deletes the files directly inside the application's "temp" folder; subfolders are left
        /// alone. Each delete failure, such as a locked file, is ignored so the rest still go. Runs
        /// after failed logins, successful logins and logouts.
        /// </summary>
        void ClearTempFolder()
        {
            //Loop thru and cleanup random temp folder
            System.IO.DirectoryInfo dir;
            dir = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "temp");
            if (dir.Exists)
            {
                foreach (System.IO.FileInfo fi in dir.GetFiles("*.*"))
                {
                    try { System.IO.File.Delete(fi.FullName); }
                    catch { }
                }
            }

        }

        #endregion


        #region Security Functions

        //Must be called by the form load event of every form. It checks teh timeout and refreshes the timeout date
        //we need to ensure the users haven't left the device idle and walked away. 
        //If this function returns false the form load event should immediately exit. 
        public bool RecordActivity()
        {
            // Returns false only when a logged-in session had exceeded the idle limit and has just
            // been logged out. Logged-out contexts always return true.
            bool bActive = true;
            // Example: with a limit of 120, a gap of 121 minutes since the last activity logs the
            // user out. A gap of exactly 120 does not, because the test is strictly greater.
            if (this.mLoggedIn && this.mTimeoutMinutes > 0)
            {
                if (System.DateTime.Now.Subtract(this.mActivityDate).TotalMinutes > this.mTimeoutMinutes)
                {
                    // Logout runs before the message box, so the context is already cleared while
                    // the user reads the message.
                    this.Logout();
                    System.Windows.Forms.MessageBox.Show("You have been logged out of the system due to inactivity. Please log in again.");
                    bActive = false;
                }
            }
            // The activity time is refreshed even after a timeout logout, so the next window
            // starts from now.
            this.mActivityDate = System.DateTime.Now;
            return bActive;
        }

        /// <summary>Returns the security level for the supplied Panel and Field name provided.</summary>
        /// <param name="PanelName">Required: The form/panel name to check access for.</param>
        /// <param name="FieldName">If left blank, the form level access is determined. Otherwise, FieldName should be the name of the control to return the access for.</param>
        /// <param name="LogAttempt">Whether to record the access attempt in the logs, if true then this function is slow.</param>
        /// <returns>Security level, NO_ACCESS (hidden) or NONE_RESTRICTIVE_ACCESS (viewable)</returns>        
        public int CheckAccess(string PanelName, string FieldName, int EpisodeID, bool LogAttempt)
        {
            // Offline contexts (AppOnline other than ONLINE) return this initial 0 without
            // checking the document, refreshing activity or logging.
            int AccessLevel = 0;

            if (this.mAppOnline == (int)Common.OfflineMode.ONLINE)
            {
                // Every access check counts as user activity, and may itself trigger the idle
                // logout, after which the logged-out branch below applies.
                this.RecordActivity();

                if (!this.mLoggedIn)
                {
                    AccessLevel = (int)Common.AccessLevel.NO_ACCESS;
                }
                else
                {
                    //get form level access
                    System.Xml.XmlNode FormAccess = this.SecurityDOM.SelectSingleNode("/Security/PanelSecurity[@PanelName='" + PanelName + "' and @FieldName = '']");
                    // The PanelName and FieldName values are placed inside quoted XPath strings,
                    // so a name containing an apostrophe breaks the query.
                    int FormLevel;
                    if (FormAccess == null)
                    {
                        // A panel with no form-level entry is treated as NO_ACCESS, and its fields
                        // then inherit that unless a field entry exists.
                        FormLevel = (int)Common.AccessLevel.NO_ACCESS; //returned none found so default to none
                    }
                    else
                    {
                        FormLevel = System.Convert.ToInt32(FormAccess.SelectSingleNode("@Level").Value);
                    }

                    //check Field access
                    if (FieldName != "")
                    {
                        // A field entry can only narrow access, never widen it past the form
                        // level.
                        System.Xml.XmlNode FieldAccess = this.SecurityDOM.SelectSingleNode("/Security/PanelSecurity[@PanelName='" + PanelName + "' and @FieldName = '" + FieldName + "']");
                        if (FieldAccess == null)
                        {
                            // When no field entry exists, the form-level result is used unchanged.
                            AccessLevel = FormLevel; //no control found so return form access control
                        }
                        else
                        {
                            int FieldLevel;
                            FieldLevel = System.Convert.ToInt32(FieldAccess.SelectSingleNode("@Level").Value);
                            // The stricter of the two levels wins. Example: form READ_WRITE and
                            // field READ_ONLY gives READ_ONLY; form NO_ACCESS with any field level
                            // gives NO_ACCESS. Only when neither is NO_ACCESS or READ_ONLY is the
                            // result READ_WRITE.
                            if (FieldLevel == (int)Common.AccessLevel.NO_ACCESS || FormLevel == (int)Common.AccessLevel.NO_ACCESS)
                            {
                                AccessLevel = (int)Common.AccessLevel.NO_ACCESS;
                            }
                            else if (FieldLevel == (int)Common.AccessLevel.READ_ONLY || FormLevel == (int)Common.AccessLevel.READ_ONLY)
                            {
                                AccessLevel = (int)Common.AccessLevel.READ_ONLY;
                            }
                            else
                            {
                                AccessLevel = (int)Common.AccessLevel.READ_WRITE;
                            }
                        }
                    }
                    else
                    {
                        AccessLevel = FormLevel;
                    }
                }

                //log the access attempt if specified, only when the control is the form level control and not a field level control (its in the loop too much before)
                if (FieldName == "" & LogAttempt == true)
                {
                    // Logging runs only for form-level checks with LogAttempt set, and it runs
                    // even when the context is logged out. It makes a server round trip, so
                    // field-level loops never log.
                    Velreto.Server.UserSecurity objSecurity = new Velreto.Server.UserSecurity();
                    string logString = mUserName;
                    if (mSupportUser.Length > 0) { logString += "::" + mSupportUser; }

                    // The server returns a force-logout time together with recording the access.
                    DateTime ForceLogOutDateTime = objSecurity.LogAccess(logString, this.mUserID, this.WorkstationID, this.mOrgUnitID, PanelName, EpisodeID, (int)Velreto.Client.Common.AccessEvents.OpenForm, AccessLevel);
                    // A force-logout time later than this session's login time means an
                    // administrator ended the session. The user is told, logged out, and the
                    // application exits.
                    if (DateTime.Compare(this.mLoginTime, ForceLogOutDateTime) < 0)
                    {
                        //forcing a logout, clean up like the dispose event would and run logout event
                        MessageBox.Show("The System Administrator has logged you out. Please restart the application.");
                        this.Logout();
                        System.Windows.Forms.Application.Exit();
                        return (int)Common.AccessLevel.NO_ACCESS;
                    }
                }

                return AccessLevel;
            }
            else
            {
                // Offline mode skips every check and returns 0.
                return AccessLevel;
            }
        }

        /// <summary>
        /// Records a form-open event with a caller-supplied access level, with no document lookup
        /// and no force-logout check, unlike CheckAccess with LogAttempt.
        /// </summary>
        public void LogAccess(string PanelName, int EpisodeID, int ReturnAccess)
        {
            Velreto.Server.UserSecurity objSecurity = new Velreto.Server.UserSecurity();
            string logString = mUserName;
            if (mSupportUser.Length > 0) { logString += "::" + mSupportUser; }
            objSecurity.LogAccess(logString, this.mUserID, this.WorkstationID, this.mOrgUnitID, PanelName, EpisodeID, (int)Velreto.Client.Common.AccessEvents.OpenForm, ReturnAccess);
        }

        /// <summary>
        /// Defaults the facility to the current org unit.
        /// </summary>
        public void LogUsage(UsageAction xUsageActionID, int ActionID, string ExtraInfo)
        {
            LogUsage(xUsageActionID, ActionID, ExtraInfo, this.OrgUnitID);
        }

        /// <summary>
        /// Sends the usage record on a BackgroundWorker so the UI does not wait for the server. No
        /// completion handler is attached, so any exception thrown in B_DoWork is captured by the
        /// worker and never reported.
        /// </summary>
        public void LogUsage(UsageAction xUsageActionID, int ActionID, string ExtraInfo, int FacilityID)
        {
            System.ComponentModel.BackgroundWorker B = new System.ComponentModel.BackgroundWorker();
            B.DoWork += new System.ComponentModel.DoWorkEventHandler(B_DoWork);
            object[] args = new object[] { (int)xUsageActionID, ActionID, ExtraInfo, FacilityID };
            // The packing order here (action, ActionID, ExtraInfo, FacilityID) must match the
            // indexes read in B_DoWork.
            B.RunWorkerAsync(args);
        }
        /// <summary>
        /// Runs on the worker thread. It reads WorkstationID and calls GenerateKey there, so it
        /// uses whatever user state exists at that moment, not at the time LogUsage was called.
        /// </summary>
        private void B_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Velreto.Server.UserSecurity objSecurity = new Velreto.Server.UserSecurity();
            object[] arr = (object[])e.Argument;
            // arr[3] is the facility and arr[0] the action, matching the server parameter order
            // rather than the packing order.
            objSecurity.LogUsage(this.WorkstationID, (int)arr[3], (int)arr[0], (int)arr[1], arr[2].ToString(), this.GenerateKey());
        }

        public enum UsageAction : int { ViewReport = 1 }

        // Levels as CheckAccess returns them (1 read-only, 2 full, 3 none), by the names callers use.
        public enum Access : int { ViewOnly = 2, Disable = 3, Hidden = 3 }

        public enum ModuleSecurity : int { RO = 1 }

        /// <summary>
        /// These overloads all pass LogAttempt false, so they never log and never trigger a forced
        /// logout.
        /// </summary>
        public int CheckAccess(string PanelName)
        {
            return CheckAccess(PanelName, "", 0, false);
        }

        public int CheckAccess(string PanelName, string FieldName)
        {
            return CheckAccess(PanelName, FieldName, 0, false);
        }

        public int CheckAccess(string PanelName, string FieldName, int EpisodeID)
        {
            return CheckAccess(PanelName, FieldName, EpisodeID, false);
        }

        private string mstrHDSerial = String.Empty;

        /// <summary>
        /// The volume serial number is looked up once and cached; later reads reuse it. Only
        /// NotImplementedException is handled, so other WMI failures reach the caller and nothing
        /// is cached.
        /// </summary>
        private string HDDSerial
        {
            get
            {
                if (mstrHDSerial.Length == 0)
                {
                    try
                    {
                        // Uses the drive letter from the first character of the application's base
                        // directory, for example "C:" for a path that starts with C:\.
                        ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + AppDomain.CurrentDomain.BaseDirectory.Substring(0, 1) + ":\"");
                        mstrHDSerial = disk["VolumeSerialNumber"].ToString();
                    }
                    catch (NotImplementedException)
                    {
                        // Mono's System.Management has no WMI, so the drive's serial is not known there.
                        mstrHDSerial = "0";
                    }
                }

                return mstrHDSerial;
            }
        }
        /// <summary>
        /// Machine name and volume serial joined by ':'. It identifies the workstation in logins,
        /// polls, access logs and the GenerateKey string.
        /// </summary>
        public string WorkstationID
        {
            get
            {
                return Environment.MachineName + ":" + this.HDDSerial;
            }
        }

        /// <summary>
        /// Returns the MACAddress of the first adapter whose value is non-empty after trimming, or
        /// "" when none has one or the WMI query fails.
        /// </summary>
        private string GetMacAddress()
        {
            string macAddress = "";

            try
            {
                ManagementClass Mgmt = new ManagementClass("Win32_NetworkAdapter");

                ManagementObjectCollection Coll = Mgmt.GetInstances();

                foreach (ManagementObject NetworkAdapter in Coll)
                {
                    int iMacLength = 0;
                    try
                    {
                        // Adapters with no MACAddress make ToString throw, and the catch leaves
                        // the length at 0 so the adapter is skipped.
                        iMacLength = NetworkAdapter["MACAddress"].ToString().Trim().Length;

                    }
                    catch { }
                    if (iMacLength > 0)
                    {
                        macAddress = NetworkAdapter["MACAddress"].ToString();
                        break;
                    }

                }
            }
            catch
            {
            }
            return macAddress;
        }

        #endregion


        #region Security Specific Functions (materials, phamacy etc.)

        /// <summary>
        /// Always returns a Roles element: the document's /Security/Roles XML, or an empty
        /// "&lt;Roles&gt;&lt;/Roles&gt;" when the node is missing (null node, caught exception) or
        /// empty.
        /// </summary>
        public string GetCurrentRoles()
        {
            //returns masterdentry security from current xml security doc
            string strRoles = "";
            try
            {
                // OuterXml includes the Roles element itself, so the result can be passed back to
                // SetCurrentRoles unchanged.
                strRoles = this.SecurityDOM.SelectSingleNode("/Security/Roles").OuterXml;
            }
            catch
            {
                strRoles = "";
            }
            if (strRoles == "")
            {
                strRoles = "<Roles></Roles>";
            }
            return strRoles;
        }

        /// <summary>
        /// Replaces the Roles children in the local security document only; CheckAccess reads
        /// PanelSecurity nodes and is not affected. The document must already have a
        /// /Security/Roles node, or the first line throws.
        /// </summary>
        public void SetCurrentRoles(string Roles)
        {
            //parses the pharm/store security out of xml and adds it to the current security document
            this.SecurityDOM.SelectSingleNode("/Security/Roles").RemoveAll();

            XmlDocument RolesDOM = new XmlDocument();
            RolesDOM.LoadXml(Roles);

            // Expects input rooted at <Roles>. Each Role is rebuilt with only its RoleID and
            // RoleName attributes; anything else on the input Role is dropped.
            foreach (XmlNode Role in RolesDOM.SelectNodes("/Roles/Role"))
            {
                XmlNode GrabXml = SecurityDOM.CreateElement("Role");
                GrabXml.Attributes.Append(SecurityDOM.CreateAttribute("RoleID"));
                GrabXml.Attributes.Append(SecurityDOM.CreateAttribute("RoleName"));
                // A Role missing either attribute throws here, after the earlier roles have
                // already been appended and the old ones removed.
                GrabXml.Attributes["RoleID"].Value = Role.SelectSingleNode("@RoleID").Value;
                GrabXml.Attributes["RoleName"].Value = Role.SelectSingleNode("@RoleName").Value;
                this.SecurityDOM.SelectSingleNode("/Security/Roles").AppendChild(GrabXml);
            }
        }

        /// <summary>
        /// Returns the stored unit filter XML, or an empty "&lt;Units&gt;&lt;/Units&gt;" when none
        /// has been set.
        /// </summary>
        public string GetCurrentUnitFilter()
        {
            string UnitFilter = this.mUnitFilter;
            // Convert.ToString turns null into "", so a null filter also yields the default.
            if (System.Convert.ToString(this.mUnitFilter).Length == 0)
            {
                UnitFilter = "<Units></Units>";
            }
            return UnitFilter;
        }
        /// <summary>
        /// Stored as given; each login and logout resets it to "".
        /// </summary>
        public void SetCurrentUnitFilter(string Value)
        {
            this.mUnitFilter = Value;
        }


        #endregion

        #region Facility Restriction
        /// <summary>
        /// Removes from the caller's table every row whose facility column matches a facility ID in
        /// the server's "Facility" table. The column defaults to "FacilityID" when FacilityField is
        /// empty, and the same DataSet instance comes back modified.
        /// </summary>
        public System.Data.DataSet CheckReportSecurity(System.Data.DataSet dsCheck, string PanelName, string FieldName, string TableName, string FacilityField)
        {
            string FieldToCheck = "FacilityID";
            if (FacilityField.Length > 0)
            {
                FieldToCheck = FacilityField;
            }

            Velreto.Server.UserSecurity objUserSecurity = new Velreto.Server.UserSecurity();

            // The server decides which facilities to list for this user, panel and field. The call
            // is authenticated with the usual GenerateKey string.
            DataSet dsSecurity = objUserSecurity.CheckReportSecurity(this.mUserID, PanelName, FieldName, this.GenerateKey());
            foreach (DataRow dr1 in dsSecurity.Tables["Facility"].Rows)
            {
                // Select() with no filter returns only current rows, so rows deleted on an earlier
                // pass are skipped instead of throwing when their deleted values are read.
                foreach (DataRow dr2 in dsCheck.Tables[TableName].Select())
                {
                    if (System.Convert.ToInt32(dr2[FieldToCheck]) == System.Convert.ToInt32(dr1["FacilityID"]))
                    {
                        // Delete marks rows as Deleted until AcceptChanges; rows in the Added
                        // state are removed at once. Example: Facility IDs {5, 7} against rows
                        // with 5, 6 and 7 leaves only the row with 6.
                        dr2.Delete();
                    }
                }
            }
            // A DBNull in the checked column makes Convert.ToInt32 throw above, so the method
            // returns only when every compared value is numeric.
            return dsCheck;
        }
        #endregion


    }

}
