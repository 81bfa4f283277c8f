/*
 * Typed wrapper and cache component for the embedded clinician-list group attendance report.
 * RptGroupAttendanceEntryDetailsByClinicianList reports fixed resource names, ignores assignments
 * to them, and exposes each report section by its fixed position.
 * CachedRptGroupAttendanceEntryDetailsByClinicianList is a Component implementing ICachedReport.
 * It creates a fresh report per CreateReport call, reports itself cacheable with the default
 * timeout, does not share database logon info, and adds no request-specific cache key.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing;

namespace Velreto.Client.CensusReport
{
  /// <summary>
  /// Instances carry no state of their own; everything comes from the embedded .rpt that
  /// ReportClass loads by the resource names below.
  /// </summary>
  public class RptGroupAttendanceEntryDetailsByClinicianList : ReportClass
  {
    public RptGroupAttendanceEntryDetailsByClinicianList()
    {
    }

    /// <summary>
    /// The setter drops any assignment, so the short name stays fixed.
    /// </summary>
    public override string ResourceName
    {
      get
      {
        return "RptGroupAttendanceEntryDetailsByClinicianList.rpt";
      }
      set
      {
        // do nothing
      }
    }

    /// <summary>
    /// Returns true, and assignments are ignored like the other overridden properties.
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
    /// This namespace-qualified name locates the embedded .rpt in the assembly. Moving the class or
    /// resource to another namespace without updating this string leaves the report unloadable.
    /// </summary>
    public override string FullResourceName
    {
      get
      {
        return "Velreto.Client.CensusReport.RptGroupAttendanceEntryDetailsByClinicianList.rpt";
      }
      set
      {
        // do nothing
      }
    }

    /// <summary>
    /// The section accessors are bound to positions 0 to 10 in ReportDefinition.Sections, in this
    /// order: Section1, Section2, two page headers, group headers 1 and 2, Section3, group footers
    /// 2 and 1, Section4, Section5. Adding or removing a section in the .rpt shifts these indices.
    /// The attributes keep them out of the property grid and designer serialization.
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

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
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

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
    {
      get
      {
        return this.ReportDefinition.Sections[3];
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
    {
      get
      {
        return this.ReportDefinition.Sections[4];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
    {
      get
      {
        return this.ReportDefinition.Sections[5];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section3
    {
      get
      {
        return this.ReportDefinition.Sections[6];
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
    {
      get
      {
        return this.ReportDefinition.Sections[7];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
    {
      get
      {
        return this.ReportDefinition.Sections[8];
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section Section4
    {
      get
      {
        return this.ReportDefinition.Sections[9];
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section Section5
    {
      get
      {
        return this.ReportDefinition.Sections[10];
      }
    }
  }

  /// <summary>
  /// The toolbox icon is the report.bmp resource taken from the assembly that defines
  /// ExportOptions.
  /// </summary>
  [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
  public class CachedRptGroupAttendanceEntryDetailsByClinicianList :
    Component, ICachedReport
  {
    public CachedRptGroupAttendanceEntryDetailsByClinicianList()
    {
    }

    /// <summary>
    /// Always reports true; the empty setter means callers cannot turn caching off per instance.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual bool IsCacheable
    {
      get
      {
        return true;
      }
      set
      {
      }
    }

    /// <summary>
    /// Always false, so each cached report keeps its own database logon info.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool ShareDBLogonInfo
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    /// <summary>
    /// Always the library's DEFAULT_TIMEOUT; assignments are ignored.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual TimeSpan CacheTimeOut
    {
      get
      {
        return CachedReportConstants.DEFAULT_TIMEOUT;
      }
      set
      {
      }
    }

    /// <summary>
    /// Each call returns a new report instance rather than a shared one. Passing on Site gives the
    /// report the same designer or container hosting as this component.
    /// </summary>
    public virtual ReportDocument CreateReport()
    {
      RptGroupAttendanceEntryDetailsByClinicianList
        GroupAttendanceEntryDetailsByClinicianList
        = new RptGroupAttendanceEntryDetailsByClinicianList();
      GroupAttendanceEntryDetailsByClinicianList.Site = Site;
      return (ReportDocument)
        GroupAttendanceEntryDetailsByClinicianList;
    }

    /// <summary>
    /// Returns null for every request, so no request-specific value is supplied for the cache key.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
      return null;
    }
  }
}
