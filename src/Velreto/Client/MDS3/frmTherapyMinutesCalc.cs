/*
 * Computes weighted therapy minutes for the current episode over five overlapping seven-day
 * windows around an as-of date, shows every figure on the form, and highlights the peak windows.
 * Refresh, or Enter in the date box, checks the date and calls Calculation. Calculation fetches
 * the episode's service rows once and totals them per accumulator type and window. It writes each
 * figure into labels found by composed names, then runs a second pass that colors the windows
 * matching the per-type and summary maxima. formatControls applies a color and font style to a
 * panel and everything nested in it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.MDS3
{
	public partial class frmTherapyMinutesCalc : System.Windows.Forms.Form
	{
		/// <summary>
		/// Disposes the designer components only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}


		/// <summary>
		/// Runs in two passes because the highlight in the second pass needs the maxima that only
		/// exist after all five windows are totaled.
		/// </summary>
		private void Calculation(DateTime pdtARD)
		{
			Velreto.ServerProxy.MDS mds = new Velreto.Server.MDS();
			// Writes the date back in MM/dd/yyyy form, so a later refresh reparses the same value.
			dtpAsOfDate.Text = pdtARD.ToString("MM/dd/yyyy");
			// Fetches all rows for the cached episode once; each window below filters this one
			// table in memory.
			DataSet ds = mds.MDS3_ServiceSelect_TherapyMinutesByEpisode(((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID,
				DateTime.SpecifyKind(pdtARD, DateTimeKind.Unspecified), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// Holds the highest weighted minutes per accumulator type across the five windows; it
			// is read only by the second pass.
			double[] dblMaxMinutes = new double[6];
			double dblSummTrigMinutes = 0.0;
			// iWk 0 to 4 gives windows ending two days before through two days after the as-of
			// date, so window 2 ends on it.
			for (int iWk = 0; iWk < 5; iWk++)
			{
				// These per-type arrays have six slots, for accumulator types 1 to 6, and restart
				// at zero for each window.
				double[] dblAMinutes = new double[6];
				double[] dblACMinutes = new double[6];
				double[] dblAGMinutes = new double[6];
				int[] iTrigs = new int[6];
				double dblSummAMinutes = 0.0;
				double dblSummACMinutes = 0.0;
				double dblSummAGMinutes = 0.0;
				double dblSummWklyMinutes = 0.0;
				double dblSummWklyTrigMinutes = 0.0;
				int iSummTrigs = 0;
				double dblTrigMultiplier = 0.25;
				// Windows ending before a fixed cutoff date weight group minutes in full rather
				// than by a quarter; reparsing the formatted string drops the time of day.
				if (DateTime.Parse(pdtARD.AddDays(iWk - 2).ToString("MM/dd/yyyy")) < DateTime.Parse("10/1/2011"))
					dblTrigMultiplier = 1.0;
				// Panels and labels are looked up by composed names, so a control missing from the
				// designer returns null and the next cast or access throws.
				Control pnlA = AccumulatorGroupA.Controls["pnlA" + iWk];
				Control pnlB = AccumulatorGroupB.Controls["pnlB" + iWk];
				Control pnlC = AccumulatorGroupC.Controls["pnlC" + iWk];
				Control pnlD = AccumulatorGroupD.Controls["pnlD" + iWk];
				Control pnlE = AccumulatorGroupE.Controls["pnlE" + iWk];
				Control pnlF = AccumulatorGroupF.Controls["pnlF" + iWk];
				Control pnlS = grpSummary.Controls["pnlS" + iWk];

				string strWeek = pdtARD.AddDays((iWk - 2)).ToString("MM/dd/yyyy");
				((Label)pnlA.Controls["lblA" + iWk + "0"]).Text = strWeek;
				((Label)pnlB.Controls["lblB" + iWk + "0"]).Text = strWeek;
				((Label)pnlC.Controls["lblC" + iWk + "0"]).Text = strWeek;
				((Label)pnlD.Controls["lblD" + iWk + "0"]).Text = strWeek;
				((Label)pnlE.Controls["lblE" + iWk + "0"]).Text = strWeek;
				((Label)pnlF.Controls["lblF" + iWk + "0"]).Text = strWeek;
				((Label)pnlS.Controls["lblS" + iWk + "0"]).Text = strWeek;

				// The start is six days before the end, so each window covers seven days
				// inclusive, for example ARD-6 through ARD when iWk is 2.
				string strWeekStart = pdtARD.AddDays((iWk - 8)).ToString("MM/dd/yyyy");
				// The #...# literals use MM/dd/yyyy, and the end bound of 23:59:59 includes the
				// whole last day; rows come back ordered by type, not by date.
				DataRow[] drs = ds.Tables[0].Select("ServiceDate >= #" + strWeekStart + " 00:00:00# AND ServiceDate <= #" + strWeek + " 23:59:59#", "AccumulatorType", DataViewRowState.CurrentRows);
				foreach (DataRow dr in drs)
				{
					// Maps AccumulatorType 1 to 6 onto array index 0 to 5; any other value throws
					// on the array access.
					int iAccType = Convert.ToInt16(dr["AccumulatorType"]) - 1;
					dblAMinutes[iAccType] += Convert.ToInt32(dr["Units"]);
					dblACMinutes[iAccType] += Convert.ToInt32(dr["ConcurrentUnits"]);
					dblAGMinutes[iAccType] += Convert.ToInt32(dr["GroupUnits"]);
					// Counts every row processed while the running total for that type is at least
					// 15, so rows of 10, 10 and 5 give totals 10, 20, 25 and a count of 2.
					if (dblAMinutes[iAccType] >= 15)
						iTrigs[iAccType]++;
				}


				for (int iAccType = 0; iAccType < dblAMinutes.Length; iAccType++)
				{
					// Units include the concurrent and group minutes, so this leaves only
					// individual minutes.
					double dblNonGroupMinutes = dblAMinutes[iAccType] - dblAGMinutes[iAccType] - dblACMinutes[iAccType];
					// Example with 60 individual, 0 concurrent, 40 group: a 0.25 multiplier gives
					// 70, and a 1.0 multiplier gives 100.
					double dblTrigMinutes = dblNonGroupMinutes + (dblACMinutes[iAccType] / 2) + (dblAGMinutes[iAccType] * dblTrigMultiplier);
					// When weighted group minutes exceed a quarter of the result, the result is
					// recomputed so that group is exactly a quarter. In the 1.0 case, 40/100 is
					// above 0.25, so it becomes 60*4/3 = 80. With no minutes at all, 0/0 is NaN
					// and the test is false.
					if ((dblAGMinutes[iAccType] * dblTrigMultiplier) / dblTrigMinutes > 0.25)
					{
						dblTrigMinutes = ((dblNonGroupMinutes + (dblACMinutes[iAccType] / 2))) * 4 / 3;
					}
					dblMaxMinutes[iAccType] = Math.Max(dblMaxMinutes[iAccType], dblTrigMinutes);
					// The summary covers only types 0 to 2 and is rebuilt from the running sums at
					// each of them, so after index 2 it reflects all three.
					if (iAccType < 3)
					{
						dblSummAMinutes += dblAMinutes[iAccType];
						dblSummACMinutes += dblACMinutes[iAccType];
						dblSummAGMinutes += dblAGMinutes[iAccType];
						dblSummWklyMinutes = dblSummAMinutes - dblSummAGMinutes - dblSummACMinutes;
						iSummTrigs += iTrigs[iAccType];
						dblSummWklyTrigMinutes = dblSummWklyMinutes + (dblSummACMinutes / 2) + (dblSummAGMinutes * dblTrigMultiplier);
						if ((dblSummAGMinutes * dblTrigMultiplier) / dblSummWklyTrigMinutes > 0.25)
						{
							dblSummWklyTrigMinutes = ((dblSummWklyMinutes + (dblSummACMinutes / 2))) * 4 / 3;
						}
						// The summary figure is floored to whole minutes before it is compared, so
						// the second pass can test it for equality.
						dblSummWklyTrigMinutes = Math.Floor(dblSummWklyTrigMinutes);
						dblSummTrigMinutes = Math.Max(dblSummTrigMinutes, dblSummWklyTrigMinutes);
					}
					// Index 0 fills panel C, 1 fills B and 2 fills A; 3 to 5 fill D to F. Labels 1
					// to 6 hold individual, concurrent, group, total, weighted minutes and the
					// trigger count.
					switch (iAccType)
					{
						case 0:
							((Label)pnlC.Controls["lblC" + iWk + "1"]).Text = Convert.ToInt32(dblNonGroupMinutes).ToString();
							((Label)pnlC.Controls["lblC" + iWk + "2"]).Text = Convert.ToInt32(dblACMinutes[iAccType]).ToString();
							((Label)pnlC.Controls["lblC" + iWk + "3"]).Text = Convert.ToInt32(dblAGMinutes[iAccType]).ToString();
							((Label)pnlC.Controls["lblC" + iWk + "4"]).Text = Math.Round(dblAMinutes[iAccType], 1).ToString();
							((Label)pnlC.Controls["lblC" + iWk + "5"]).Text = Math.Round(dblTrigMinutes, 1).ToString();
							((Label)pnlC.Controls["lblC" + iWk + "6"]).Text = iTrigs[iAccType].ToString();
							break;
						case 1:
							((Label)pnlB.Controls["lblB" + iWk + "1"]).Text = Convert.ToInt32(dblNonGroupMinutes).ToString();
							((Label)pnlB.Controls["lblB" + iWk + "2"]).Text = Convert.ToInt32(dblACMinutes[iAccType]).ToString();
							((Label)pnlB.Controls["lblB" + iWk + "3"]).Text = Convert.ToInt32(dblAGMinutes[iAccType]).ToString();
							((Label)pnlB.Controls["lblB" + iWk + "4"]).Text = Math.Round(dblAMinutes[iAccType], 1).ToString();
							((Label)pnlB.Controls["lblB" + iWk + "5"]).Text = Math.Round(dblTrigMinutes, 1).ToString();
							((Label)pnlB.Controls["lblB" + iWk + "6"]).Text = iTrigs[iAccType].ToString();
							break;
						case 2:
							((Label)pnlA.Controls["lblA" + iWk + "1"]).Text = Convert.ToInt32(dblNonGroupMinutes).ToString();
							((Label)pnlA.Controls["lblA" + iWk + "2"]).Text = Convert.ToInt32(dblACMinutes[iAccType]).ToString();
							((Label)pnlA.Controls["lblA" + iWk + "3"]).Text = Convert.ToInt32(dblAGMinutes[iAccType]).ToString();
							((Label)pnlA.Controls["lblA" + iWk + "4"]).Text = Math.Round(dblAMinutes[iAccType], 1).ToString();
							((Label)pnlA.Controls["lblA" + iWk + "5"]).Text = Math.Round(dblTrigMinutes, 1).ToString();
							((Label)pnlA.Controls["lblA" + iWk + "6"]).Text = iTrigs[iAccType].ToString();
							break;
						// Types 3 to 5 show totals and weighted minutes as whole numbers, which
						// the highlight test below mirrors.
						case 3:
							((Label)pnlD.Controls["lblD" + iWk + "1"]).Text = Convert.ToInt32(dblNonGroupMinutes).ToString();
							((Label)pnlD.Controls["lblD" + iWk + "2"]).Text = Convert.ToInt32(dblACMinutes[iAccType]).ToString();
							((Label)pnlD.Controls["lblD" + iWk + "3"]).Text = Convert.ToInt32(dblAGMinutes[iAccType]).ToString();
							((Label)pnlD.Controls["lblD" + iWk + "4"]).Text = Convert.ToInt32(dblAMinutes[iAccType]).ToString();
							((Label)pnlD.Controls["lblD" + iWk + "5"]).Text = Convert.ToInt32(dblTrigMinutes).ToString();
							((Label)pnlD.Controls["lblD" + iWk + "6"]).Text = iTrigs[iAccType].ToString();
							break;
						case 4:
							((Label)pnlE.Controls["lblE" + iWk + "1"]).Text = Convert.ToInt32(dblNonGroupMinutes).ToString();
							((Label)pnlE.Controls["lblE" + iWk + "2"]).Text = Convert.ToInt32(dblACMinutes[iAccType]).ToString();
							((Label)pnlE.Controls["lblE" + iWk + "3"]).Text = Convert.ToInt32(dblAGMinutes[iAccType]).ToString();
							((Label)pnlE.Controls["lblE" + iWk + "4"]).Text = Convert.ToInt32(dblAMinutes[iAccType]).ToString();
							((Label)pnlE.Controls["lblE" + iWk + "5"]).Text = Convert.ToInt32(dblTrigMinutes).ToString();
							((Label)pnlE.Controls["lblE" + iWk + "6"]).Text = iTrigs[iAccType].ToString();
							break;
						case 5:
							((Label)pnlF.Controls["lblF" + iWk + "1"]).Text = Convert.ToInt32(dblNonGroupMinutes).ToString();
							((Label)pnlF.Controls["lblF" + iWk + "2"]).Text = Convert.ToInt32(dblACMinutes[iAccType]).ToString();
							((Label)pnlF.Controls["lblF" + iWk + "3"]).Text = Convert.ToInt32(dblAGMinutes[iAccType]).ToString();
							((Label)pnlF.Controls["lblF" + iWk + "4"]).Text = Convert.ToInt32(dblAMinutes[iAccType]).ToString();
							((Label)pnlF.Controls["lblF" + iWk + "5"]).Text = Convert.ToInt32(dblTrigMinutes).ToString();
							((Label)pnlF.Controls["lblF" + iWk + "6"]).Text = iTrigs[iAccType].ToString();
							break;
						default:
							break;
					}
				}
				((Label)pnlS.Controls["lblS" + iWk + "1"]).Text = Convert.ToInt32(dblSummWklyMinutes).ToString();
				((Label)pnlS.Controls["lblS" + iWk + "2"]).Text = Convert.ToInt32(dblSummACMinutes).ToString();
				((Label)pnlS.Controls["lblS" + iWk + "3"]).Text = Convert.ToInt32(dblSummAGMinutes).ToString();
				((Label)pnlS.Controls["lblS" + iWk + "4"]).Text = Convert.ToInt32(dblSummAMinutes).ToString();
				((Label)pnlS.Controls["lblS" + iWk + "5"]).Text = Convert.ToInt32(dblSummWklyTrigMinutes).ToString();
				((Label)pnlS.Controls["lblS" + iWk + "6"]).Text = iSummTrigs.ToString();
			}
			// The maxima are now final, so each window can be compared against them.
			for (int iWk = 0; iWk < 5; iWk++)
			{
				Control pnlA = AccumulatorGroupA.Controls["pnlA" + iWk];
				Control pnlB = AccumulatorGroupB.Controls["pnlB" + iWk];
				Control pnlC = AccumulatorGroupC.Controls["pnlC" + iWk];
				Control pnlD = AccumulatorGroupD.Controls["pnlD" + iWk];
				Control pnlE = AccumulatorGroupE.Controls["pnlE" + iWk];
				Control pnlF = AccumulatorGroupF.Controls["pnlF" + iWk];

				// Resets every panel first, so highlights from an earlier refresh do not remain.
				formatControls(pnlA.Controls, Color.Black, FontStyle.Regular);
				formatControls(pnlB.Controls, Color.Black, FontStyle.Regular);
				formatControls(pnlC.Controls, Color.Black, FontStyle.Regular);
				formatControls(pnlD.Controls, Color.Black, FontStyle.Regular);
				formatControls(pnlE.Controls, Color.Black, FontStyle.Regular);
				formatControls(pnlF.Controls, Color.Black, FontStyle.Regular);

				for (int iAccType = 0; iAccType < 6; iAccType++)
				{
					// A type with no minutes in any window is left unhighlighted.
					if (dblMaxMinutes[iAccType] > 0)
					{
						Control pnl = null;
						Label lblWk = null;
						Label lblWt = null;
						switch (iAccType)
						{
							case 0:
								pnl = pnlC;
								lblWk = (Label)pnlC.Controls["lblC" + iWk + "0"];
								lblWt = (Label)pnlC.Controls["lblC" + iWk + "5"];
								break;
							case 1:
								pnl = pnlB;
								lblWk = (Label)pnlB.Controls["lblB" + iWk + "0"];
								lblWt = (Label)pnlB.Controls["lblB" + iWk + "5"];
								break;
							case 2:
								pnl = pnlA;
								lblWk = (Label)pnlA.Controls["lblA" + iWk + "0"];
								lblWt = (Label)pnlA.Controls["lblA" + iWk + "5"];
								break;
							case 3:
								pnl = pnlD;
								lblWk = (Label)pnlD.Controls["lblD" + iWk + "0"];
								lblWt = (Label)pnlD.Controls["lblD" + iWk + "5"];
								break;
							case 4:
								pnl = pnlE;
								lblWk = (Label)pnlE.Controls["lblE" + iWk + "0"];
								lblWt = (Label)pnlE.Controls["lblE" + iWk + "5"];
								break;
							case 5:
								pnl = pnlF;
								lblWk = (Label)pnlF.Controls["lblF" + iWk + "0"];
								lblWt = (Label)pnlF.Controls["lblF" + iWk + "5"];
								break;
						}
						if (pnl != null)
						{
							// This compares the displayed value, floored, with the floored
							// maximum, which for indexes 3 to 5 is first rounded to a whole
							// number as their labels are. Every window that ties is highlighted.
							if (Math.Floor(Convert.ToDouble(lblWt.Text)) == Math.Floor(iAccType < 3 ? dblMaxMinutes[iAccType] : Convert.ToInt32(dblMaxMinutes[iAccType])))
							{
								formatControls(pnl.Controls, Color.Blue, FontStyle.Regular);
								lblWk.Font = new System.Drawing.Font(lblWk.Font, FontStyle.Bold);
								lblWt.Font = new System.Drawing.Font(lblWt.Font, FontStyle.Bold);
							}
						}
					}
				}
				Control pnlS = grpSummary.Controls["pnlS" + iWk];
				formatControls(pnlS.Controls, Color.Black, FontStyle.Regular);
				// Alternates the summary row background by window before any highlight overrides
				// it.
				pnlS.BackColor = (iWk % 2 == 0) ? SystemColors.Window : Color.Lavender;
				// The summary label holds the floored value, so it matches the floored maximum
				// exactly; a zero maximum highlights nothing.
				if (dblSummTrigMinutes > 0 && Math.Floor(Convert.ToDouble(((Label)pnlS.Controls["lblS" + iWk + "5"]).Text) )== dblSummTrigMinutes)
				{
					formatControls(pnlS.Controls, Color.Blue, FontStyle.Bold);
					pnlS.BackColor = Color.Yellow;
				}
			}

		}
		/// <summary>
		/// Applies the color and style to each control and, recursively, to its children, building
		/// a new Font from each control's current font.
		/// </summary>
		private static void formatControls(Control.ControlCollection controls, Color foreColor, FontStyle fontStyle)
		{
			if (controls.Count > 0)
			{
				foreach (Control c in controls)
				{
					c.Font = new System.Drawing.Font(c.Font, fontStyle);
					c.ForeColor = foreColor;
					formatControls(c.Controls, foreColor, fontStyle);
				}
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Recalculates only when the box is non-empty and passes its own date check; otherwise it
		/// shows a message and leaves the labels unchanged.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			if (dtpAsOfDate.Text.Length > 0)
			{
				if (dtpAsOfDate.CheckValidDate() == true)
				{
					Calculation( Convert.ToDateTime(dtpAsOfDate.Text));
				}
				else
					MessageBox.Show("Invalid As Of Date");
			}
			else
				MessageBox.Show("As Of Date required");
		}


		/// <summary>
		/// Enter moves focus to the Refresh button and then runs the same handler as a click.
		/// </summary>
		private void dtpAsOfDate_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				btnRefresh.Focus();
				btnRefresh_Click(btnRefresh, new EventArgs());
			}
		}
	}
}
