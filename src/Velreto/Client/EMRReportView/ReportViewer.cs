using System;
using System.Windows.Forms;
using System.Threading;
using Velreto.Client.EMRData;

namespace Velreto.Client.EMRReportView
{
    public class ReportViewer
    {
        public static frmReportPreview GetReportPreview(ReportView view, int clientID, int unitID, int facilityID)
        {
            // The wait notice runs on its own thread while the preview is built on this one.
            // The stop flag is cleared before the wait thread starts, so a stop asked for at once is kept.
            Velreto.Client.Report.StatusClassMulti.StopThread = 0;
            Thread pleasewaitThread = new Thread(new ThreadStart(Velreto.Client.Report.StatusClassMulti.ShowPleaseWait));
            pleasewaitThread.Start();

            frmReportPreview preview = null;
            try
            {
                preview = new frmReportPreview(view.SummaryID, clientID, unitID, facilityID);
                Thread.Sleep(50);
                preview.Initialize(view);
            }
            catch (Exception exc)
            {
                //if this is thrown we need to
                //tell the other thread to stop, then rethrow exc
                //to be handled by the UI.
                Velreto.Client.Report.StatusClassMulti.StopThread = 1;
                Thread.Sleep(250);
                pleasewaitThread.Abort();
                throw exc;
            }

            // StopThread 1 asks the wait thread to close; it sets 2 when done. After about 5
            // seconds (20 x 250 ms) the thread is aborted anyway.
            Velreto.Client.Report.StatusClassMulti.StopThread = 1;

            int count = 0;
            while (Velreto.Client.Report.StatusClassMulti.StopThread < 2)
            {
                Thread.Sleep(250);
                count++;
                if (count == 20) break;
            }
            pleasewaitThread.Abort();
            return preview;
        }
    }
}
