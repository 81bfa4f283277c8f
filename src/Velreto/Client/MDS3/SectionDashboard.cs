using System;
using System.Collections.Generic;

namespace Velreto.Client.MDS3
{
	/// <summary>
	/// Orders dashboards for display. Dashboards with no linked question IDs sort first and count
	/// as equal to each other. The rest sort by their lowest question ID.
	/// </summary>
	public class SectionDashboard : IComparable
	{
		private int mintDashboardID = int.MinValue;
		private List<string> mlstAssociatedQuestionIDs = null;

		/// <summary>
		/// Dashboard ID associated with a Section.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This prorperty is stored as an int so that the UI can easilly reference which
		/// Dashboard Window is associated with a particular Section. 
		/// </para>
		/// </remarks>
		public int DashboardID
		{
			get { return mintDashboardID; }
			set { mintDashboardID = value; }
		}

		public List<string> AssociatedQuestionIDs
		{
			get 
			{
				if(mlstAssociatedQuestionIDs == null)
				{
					// Created on first read, so callers and CompareTo can use Count and Sort
					// without checking for null.
					mlstAssociatedQuestionIDs = new List<string>(0);
				}
			
				return mlstAssociatedQuestionIDs; 
			
			}
			// Assigning null is allowed. The next read replaces it with an empty list.
			set { mlstAssociatedQuestionIDs = value; }
		}
		

		public SectionDashboard(int pDashboardID)
		{
			mintDashboardID = pDashboardID;
		}

		public SectionDashboard(int pDashboardID, List<string> pAssociatedQuestionIDs)
		{
			mintDashboardID = pDashboardID;
			// Keeps the caller's list rather than a copy, so later changes to that list show here.
			mlstAssociatedQuestionIDs = pAssociatedQuestionIDs;
		}

		#region IComparable Members

		public int CompareTo(object obj)
		{
			SectionDashboard objSectionDashboard = (obj as SectionDashboard);
			if (objSectionDashboard != null)
			{
				// Logic
				// Dashboards With no Association get a higher Priority.
				// 
				// If the counts are both 0, then both dashboards
				// are associated with all questions therefore they are equal.
				if (this.AssociatedQuestionIDs.Count == 0 && objSectionDashboard.AssociatedQuestionIDs.Count > 0)
				{
					return -1;
				}
				else if(this.AssociatedQuestionIDs.Count > 0 && objSectionDashboard.AssociatedQuestionIDs.Count == 0)
				{
					return 1;
				}
				else if(this.AssociatedQuestionIDs.Count == 0 && objSectionDashboard.AssociatedQuestionIDs.Count == 0)
				{
					return 0;
				}

				// Otherwise, if both have Associated counts > 0, then
				// sort and return the comparison of each dashboards
				// first question id associated.
				this.AssociatedQuestionIDs.Sort();
				objSectionDashboard.AssociatedQuestionIDs.Sort();
				// Uses ordinal-free string comparison of the lowest IDs. For example, {"B2","A1"}
				// against {"C0"} compares "A1" with "C0" and returns -1.
				return this.AssociatedQuestionIDs[0].CompareTo(objSectionDashboard.AssociatedQuestionIDs[0]);
			}

			// Any object that is not a SectionDashboard, including null, compares as equal.
			return 0;
		}

		#endregion
	}
}
