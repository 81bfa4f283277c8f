/*
 * Wraps a set of tag, standard field generator and smart field generator commands, and routes
 * events from the DLL back into .NET code. Each public command method passes its arguments
 * straight to the matching Net-suffixed method and returns that method's result unchanged. The
 * constructor runs Init, which creates the named close event, allocates the pending-ack and
 * reader-status queues, and registers two delegates with the DLL. When the DLL raises a reader or
 * tag event, dllReaderEvent or dllTagEvent forwards it to rdrCallback or tagCallback, but only
 * while readerRegistered or tagRegistered is set.
 */
using DALVETIA;
using System;
using System.Threading;

namespace DALVETIA
{
    public partial class APINetClass : APIConsts
    {
        #region Private Variables

        private int comID = 0;
        /// <summary>
        /// Starts unsignaled (false), so any wait on it blocks until some code calls Set.
        /// </summary>
        public ManualResetEvent threadStarted = new ManualResetEvent(false);
        /// <summary>
        /// Name passed to CreateEvent in Init. Under Win32 rules, a second CreateEvent with the
        /// same name opens the existing event rather than making a new one, so instances built with
        /// this default share one close event.
        /// </summary>
        public string closeEventName = "CloseEvent";
        private int rxBufIndex = 0;

        /// <summary>
        /// Holding the delegate in a field keeps it reachable for as long as this object lives. If
        /// only a local held it, the garbage collector could reclaim it while the DLL still holds
        /// the callback, and a later call from the DLL would fail.
        /// </summary>
        private APINetClass.fdllReaderEvent rdrDllEventHandler = null;
        /// <summary>
        /// Kept in a field for the same reason as rdrDllEventHandler, so the tag callback stays
        /// valid while it is registered.
        /// </summary>
        private APINetClass.fdllTagEvent tagDllEventHandler = null;

        private bool lastCmdIsReadMem = false;
        private ushort readMemBytes = 0;
        private float tagTempCalib = 0.0f;

        private bool gotReadTagCmd = false;
        #endregion

        #region Visible Code API
        /// <summary>
        /// Every instance gets its queues and DLL callbacks through Init, so no command needs a
        /// separate setup call first.
        /// </summary>
        public APINetClass()
        {
            Init();
        }

        /// <summary>
        /// Calling Init again creates a new close event and queues and registers fresh delegates,
        /// replacing the ones the fields held before.
        /// </summary>
        public void Init()
        {
            // Arguments follow Win32 CreateEvent: default security (IntPtr.Zero), manual reset
            // (true) so the event stays signaled until reset, and initially unsignaled (false).
            closeEvent = CreateEvent(IntPtr.Zero, true, false, closeEventName);

            // Holds 100 entries. The loop below gives each one its own 32-byte data buffer,
            // because the array elements start with data unset.
            rfPendingAckQue = new rfPendingAckQue_t[100];
            // The bound matches the array length of 100, so every entry, from index 0 to 99, gets
            // a buffer.
            for (int index = 0; index < 100; index++)
                rfPendingAckQue[index].data = new byte[32];

            // Holds 255 entries left at their default values; unlike rfPendingAckQue, no per-entry
            // buffer is allocated.
            rfReaderStatusQue = new rfReaderStatusQue_t[255];

            // Code to make the DLL call back to the .Net Code
            rdrDllEventHandler = new fdllReaderEvent(dllReaderEvent);
            // The delegate is stored in its field before registration, so the reference the DLL
            // receives is already kept alive. The user argument is IntPtr.Zero, and dllReaderEvent
            // ignores it anyway.
            rfDllRegisterReaderEvent(rdrDllEventHandler, IntPtr.Zero);
            tagDllEventHandler = new fdllTagEvent(dllTagEvent);
            // Registered the same way as the reader handler; events arrive in dllTagEvent.
            rfDllRegisterTagEvent(tagDllEventHandler, IntPtr.Zero);
            //---------------------------------------------------

            readerEvt = new rfReaderEvent_t();
        }

        //TAG
        public int rfCallTags(
            ushort host,
            ushort reader,
            ushort repeater,
            ushort fieldGen,
            ref rfTagSelect_t tagSelect,
            bool setTxTimeInterval,
            bool timeInterval,
            ushort cmdType,
            ushort pktID)
        {
            // tagSelect is passed by ref through both layers, so any change rfCallTagsNet makes to
            // it is visible to the caller.
            int status = rfCallTagsNet(host, reader, repeater, fieldGen, ref tagSelect, setTxTimeInterval, timeInterval, cmdType, pktID);
            return status;
        }

