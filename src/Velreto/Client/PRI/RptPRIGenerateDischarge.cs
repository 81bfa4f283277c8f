using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// Typed wrapper over the embedded RptPRIGenerateDischarge.rpt layout. Callers reach its objects by name
	/// through ReportDefinition.
	/// </summary>
	public class RptPRIGenerateDischarge : ReportClass
	{
		public RptPRIGenerateDischarge() 
		{}

		public override string ResourceName
		{
			get{return "RptPRIGenerateDischarge.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.PRI.RptPRIGenerateDischarge.rpt";}
			set{}
		}
	}
}
