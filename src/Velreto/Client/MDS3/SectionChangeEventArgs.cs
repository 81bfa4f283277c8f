using System;


namespace Velreto.Client.MDS3
{
	#region Section Change Event Declarations
	/// <summary>
	/// Contains event data for the SectionChanging and
	/// SectionChanged events.
	/// </summary>
	public class SectionChangeEventArgs : EventArgs
	{
		/// <summary>
		/// The Name of the Active Section
		/// </summary>
		public string SectionName
		{
			// Set once in the constructor and never changed, so every handler of one event sees
			// the same section name.
			get { return mstrSectionName; }
		}
		/// <summary>
		/// Determines whether or not the SectionChanging event
		/// was canceled.
		/// </summary>
		public bool Cancel
		{
			// Starts false. A handler of SectionChanging sets it to true to ask that the section
			// change not go ahead.
			set { mblnCancel = value; }
			get { return mblnCancel; }
		}

		/// <summary>
		/// Defaults to empty so the property still returns a string if the constructor is given
		/// one.
		/// </summary>
		private string mstrSectionName = string.Empty;
		private bool mblnCancel = false;

		/// <summary>
		/// Initializes a new instance of the <see cref="SectionChangeEventArgs"/> class.
		/// </summary>
		/// <param name="pSectionName">Name of the p section.</param>
		public SectionChangeEventArgs(string pSectionName)
		{
			mstrSectionName = pSectionName;
		}
	}
	#endregion	
}