        public int rfReadTags(
            ushort host,
            ushort reader,
            ushort repeater,
            ref rfTagSelect_t tagSelect,
            uint address,
            ushort length,
            bool setTxTimeInterval,
            bool timeInterval,
            ushort cmdType,
            ushort pktID)
        {
            // address and length are passed through without checks, so any range limits are left
            // to rfReadTagsNet.
            int status = rfReadTagsNet(host, reader, repeater, ref tagSelect, address, length, setTxTimeInterval, timeInterval, cmdType, pktID);
            return status;
        }

        public int rfWriteTags(
            ushort host,
            ushort reader,
            ushort repeater,
            ref rfTagSelect_t tagSelect,
            uint address,
            ushort length,
            byte[] data,
            bool setTxTimeInterval,
            bool timeInterval,
            ushort cmdType,
            ushort pktID)
        {
            // data and length are passed separately and are not checked against each other here.
            int status = rfWriteTagsNet(host, reader, repeater, ref tagSelect, address, length, data, setTxTimeInterval, timeInterval, cmdType, pktID);
            return status;
        }

        public int rfConfigureTags(
            ushort host,
            ushort reader,
            ushort repeater,
            rfTagSelect_t tagSelect,
            rfNewTagConfig_t tagInfo,
            ushort configType,
            bool setTxTimeInterval,
            bool timeInterval,
            ushort cmdType,
            ushort pktID)
        {
            // tagSelect and tagInfo arrive by value, so the ref arguments point at this method's
            // copies and changes made by rfConfigureTagsNet never reach the caller.
            int status = rfConfigureTagsNet(host, reader, repeater, ref tagSelect, ref tagInfo, configType, setTxTimeInterval, timeInterval, cmdType, pktID);
            return status;
        }

        public int rfGetTagTemp(
            ushort host,
            ushort reader,
            ushort repeater,
            rfTagSelect_t tagSelect,
            bool setTxTimeInterval,
            bool timeInterval,
            ushort cmdType,
            ushort pktID)
        {
            // tagSelect is a by-value copy here, so the caller's struct is not updated.
            int status = rfGetTagTempNet(host, reader, repeater, ref tagSelect, setTxTimeInterval, timeInterval, cmdType, pktID);
            return status;
        }

        public float rfGetTagTempCalib()
        {
            // Unlike the other wrappers, this returns the calibration value itself, not a status
            // code.
            float tempCalib = rfGetTagTempCalibNet();
            return tempCalib;
        }

        public int rfGetTagTempConfig(
            ushort host,
            ushort reader,
            ushort repeater,
            rfTagSelect_t tagSelect,
            bool setTxTimeInterval,
            bool timeInterval,
            ushort cmdType,
            ushort pktID)
        {
            // Passes a reference to the local copy of tagSelect, so the caller sees no changes.
            int status = rfGetTagTempConfigNet(host, reader, repeater, ref tagSelect, setTxTimeInterval, timeInterval, cmdType, pktID);
            return status;
        }

        public int rfSetTagTempCalib(float calib)
        {
            // This passes the argument to the Net-suffixed native entry point.
            int status = rfSetTagTempCalibNet(calib);
            return status;
        }

        public int rfSetTagTempConfig(
            ushort host,
            ushort reader,
            ushort repeater,
            ref rfTagSelect_t tagSelect,
            ref rfTagTemp_t tagTemp,
            bool setTxTimeInterval,
            bool timeInterval,
            ushort cmdType,
            ushort pktID)
        {
            // Both structs come from the caller by ref, so updates from rfSetTagTempConfigNet
            // reach the caller's variables.
            int status = rfSetTagTempConfigNet(host, reader, repeater, ref tagSelect, ref tagTemp, setTxTimeInterval, timeInterval, cmdType, pktID);
            return status;
        }

        public int rfGetTagTempLogTimestamp(
            ushort host,
            ushort reader,
            ushort repeater,
            rfTagSelect_t tagSelect,
            bool setTxTimeInterval,
            bool timeInterval,
            ushort cmdType,
            ushort pktID)
        {
            // tagSelect is the local copy, as in rfGetTagTemp.
            int status = rfGetTagTempLogTimestampNet(host, reader, repeater, ref tagSelect, setTxTimeInterval, timeInterval, cmdType, pktID);
            return status;
        }

        public int rfSetTagTempLogTimestamp(
            ushort host,
            ushort reader,
            ushort repeater,
            rfTagSelect_t tagSelect,
            bool setTxTimeInterval,
            bool timeInterval,
            ushort cmdType,
            ushort pktID)
        {
            // tagSelect is a by-value parameter here, so changes made by the callee stay local.
            int status = rfSetTagTempLogTimestampNet(host, reader, repeater, ref tagSelect, setTxTimeInterval, timeInterval, cmdType, pktID);
            return status;
        }

