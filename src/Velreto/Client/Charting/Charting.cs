/*
 * Declares shared enums for chart, gauge, listing and field kinds, and the ICharting contract a
 * chart control exposes for setup, data binding, templates and clicks. LabelledRange.SetType reads
 * GaugeType to choose between a circular and a linear gauge.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.Charting
{
    public enum GaugeType
    {
        Circular,
        Degree45,
        Meter,
        Vertical,
        Horizontal,
        Thermometer
    }

    public enum ChartType
    {
        Chart,
        Gauge,
        List,
        DocumentField,
        StopLight
    }

    public enum ChartingTypes
    {
        Column2D,
        Column3D,
        Pie2D,
        Pie3D,
        Line
    }

    public enum ListingTypes
    {
        Default,
        AllergyList,
        DiagnosisList,
        ProblemList,
        ApproachList,
        OrderList
    }

    public enum FieldType
    {
        Label,
        Checkbox,
        Grid
    }

    /// <summary>
    /// Explicit values fix each member's integer, so casts from stored integers keep mapping to the
    /// same position if the members are reordered.
    /// </summary>
    public enum DataPointLabelPosition
    {
        Inside = 0,
        Outside = 1,
        Disabled = 2,
        Ellipse = 3
    }

    /// <summary>
    /// The values are not consecutive, so casting an integer other than 10, 20 or 99 gives an
    /// unnamed value rather than failing.
    /// </summary>
    public enum EMRDocumentStatus
    {
        InProgress = 10,
        Completed = 20,
        Approved = 99
    }

    public enum DocumentFieldFunctionType
    {
        First = 1,
        Previous = 2
    }

    public interface ICharting
    {
        BorderStyle BorderStyle { get; set; }

        string DisplayName { get; set; }

        bool AdminMode { get; set; }

        ChartType Type { get; }

        void AddSeries(string name, string reportId, string xValue, string yValue, Velreto.Client.EMRData.SummaryDataReader parameters);
        string GetTemplate();
        void Initialize(string template);

        void OnChartClick(object sender, MouseEventArgs e);

        void SetSeries(string name, System.Collections.IEnumerable dataSource, string xValue, string yValue, string xLabel, string yLabel, Velreto.Client.EMRData.SummaryDataReader parameters, System.Drawing.Color color);
        void SetSeries(string name, DataSource dataSource);
        void SetStyles(XmlDocument styles);
    }
}
