/*
 * Carries event data for care plan sets: an ID alone for selection, plus a Point for edits.
 */
using System;
using System.Drawing;

namespace Velreto.Client.CarePlan {

	public class EditEventArgs:EventArgs {
		public readonly int CPSetID;
		public readonly Point Loc;

		public EditEventArgs(int CPSetID, Point Loc) {
			this.CPSetID = CPSetID;
			this.Loc = Loc;
		}
	}

	public class SelectEventArgs:EventArgs {
		public readonly int CPSetID;

		public SelectEventArgs(int CPSetID) {
			this.CPSetID = CPSetID;
		}
	}
}
