/*
 * Shows a progress form and blocks the calling thread, repainting every 200 ms from the shared
 * static Set, Max and Label, until another thread sets StopThread to a nonzero value. Once the
 * form has closed, StopThread becomes 2, both on a normal exit and after an error.
 */
using Velreto.Client.Common;
using System.Threading;

namespace Velreto.Client.Report
{
    public class StatusClassMulti
    {
        private static frmWaitMulti frmStatus;

        // Methods
        public static void ShowPleaseWait()
        {
            frmStatus = new frmWaitMulti();
            try
            {
                frmStatus.Show();
                while (StopThread == 0)
                {
                    frmStatus.Refresh();
                    frmStatus.SetBar(Set, Max, Label);
                    Thread.Sleep(200);
                }
                frmStatus.Close();
                StopThread = 2;
            }
            catch (ThreadAbortException)
            {
            }
            catch
            {
                try
                {
                    frmStatus.Close();
                }
                catch
                {
                }
                StopThread = 2;
            }
        }

        // Fields
        public static int StopThread = 0;
        public static int Set = 0;
        public static int Max = 10;
        public static string Label = "";
    }
}
