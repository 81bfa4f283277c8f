using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// Typed wrapper over the embedded RptPRIAdmit.rpt layout. Callers reach its objects by name
	/// through ReportDefinition.
	/// </summary>
	public class RptPRIAdmit : ReportClass
	{
		public RptPRIAdmit() 
		{}

		public override string ResourceName
		{
			get{return "RptPRIAdmit.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.PRI.RptPRIAdmit.rpt";}
			set{}
		}
	}
}
