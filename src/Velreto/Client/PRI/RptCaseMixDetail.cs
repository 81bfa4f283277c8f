using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// Typed wrapper over the embedded RptCaseMixDetail.rpt layout. Callers reach its objects by name
	/// through ReportDefinition.
	/// </summary>
	public class RptCaseMixDetail : ReportClass
	{
		public RptCaseMixDetail() 
		{}

		public override string ResourceName
		{
			get{return "RptCaseMixDetail.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.PRI.RptCaseMixDetail.rpt";}
			set{}
		}
	}
}
