using System;

using System.Windows.Forms;

using System.Threading;
using System.Management;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

namespace Velreto.Client.USB
{
    /// <summary>
    /// Watches WMI Plug and Play creation and deletion events and raises Inserted or Removed for
    /// devices whose ID starts with DeviceID.
    /// </summary>
    public class UsbKeyNotifier
    {
        /// <summary>
        /// The UsbLoginKeyEventHandler to be called when a device with the 
        /// pre-configured Device ID is inserted.
        /// 
        /// The method's signature must contain two arguments: An `object` 
        /// representing the source object that raises this event, and a custom
        /// `UsbLoginKeyEventArgs` class with the logged-in user's UID.
        /// </summary>
        public event UsbLoginKeyEventHandler Inserted;
        /// <summary>
        /// The EventHandler to be called when a device with the  pre-configured
        /// Device ID is removed.
        /// 
        /// This is a little more basic. No custom event args class here, just 
        /// one standard EventArgs() parameter.
        /// </summary>
        public event EventHandler Removed;

        /// <summary>
        /// The ManagementEventWatcher object that listens for insert events 
        /// (other devices).
        /// </summary>
        protected ManagementEventWatcher mWatchInsert = null;
        /// <summary>
        /// The ManagementEventWatcher object that listens for remove events
        /// (other devices).
        /// </summary>
        protected ManagementEventWatcher mWatchRemove = null;

        // set by property
        /// <summary>
        /// Text label string used to find our device.
        /// </summary>
        private string mstrDeviceID = string.Empty;
        // set internally
        ///<summary>Flag to indicate whether we're currently listening for insert events.</summary> 
        private bool mblnIsListeningForInsert = false;
        ///<summary>Flag to indicate whether we're currently listening for remove events.</summary> 
        private bool mblnIsListeningForRemove = false;


        /// <summary>
        /// One of three flags designed to control the type(s) of events being monitored.
        /// </summary>
        private enum ListenEventType
        {
            /// <summary>
            /// Selects which watchers ListenAsync starts.
            /// </summary>
            Insert, Remove, Both
        }


        /// <summary>
        /// Initializes a single UsbKeyNotifier object. Does not start listening.
        /// </summary>
        /// <param name="pstrDeviceID">The partial string name that identifies login keys.</param>
        public UsbKeyNotifier(string pstrDeviceID)
        {
            // remember the search text
            this.mstrDeviceID = pstrDeviceID.Trim();
        }
        /// <summary>
        /// Initializes a single UsbKeyNotifier object. May begin listening 
        /// immediately. May begin listening later via the Listen() method.
        /// </summary>
        ///<param name="pstrDeviceID">The partial string name that identifies login keys.</param>
        ///<param name="pblnStartListening">Whether to start listening immediately. You can later call Listen() instead.</param>
        public UsbKeyNotifier(string pstrDeviceID, bool pblnStartListening)
        {
            // remember the search text
            this.mstrDeviceID = pstrDeviceID.Trim();

            // Listen throws here if the trimmed ID is empty.
            if (pblnStartListening)
                this.Listen();
        }

        /// <summary>
        /// Destructor: Make sure we're not still listening when this object is destroyed.
        /// </summary>
        ~UsbKeyNotifier()
        {
            // Runs on the finalizer thread; StopListening swallows every error, so the finalizer
            // cannot throw.
            this.StopListening();
        }

        /// <summary>
        /// READ/WRITE: Shortcut to modify the DeviceID after instantiating.
        /// </summary>
        public string DeviceID
        {
            get { return this.mstrDeviceID; }
            // The value is trimmed like the constructor argument; a null value throws.
            set { this.mstrDeviceID = value.Trim(); }
        }
        /// <summary>
        /// READ/ONLY: Helper to check whether this object is actually listening for drive inserts right now.
        /// </summary>
        public bool IsListeningForInsert
        {
            get { return this.mblnIsListeningForInsert; }
        }
        /// <summary>
        /// READ/ONLY: Helper to check whether this object is actually listening for drive removals right now.
        /// </summary>
        public bool IsListeningForRemove
        {
            get { return this.mblnIsListeningForRemove; }
        }

