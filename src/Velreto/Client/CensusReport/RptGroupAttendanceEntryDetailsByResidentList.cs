/*
 * Typed wrapper for the embedded Crystal report that GetReport in
 * RGroupAttendanceEntryDetailsByResidentList instantiates, binds and fills with header text. It
 * reports fixed resource names, ignores assignments to them, and exposes each of its fifteen
 * sections by fixed index. It has four group levels against two in the clinician-list report.
 * Unlike that file, no cached-report component is declared here.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.CensusReport
{
  /// <summary>
  /// Holds no state of its own; data and formula text are supplied by callers after construction,
  /// as GetReport does.
  /// </summary>
  public class RptGroupAttendanceEntryDetailsByResidentList : ReportClass
  {
    public RptGroupAttendanceEntryDetailsByResidentList()
    {
    }

    /// <summary>
    /// The setter discards assignments, so the short resource name never changes.
    /// </summary>
    public override string ResourceName
    {
      get
      {
        return "RptGroupAttendanceEntryDetailsByResidentList.rpt";
      }
      set
      {
        // do nothing
      }
    }

    /// <summary>
    /// Fixed at true; assignments are ignored.
    /// </summary>
    public override bool NewGenerator
    {
      get
      {
        return true;
      }
      set
      {
        // do nothing
      }
    }

    /// <summary>
    /// This qualified name locates the embedded .rpt. Renaming the namespace, class or resource
    /// file without updating it leaves the report unloadable.
    /// </summary>
    public override string FullResourceName
    {
      get
      {
        return "Velreto.Client.CensusReport.RptGroupAttendanceEntryDetailsByResidentList.rpt";
      }
      set
      {
        // do nothing
      }
    }

    /// <summary>
    /// Sections are read by position, 0 to 14, following the .rpt's section order. Inserting or
    /// deleting a section in the designer shifts every later index, so each accessor must be
    /// updated with it.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section1
    {
      get
      {
        return this.ReportDefinition.Sections[0];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section2
    {
      get
      {
        return this.ReportDefinition.Sections[1];
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
    {
      get
      {
        return this.ReportDefinition.Sections[2];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
    {
      get
      {
        return this.ReportDefinition.Sections[3];
      }
    }

    /// <summary>
    /// The group headers sit at indices 4 to 7 in the order 4, 1, 3, 2, so a header's number is not
    /// its position.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection4
    {
      get
      {
        return this.ReportDefinition.Sections[4];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
    {
      get
      {
        return this.ReportDefinition.Sections[5];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
    {
      get
      {
        return this.ReportDefinition.Sections[6];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
    {
      get
      {
        return this.ReportDefinition.Sections[7];
      }
    }

    /// <summary>
    /// Section3 at index 8 lies between the last group header and the first group footer.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section3
    {
      get
      {
        return this.ReportDefinition.Sections[8];
      }
    }

    /// <summary>
    /// The group footers sit at indices 9 to 12 in the order 3, 2, 1, 4, which is not the reverse
    /// of the header order.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
    {
      get
      {
        return this.ReportDefinition.Sections[9];
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
    {
      get
      {
        return this.ReportDefinition.Sections[10];
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
    {
      get
      {
        return this.ReportDefinition.Sections[11];
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4
    {
      get
      {
        return this.ReportDefinition.Sections[12];
      }
    }

    /// <summary>
    /// Section4 and Section5 occupy the last two positions, 13 and 14; the hidden attributes keep
    /// them out of the property grid and designer serialization.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section Section4
    {
      get
      {
        return this.ReportDefinition.Sections[13];
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section Section5
    {
      get
      {
        return this.ReportDefinition.Sections[14];
      }
    }
  }
}