        public int rfAssignTagReader(
            ushort host,
            ushort reader,
            ushort repeater,
            ref rfTagSelect_t tagSelect,
            ref rfNewTagConfig_t tagInfo,
            bool setTxTimeInterval,
            bool timeInterval,
            ushort cmdType,
            ushort pktID)
        {
            // Unlike rfConfigureTags, tagSelect and tagInfo are the caller's own variables passed
            // by ref.
            int status = rfAssignTagReaderNet(host, reader, repeater, ref tagSelect, ref tagInfo, setTxTimeInterval, timeInterval, cmdType, pktID);
            return status;
        }

        //STD
        public int rfQuerySTDFGen(
            ushort host,
            ushort fgen,
            ushort pktID)
        {
            int status = rfQuerySTDFGenNet(host, fgen, pktID);
            return status;
        }

        public int rfConfigSTDFGen(
            ushort host,
            ushort fGen,
            ushort configType,
            ref rfSmartFGen_t fGenData,
            ushort pktID)
        {
            // fGenData is passed by ref, so the callee can change the caller's struct.
            int status = rfConfigSTDFGenNet(host, fGen, configType, ref fGenData, pktID);
            return status;
        }

        //Smart
        public int rfResetSmartFGen(
            ushort host,
            ushort reader,
            ushort repeater,
            ushort sFGen,
            ushort cmdType,
            bool broadcast,
            ushort pktID)
        {
            int status = rfResetSmartFGenNet(host, reader, repeater, sFGen, cmdType, broadcast, pktID);
            return status;
        }

        public int rfQuerySmartFGen(
            ushort host,
            ushort reader,
            ushort repeater,
            ushort sFGen,
            ushort cmdType,
            bool broadcast,
            ushort bcastType,
            ushort pktID)
        {
            // broadcast1 holds the same value as broadcast and is passed on unchanged.
            bool broadcast1 = broadcast;
            int status = rfQuerySmartFGenNet(host, reader, repeater, sFGen, cmdType, broadcast1, bcastType, pktID);
            return status;
        }

        public int rfCallTagSmartFGen(
            ushort host,
            ushort reader,
            ushort repeater,
            ushort sFGen,
            ushort cmdType,
            bool broadcast,
            ref rfTagSelect_t tagSelect,
            bool setTxTime,
            bool longInterval,
            ushort pktID)
        {
            // tagSelect is forwarded by ref, so updates reach the caller.
            int status = rfCallTagSmartFGenNet(host, reader, repeater, sFGen, cmdType, broadcast, ref tagSelect, setTxTime, longInterval, pktID);
            return status;
        }

        public int rfGetSmartFGenFS(
            ushort host,
            ushort reader,
            ushort repeater,
            ushort sFGen,
            ushort cmdType,
            bool broadcast,
            ushort pktID)
        {
            int status = rfGetSmartFGenFSNet(host, reader, repeater, sFGen, cmdType, broadcast, pktID);
            return status;
        }

        public int rfSetSmartFGenFS(
            ushort host,
            ushort reader,
            ushort repeater,
            ushort sFGen,
            ushort cmdType,
            bool broadcast,
            ushort actionType,
            ushort absValue,
            ushort pktID)
        {
            // actionType and absValue are forwarded as given, without any range check here.
            int status = rfSetSmartFGenFSNet(host, reader, repeater, sFGen, cmdType, broadcast, actionType, absValue, pktID);
            return status;
        }

        public int rfSetConfigSmartFGen(
            ushort host,
            ushort reader,
            ushort repeater,
            ushort sFGen,
            ushort cmdType,
            rfSmartFGen_t smartFgenData,
            ushort pktID)
        {
            // smartFgenData is a by-value parameter, so the ref points at this method's copy and
            // the caller's struct is not changed.
            int status = rfSetConfigSmartFGenNet(host, reader, repeater, sFGen, cmdType, ref smartFgenData, pktID);
            return status;
        }

        #endregion

        #region Private Code
        /// <summary>
        /// Ignores status, funcId and userArg. It returns 0 whether or not the event is forwarded,
        /// and while readerRegistered is false the event is simply dropped.
        /// </summary>
        private int dllReaderEvent(int status, IntPtr funcId, ref rfReaderEvent_t dllReaderEvent, IntPtr userArg)
        {
            if(readerRegistered)
                rdrCallback(dllReaderEvent);
            return 0;
        }

        private int dllTagEvent(int status, IntPtr funcId, ref rfTagEvent_t dllTagEvent, IntPtr userArg)
        {
            // Gated on tagRegistered, which is separate from readerRegistered, so tag and reader
            // events can be turned on independently. The method always returns 0 to the DLL.
            if(tagRegistered)
                tagCallback(dllTagEvent);
            return 0;
        }
        #endregion
    }
}