        /// <summary>
        /// Start listening for inserts AND removals based on the pre-configured Device ID.
        /// </summary>
        public void Listen()
        {
            // make sure we actually have some kind of Device ID to look for
            if (this.mstrDeviceID.Length == 0)
                throw (new Exception("Cannot Listen without a valid DeviceID to detect."));

            //Use to toggle step 1...
            if (mWatchInsert != null) { mWatchInsert.Stop(); mWatchInsert.Dispose(); }
            mblnIsListeningForInsert = false;
            mWatchInsert = null;
            // Both watchers are replaced on every call to Listen.
            if (mWatchRemove != null) { mWatchRemove.Stop(); mWatchRemove.Dispose(); }
            mblnIsListeningForRemove = false;
            mWatchRemove = null;

            // initialize the insert watcher AND remove watcher
            ManagementScope oMs;
            WqlEventQuery oWEQ;
            this.InitScopeAndQuery(out oMs, out oWEQ);

            // One query object serves both watchers; only the event class name differs between
            // them.
            oWEQ.EventClassName = "__InstanceCreationEvent";
            mWatchInsert = new ManagementEventWatcher(oMs, oWEQ);

            oWEQ.EventClassName = "__InstanceDeletionEvent";
            mWatchRemove = new ManagementEventWatcher(oMs, oWEQ);

            // start listening asynchronously (OK coz the InsertDetected and 
            // RemoveDetected methods run on a separate thread) so it doesn't 
            // block execution of the main code.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.ListenAsync), ListenEventType.Both);
            
        }
        /// <summary>
        /// Runs on a thread-pool thread; stateInfo must be a boxed ListenEventType.
        /// </summary>
        private void ListenAsync(object stateInfo)
        {
            // parse out the instructions
            ListenEventType t = (ListenEventType)stateInfo;

            // Both enables insert and remove; Insert or Remove enables only its own watcher.
            bool blnDoInsert = (t == ListenEventType.Insert || t == ListenEventType.Both);
            bool blnDoRemove = (t == ListenEventType.Remove || t == ListenEventType.Both);


            // initialize the insert watcher - only if we're supposed to listen 
            // for inserts
            if (blnDoInsert && !mblnIsListeningForInsert)
            {
                // The handler is attached before Start so the first matching event is not lost.
                mWatchInsert.EventArrived += new EventArrivedEventHandler(this.UsbInsertion);

                try
                {
                    mWatchInsert.Start();   // *should* start asynchronously
                    mblnIsListeningForInsert = true;
                }
                catch (Exception e)
                {
                    mblnIsListeningForInsert = false;
                    // This runs on a thread-pool thread, so the exception never reaches the code
                    // that called Listen.
                    System.Diagnostics.Trace.WriteLine(e.ToString());
                }
            }

            // initialize the remove watcher - only if we're supposed to listen 
            // for removals
            if (blnDoRemove && !mblnIsListeningForRemove)
            {
                mWatchRemove.EventArrived += new EventArrivedEventHandler(this.UsbRemoval);
                try
                {
                    mWatchRemove.Start();   // *should* start asynchronously
                    mblnIsListeningForRemove = true;
                }
                catch (Exception e)
                {
                    mblnIsListeningForRemove = false;
                    System.Diagnostics.Trace.WriteLine(e.ToString());
                }  
            }
        }

