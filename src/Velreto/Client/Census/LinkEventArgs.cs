using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// ctlDiagNoteTitle raises this with the text of the code link the user clicked in a note.
	/// </summary>
	public class LinkEventArgs : EventArgs {
		public readonly string LinkText;

		public LinkEventArgs(string LinkText) {
			this.LinkText = LinkText;
		}
	}
}
