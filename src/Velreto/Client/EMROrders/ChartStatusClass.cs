using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The "please wait" box shown on its own thread while a resident's chart data loads. The
	/// loader starts ShowPleaseWait on a thread, sets StopThread to 1 when done and waits until the
	/// box has closed and set StopThread to 2.
	/// </summary>
	public class ChartStatusClass
	{
		public static volatile int StopThread = 0;

		public static void ShowPleaseWait()
		{
			StopThread = 0;
			Form frmWait = new Form();
			frmWait.Text = "Please Wait";
			frmWait.FormBorderStyle = FormBorderStyle.FixedDialog;
			frmWait.ControlBox = false;
			frmWait.ShowInTaskbar = false;
			frmWait.StartPosition = FormStartPosition.CenterScreen;
			frmWait.ClientSize = new Size(260, 60);
			frmWait.Controls.Add(new Label { Text = "Loading resident chart...", Left = 20, Top = 22, Width = 220 });
			frmWait.Show();
			while (StopThread == 0)
			{
				Application.DoEvents();
				Thread.Sleep(100);
			}
			frmWait.Close();
			frmWait.Dispose();
			StopThread = 2;
		}
	}
}