        /// <summary>
        /// Start listening for inserts based on the pre-configured Device ID.
        /// </summary>
        public void ListenInsert()
        {
            // make sure we actually have some kind of Device ID to look for
            if (this.mstrDeviceID.Length == 0)
                throw (new Exception("Cannot Listen without a valid DeviceID to detect."));

            //Use to toggle step 1...
            if (mWatchInsert != null) { mWatchInsert.Stop(); mWatchInsert.Dispose(); }
            mblnIsListeningForInsert = false;
            mWatchInsert = null;

            // initialize the insert watcher ONLY
            ManagementScope oMs;
            WqlEventQuery oWEQ;
            // Mono's System.Management has no WMI event queries (NotImplementedException): no key insert is seen there
            try { this.InitScopeAndQuery(out oMs, out oWEQ); }
            catch (NotImplementedException) { return; }

            oWEQ.EventClassName = "__InstanceCreationEvent";
            mWatchInsert = new ManagementEventWatcher(oMs, oWEQ);

            // start listening asynchronously
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.ListenAsync), ListenEventType.Insert);
            
        }
        /// <summary>
        /// Start listening for removals based on the pre-configured Device ID.
        /// </summary>
        public void ListenRemove()
        {
            // make sure we actually have some kind of Device ID to look for
            if (this.mstrDeviceID.Length == 0)
                throw (new Exception("Cannot Listen without a valid DeviceID to detect."));

            //Use to toggle step 1...
            if (mWatchRemove != null) { mWatchRemove.Stop(); mWatchRemove.Dispose(); }
            mblnIsListeningForRemove = false;
            mWatchRemove = null;

            // initialize the remove watcher ONLY
            ManagementScope oMs;
            WqlEventQuery oWEQ;
            this.InitScopeAndQuery(out oMs, out oWEQ);

            oWEQ.EventClassName = "__InstanceDeletionEvent";
            mWatchRemove = new ManagementEventWatcher(oMs, oWEQ);

            // start listening asynchronously
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.ListenAsync), ListenEventType.Remove);
        }


        /// <summary>
        /// Builds the shared scope and query; callers set EventClassName afterwards.
        /// </summary>
        private void InitScopeAndQuery(
            out ManagementScope scope, out WqlEventQuery qry)
        {
            // http://msdn.microsoft.com/library/en-us/wmisdk/wmi/wql_sql_for_wmi.asp?frame=true
            // http://msdn.microsoft.com/library/en-us/wmisdk/wmi/--_instanceoperationevent_properties.asp
            scope = new ManagementScope("root\\CIMV2");
            qry = new WqlEventQuery();
            // Changes are polled once a second, so insert and remove notices may arrive up to
            // about a second after the device changes.
            qry.WithinInterval = new TimeSpan(0, 0, 1);
            // Only the device class is filtered here; the match on the start of the device ID is
            // done in UsbInsertion and UsbRemoval.
            qry.Condition = "TargetInstance ISA 'Win32_PnPEntity'";
        }
        public void StopListening()
        {
            // Each Stop has its own try, so a null or failing insert watcher does not keep the
            // remove watcher running. A flag is only cleared when its Stop succeeds.
            try
            {
                this.mWatchInsert.Stop();
                this.mblnIsListeningForInsert = false;
            }
            catch { }

            try
            {
                this.mWatchRemove.Stop();
                this.mblnIsListeningForRemove = false;
            }
            catch { }
        }

        protected void UsbInsertion(object sender, EventArrivedEventArgs e)
        {
            // The event property is checked for null before its value is cast to the device
            // instance.
            PropertyData v = e.NewEvent.Properties["TargetInstance"];

            if (v != null)
            {
                ManagementBaseObject mbo = (ManagementBaseObject)v.Value;

                // A case-sensitive prefix match against the trimmed DeviceID, read when each event
                // arrives, so a new DeviceID applies to a watcher that is already running.
                if (mbo.Properties["DeviceId"].Value.ToString().StartsWith(this.mstrDeviceID))
                {
                    // THIS IS IT, a
                    // suitable device has been inserted! Raise that event...
                    if (Inserted != null)
                        Inserted(sender, new UsbLoginKeyEventArgs(UsbKeys.ReadSentinel(true)));
                }
            }
        }
        /// <summary>
        /// Removed carries no data because only the device ID is checked here.
        /// </summary>
        protected void UsbRemoval(object sender, EventArrivedEventArgs e)
        {
            PropertyData v = e.NewEvent.Properties["TargetInstance"];

            if (v != null)
            {
                ManagementBaseObject mbo = (ManagementBaseObject)v.Value;

                if (mbo.Properties["DeviceId"].Value.ToString().StartsWith(this.mstrDeviceID))
                {
                    // THIS IS IT, a
                    // suitable device has been removed! Raise that event...
                    if (Removed != null)
                        Removed(sender, System.EventArgs.Empty);
                }
            }
        }
    } // end class UsbKeyNotifier




    /// <summary>
    /// Carries the value from UsbKeys.ReadSentinel(true) to Inserted handlers.
    /// </summary>
    public class UsbLoginKeyEventArgs
    {
        ///<summary>READ-ONLY: The UID of the logged-in user (-2147483648 if no user is currently logged in).</summary>
        public int StoredUID
        {
            get { return this.mintStoredUID; }
        }
        /// <summary>
        /// int.MinValue is the "no user" value; the only constructor always overwrites it.
        /// </summary>
        private int mintStoredUID = int.MinValue;       // -2147483648 if no user is logged in

        /// <summary>
        /// Initializes a UsbLoginKeyEventArgs instance, which can hold whatever data 
        /// we need to pass to the calling program through the UsbLoginKeyEvent 
        /// manager.
        /// </summary>
        /// <param name="pintStoredUID">The UID of the logged-in user.</param>
        public UsbLoginKeyEventArgs(int pintStoredUID)
        {
            this.mintStoredUID = pintStoredUID;
        }
    } // end class UsbLoginKeyEventArgs
}
