using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.Billing;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Billing (006): the GL account picker the insurance and GL screens open (frmAccountSelect).
    /// </summary>
    public class BillingTests
    {
        private static DataSet Accounts()
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("xGLChartAccounts");
            t.Columns.Add("xGLChartAccountsID", typeof(int));
            t.Columns.Add("AccountNumber", typeof(string));
            t.Columns.Add("Description", typeof(string));
            t.Rows.Add(11, "1200-00", "Accounts Receivable");
            t.Rows.Add(12, "4100-00", "Room and Board Revenue");
            t.Rows.Add(13, "4200-00", "Ancillary Revenue");
            return ds;
        }

        private static void Click(Form f, string button)
        {
            ((Button)f.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).PerformClick();
        }

        [Fact]
        public void AccountPickerPreselectsTheGivenAccountAndReturnsIt()
        {
            using (frmAccountSelect f = new frmAccountSelect())
            {
                f.Initialize(Accounts(), 12);
                f.Show();
                Click(f, "btnSelect");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal(12, f.xGLChartAccountsID);
                Assert.Equal("4100-00", f.AccountNumber);
            }
        }

        [Fact]
        public void AccountPickerCancelLeavesNoAccount()
        {
            using (frmAccountSelect f = new frmAccountSelect())
            {
                f.Initialize(Accounts(), 13);
                f.Show();
                Click(f, "btnCancel");
                Assert.Equal(DialogResult.Cancel, f.DialogResult);
                Assert.Equal(0, f.xGLChartAccountsID);
                Assert.Equal("", f.AccountNumber);
            }
        }
    }
}
