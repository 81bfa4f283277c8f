/*
 * Bundles a type string, an ID string and a DataSet, set once by the constructor and exposed only
 * through read-only properties.
 */
using System;
using System.Data;

namespace Velreto.Client.Dashboard
{
	internal class DashboardDataLoad
	{
		private string mstrType = String.Empty;
		private string mstrID = String.Empty;
		private DataSet mDS = null;

		public string Type
		{
			get{return mstrType;}
		}

		public string ID
		{
			get{return mstrID;}
		}

		public DataSet Data
		{
			get {return mDS;}
		}

		public DashboardDataLoad(string pstrType, string pstrID, DataSet pDS)
		{
			mstrType = pstrType;
			mstrID = pstrID;
			// The DataSet reference is kept as passed, so later changes to that DataSet show
			// through Data.
			mDS = pDS;
		}
	}
}
