/*
 * Medication order tests for the EMROrdersTests class, using its Field and Call reflection
 * helpers. MedicationOrders sets the resident's episode in the ClientContext cache, builds the
 * scheduling page and returns the list's order view. When asked, it first ticks the warnings
 * filter and calls the refresh handler. OrderRow picks the one row with a given description. The
 * tests compare the list before and after a chart order is saved, and compare the server's
 * order-set orders before and after a library delete. They also build a dose round's schedules
 * directly through OrderUtil and OrderTasks.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.EMR;
using Velreto.Client.EMROrders;
using Xunit;

namespace Velreto.Client.Tests
{
	/// <summary>
	/// Medication orders (EMROrders) against the server stand-in: the medication order list (a medication order added in the
	/// chart is listed for its resident; the warning pass flags an order scheduled more often a day than its drug allows);
	/// a medication item deleted from the order library (an order of set -99) leaves the order sets' orders alone; a dose
	/// round schedules only its doses, each pattern taking its share in time order.
	/// </summary>
	public partial class EMROrdersTests
	{
		/// <summary>The medication order list's page (EMR > Resident Medication Orders) for one resident.</summary>
		private static DataView MedicationOrders(Form host, int EpisodeID, bool Warnings)
		{
			ClientContext cc = new ClientContext();
			cc.Set(EpisodeID, 0);
			Cache.SetCacheObject("ClientContext", cc);
			PanelMedicationOrderScheduling page = new PanelMedicationOrderScheduling();
			host.Controls.Add(page);
			// Initialize fills the list; the host is never shown, and the view is read straight
			// from the list's field.
			page.Initialize(true);
			pnlMedicationOrderList list = Field<pnlMedicationOrderList>(page, "pnlList");
			if (Warnings)
			{
				Field<CheckBox>(Field<pnlMedicationOrderFilter>(page, "pnlFilter"), "chkWarnings").Checked = true;
				// The refresh handler is called directly so the ticked warnings filter is applied
				// before the view is returned.
				Call(list, "btnRefresh_Click", list, EventArgs.Empty);
			}
			return Field<DataView>(list, "dvOrder");
		}

		private static DataRowView OrderRow(DataView orders, string Description)
		{
			// Exactly one row must match: a second match fails Assert.Null, and no match fails
			// Assert.NotNull.
			DataRowView found = null;
			foreach (DataRowView r in orders)
				if (r["Description"].ToString() == Description)
				{
					Assert.Null(found);
					found = r;
				}
			Assert.NotNull(found);
			return found;
		}

		[Fact]
		public void MedicationOrderAddedInTheChartIsListedInTheResidentsMedicationOrders()
		{
			using (Form host = new Form())
			{
				int before = MedicationOrders(host, 2, false).Count;
				// The pharmacy order form saves under the ClientContext that the first call set,
				// episode 2.
				using (Velreto.Client.Orders.frmPharmacyOrder frm = new Velreto.Client.Orders.frmPharmacyOrder())
				{
					frm.Initialize(true);
					pnlOrderEntry entry = Field<pnlOrderEntry>(frm, "pnlEntry");
					Field<TextBox>(entry, "txtDescription").Text = "Metformin 500 mg tablet, twice daily";
					Assert.True(entry.Save());
				}
				DataView orders = MedicationOrders(host, 2, false);
				// The list reloaded afterwards must hold one more row, and every row in it must
				// belong to episode 2.
				Assert.Equal(before + 1, orders.Count);
				DataRowView row = OrderRow(orders, "Metformin 500 mg tablet, twice daily");
				Assert.Equal("Cole, Bernard", row["ResidentName"]);
				Assert.Equal(0, Convert.ToInt32(row["ScheduledFlag"]));
				foreach (DataRowView r in orders)
					Assert.Equal(2, Convert.ToInt32(r["EpisodeID"]));
			}
		}

		[Fact]
		public void WarningPassFlagsAScheduledOrderGivenMoreDosesADayThanItsDrugAllows()
		{
			using (Form host = new Form())
			{
				// Lisinopril, once a day (1..1), is scheduled at 8 AM and 8 PM: two a day.
				Assert.Equal(0, Convert.ToInt32(OrderRow(MedicationOrders(host, 1, false), "Lisinopril 10 mg tablet, once daily")["WarningFlag"]));
				// The same order reads 0 without the warning pass and 1 with it, so only the
				// refresh with warnings sets the flag.
				Assert.Equal(1, Convert.ToInt32(OrderRow(MedicationOrders(host, 1, true), "Lisinopril 10 mg tablet, once daily")["WarningFlag"]));
			}
		}

		[Fact]
		public void MedicationLibraryItemDeletedFromTheOrderLibraryLeavesTheOrderSetsAlone()
		{
			// The library and order-set forms use these support caches, registered only when
			// missing.
			foreach (string cache in new[] { "ServiceSupport", "OrgUnitSupport" })
				if (!Cache.CheckCacheExists(cache))
					Cache.AddtoCache(cache, "Get" + cache, 0);
			using (frmOrderSetMedicationNew f = new frmOrderSetMedicationNew())
			{
				f.Initialize(0, -99, true);
				Field<TextBox>(f, "txtDescription").Text = "Senna 8.6 mg tablet at bedtime";
				Call(f, "btnSave_Click", f, EventArgs.Empty);
			}
			SecurityContext context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// The order-set order count is read from the server before the delete, to be compared
			// with the count after it.
			int setOrders = new Velreto.Server.EMROrder().OrderSetSelect(context.OrgUnitID, context.GenerateKey()).Tables["EMROrderSetOrder"].Rows.Count;
			using (Form host = new Form())
			{
				PanelEMROrderLibrary library = new PanelEMROrderLibrary();
				host.Controls.Add(library);
				host.Show();
				library.Initialize();
				int id = (int)Assert.Single(Field<DataSet>(library, "ds").Tables["EMROrderLibraryItem"].Select("Description = 'Senna 8.6 mg tablet at bedtime'"))["EMROrderLibraryItemID"];
				CtrlOrderLibraryItem item = null;
				foreach (Control c in Field<Panel>(library, "panel1").Controls)
					if (c is CtrlOrderLibraryItem && ((CtrlOrderLibraryItem)c).EMROrderLibraryItemID == id)
						item = (CtrlOrderLibraryItem)c;
				Assert.NotNull(item);
				// The delete handler is called with the library item's control as sender.
				Call(library, "_OnDelete", item, EventArgs.Empty);
				Assert.Empty(Field<DataSet>(library, "ds").Tables["EMROrderLibraryItem"].Select("Description = 'Senna 8.6 mg tablet at bedtime'"));
			}
			Assert.Equal(setOrders, new Velreto.Server.EMROrder().OrderSetSelect(context.OrgUnitID, context.GenerateKey()).Tables["EMROrderSetOrder"].Rows.Count);
		}

		[Fact]
		public void DoseRoundSchedulesOnlyItsDosesTakingEachPatternsShareInTimeOrder()
		{
			DateTime tomorrow = DateTime.Today.AddDays(1);
			string recurrence = "";
			// Two daily recurrences, at hours 8 and 20 of tomorrow, are joined into one recurrence
			// string.
			foreach (int hour in new[] { 8, 20 })
			{
				TaskRecurrence daily = new TaskRecurrence();
				daily.RecurrenceType = 0;
				daily.Interval = 1;
				daily.StartTime = tomorrow.AddHours(hour);
				recurrence += daily.GetRecurrence();
			}
			OrderUtil util = new OrderUtil();
			DataSet order = util.CreateDataSet();
			DataRow dr = order.Tables["OrderTab"].NewRow();
			dr["Type"] = -1;
			dr["Description"] = "Amoxicillin 500 mg capsule";
			dr["BeginDate"] = tomorrow;
			dr["EndDate"] = DBNull.Value;
			dr["DoseSchedule"] = 1;
			dr["NumDoses"] = 5;
			dr["Recurrence"] = recurrence;
			order.Tables["OrderTab"].Rows.Add(dr);
			ClientContext cc = new ClientContext();
			OrderTasks tasks = new OrderTasks();
			// With a begin date of tomorrow no dose lies in the past, so no missed tasks are
			// expected.
			DataSet missed = tasks.GetOrderMissedTasks(order, cc, true);
			Assert.Empty(missed.Tables["MissedTasks"].Rows);
			// CreateTasks splits the order into one schedule row per pattern, each flagged as
			// recurring and starting at its own hour.
			DataTable schedules = tasks.CreateTasks(order, missed, 1, cc, false).Tables[0];
			Assert.Equal(2, schedules.Rows.Count);
			// 8 AM, 8 PM, 8 AM, 8 PM, 8 AM: three mornings from tomorrow, two evenings.
			int[] counts = new int[2];
			for (int i = 0; i < 2; i++)
			{
				TaskRecurrence saved = new TaskRecurrence();
				saved.LoadRecurrence(schedules.Rows[i]["Recurrence"].ToString());
				counts[i] = saved.Occurrences;
				Assert.Equal(1, (int)schedules.Rows[i]["RecurrenceFlag"]);
				Assert.Equal(tomorrow.AddHours(i == 0 ? 8 : 20), (DateTime)schedules.Rows[i]["BeginDate"]);
			}
			// Five doses alternate 8, 20, 8, 20, 8, so the morning pattern takes three and the
			// evening pattern two.
			Assert.Equal(new[] { 3, 2 }, counts);
			// The morning schedule ends on its third dose, two days after tomorrow, at 59 minutes
			// past its 8 AM time.
			Assert.Equal(tomorrow.AddDays(2).AddHours(8).AddMinutes(59), (DateTime)schedules.Rows[0]["EndDate"]);
		}
	}
}
