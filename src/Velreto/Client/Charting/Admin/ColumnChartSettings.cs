/*
 * Holds the axis, scale, grid and legend options for a column chart and converts them to and from
 * XML attributes. Numeric options are kept as doubles with NaN meaning blank, and are exposed as
 * strings so that blank shows as an empty box when edited. GetInhertedProperties writes every
 * option as a name="value" attribute fragment, and InitializeInheritedProperties reads the same
 * names back from an XmlDocument, so the two lists of attribute names must be kept in step.
 * AutoScale is the one option whose setter changes other fields, and loading relies on this by
 * assigning it after the maxima.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Velreto.Client.Charting.Admin
{
	/// <summary>
	/// XML-serializable Settings for configuring a column chart.
	/// </summary>
	public class ColumnChartSettings : ChartingBaseSettings
	{
		#region Constructors
		#endregion

		#region Fields
		private System.Drawing.Color _gridLineColor;
		private Dundas.Charting.WinControl.ChartDashStyle _borderLineStyle;
		/// <summary>
		/// Starts true, so the Max and Min bounds are ignored until AutoScale is turned off.
		/// </summary>
		private bool _autoScale = true;
		private bool _showX = true;
		private bool _showY = true;
		/// <summary>
		/// NaN marks a bound or tick that has not been set; getters turn it into "" and blank input
		/// turns it back into NaN.
		/// </summary>
		private double _xMin = Double.NaN;
		private double _xMax = Double.NaN;
		private double _yMin = Double.NaN;
		private double _yMax = Double.NaN;
		private double _majorTick = Double.NaN;
		private double _minorTick = Double.NaN;
		private bool _interlaceX = false;
		private bool _interlaceY = false;
		private bool _showDataPoints = false;
		private bool _showLegend = false;
		private string _legendTitle = "";
		#endregion

		#region Properties
		[Category("Appearance")]
		[XmlAttribute("gridLineColor")]
		public System.Drawing.Color GridLineColor
		{
			get { return _gridLineColor; }
			set { _gridLineColor = value; }
		}

		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("True value resizes the chart to fit all data series; Max and Min for X and Y are ignored.")]
		[XmlAttribute("autoScale")]
		public bool AutoScale
		{
			get { return _autoScale; }
			// Turning AutoScale off replaces an explicit maximum that is zero or negative, e.g.
			// yMax = -5 becomes 100 and xMax = 0 becomes 10; NaN maxima stay blank and minima are
			// never touched.
			set
			{
				// Refill blank X or Y Max to prevent errors for max <= min
				if (!value)
				{
					if (!Double.IsNaN(_xMax) && _xMax <= 0)
						_xMax = 10;

					if (!Double.IsNaN(_yMax) && _yMax <= 0)
						_yMax = 100;
				}

				_autoScale = value;
			}
		}

		[Category("Appearance")]
		[DefaultValue(true)]
		[XmlAttribute("showX")]
		public bool ShowXLabels
		{
			get { return _showX; }
			set { _showX = value; }
		}

		[Category("Appearance")]
		[DefaultValue(true)]
		[XmlAttribute("showY")]
		public bool ShowYLabels
		{
			get { return _showY; }
			set { _showY = value; }
		}

		[Category("Data Settings")]
		[DefaultValue("")]
		[Description("Ignored when AutoScale is True.")]
		[XmlAttribute("xMinValue")]
		public string XMinValue
		{
			// Convert.ToString uses the current culture, so the decimal separator shown follows
			// the machine settings.
			get { return Double.IsNaN(_xMin) ? "" : Convert.ToString(_xMin); }
			set
			{
				// Blank or whitespace-only text clears the value to NaN instead of being parsed.
				if (value.Trim().Length == 0)
				{
					_xMin = Double.NaN;
					return;
				}
				try
				{
					// Parsing uses the current culture; any conversion failure is replaced by a
					// plain Exception with a fixed message, and the previous value stays in place.
					_xMin = Convert.ToDouble(value);
				}
				catch
				{
					throw new Exception("Value must be numeric or blank.");
				}
			}
		}

		[Category("Data Settings")]
		[DefaultValue("")]
		[Description("Ignored when AutoScale is True.")]
		[XmlAttribute("xMaxValue")]
		public string XMaxValue
		{
			get { return Double.IsNaN(_xMax) ? "" : Convert.ToString(_xMax); }
			set
			{
				// Same rule as XMinValue: blank clears to NaN, and any other text must parse as a
				// number.
				if (value.Trim().Length == 0)
				{
					_xMax = Double.NaN;
					return;
				}
				try
				{
					_xMax = Convert.ToDouble(value);
				}
				catch
				{
					throw new Exception("Value must be numeric or blank.");
				}
			}
		}

		[Category("Data Settings")]
		[DefaultValue("")]
		[Description("Ignored when AutoScale is True.")]
		[XmlAttribute("yMinValue")]
		public string YMinValue
		{
			get { return Double.IsNaN(_yMin) ? "" : Convert.ToString(_yMin); }
			set
			{
				if (value.Trim().Length == 0)
				{
					_yMin = Double.NaN;
					return;
				}
				try
				{
					_yMin = Convert.ToDouble(value);
				}
				catch
				{
					throw new Exception("Value must be numeric or blank.");
				}
			}
		}

		[Category("Data Settings")]
		[DefaultValue("")]
		[Description("Ignored when AutoScale is True.")]
		[XmlAttribute("yMaxValue")]
		public string YMaxValue
		{
			get { return Double.IsNaN(_yMax) ? "" : Convert.ToString(_yMax); }
			set
			{
				if (value.Trim().Length == 0)
				{
					_yMax = Double.NaN;
					return;
				}
				try
				{
					_yMax = Convert.ToDouble(value);
				}
				catch
				{
					throw new Exception("Value must be numeric or blank.");
				}
			}
		}

		[Category("Appearance")]
		[DefaultValue("20")]
		[XmlAttribute("majorTick")]
		public string MajorTick
		{
			// Unlike the maxima, the tick intervals are never adjusted by the AutoScale setter.
			get { return Double.IsNaN(_majorTick) ? "" : Convert.ToString(_majorTick); }
			set
			{
				if (value.Trim().Length == 0)
				{
					_majorTick = Double.NaN;
					return;
				}
				try
				{
					_majorTick = Convert.ToDouble(value);
				}
				catch
				{
					throw new Exception("Value must be numeric or blank.");
				}
			}
		}

		[Category("Appearance")]
		[DefaultValue("5")]
		[XmlAttribute("minorTick")]
		public string MinorTick
		{
			get { return Double.IsNaN(_minorTick) ? "" : Convert.ToString(_minorTick); }
			set
			{
				if (value.Trim().Length == 0)
				{
					_minorTick = Double.NaN;
					return;
				}
				try
				{
					_minorTick = Convert.ToDouble(value);
				}
				catch
				{
					throw new Exception("Value must be numeric or blank.");
				}
			}
		}

		[Category("Appearance")]
		[XmlAttribute("borderLineStyle")]
		public Dundas.Charting.WinControl.ChartDashStyle BorderLineStyle
		{
			get { return _borderLineStyle; }
			set { _borderLineStyle = value; }
		}

		[Category("Appearance")]
		[DefaultValue(false)]
		[XmlAttribute("interlaceX")]
		public bool InterlaceXAxis
		{
			get { return _interlaceX; }
			set { _interlaceX = value; }
		}

		[Category("Appearance")]
		[DefaultValue(false)]
		[XmlAttribute("interlaceY")]
		public bool InterlaceYAxis
		{
			get { return _interlaceY; }
			set { _interlaceY = value; }
		}

		[Category("Appearance")]
		[DefaultValue(false)]
		[XmlAttribute("showDataPoints")]
		public bool ShowDataPoints
		{
			get { return _showDataPoints; }
			set { _showDataPoints = value; }
		}

		[Category("Legend")]
		[DefaultValue(false)]
		[Description("Displays legend in chart area.")]
		[XmlAttribute("legendVisible")]
		public bool LegendVisible
		{
			get { return _showLegend; }
			set { _showLegend = value; }
		}

		[Category("Legend")]
		[DefaultValue("")]
		[XmlAttribute("legendTitle")]
		public string LegendTitle
		{
			get
			{
				// A null title is replaced by "" when read, so the getter never returns null.
				if (_legendTitle == null)
					_legendTitle = "";

				return _legendTitle;
			}
			set { _legendTitle = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Builds the attribute fragment in a fixed order: the dash style as its integer value, the
		/// color in HTML form via ColorTranslator.ToHtml, booleans as True/False, NaN numbers as
		/// empty text, and the legend title with XML special characters escaped by
		/// SecurityElement.Escape. The fragment ends with a trailing space, and each name here must
		/// match one read in InitializeInheritedProperties.
		/// </summary>
		protected override string GetInhertedProperties()
		{
			return String.Format("borderLineStyle=\"{0}\" gridLineColor=\"{1}\" autoScale=\"{2}\" " +
				"xMinValue=\"{3}\" xMaxValue=\"{4}\" yMinValue=\"{5}\" yMaxValue=\"{6}\" " +
				"majorTick=\"{7}\" minorTick=\"{8}\" interlaceX=\"{9}\" interlaceY=\"{10}\" " +
				"showDataPoints=\"{11}\" legendVisible=\"{12}\" legendTitle=\"{13}\" " +
				"showX=\"{14}\" showY=\"{15}\" ", (int)_borderLineStyle,
				System.Drawing.ColorTranslator.ToHtml(_gridLineColor), _autoScale,
				Double.IsNaN(_xMin) ? "" : Convert.ToString(_xMin),
				Double.IsNaN(_xMax) ? "" : Convert.ToString(_xMax),
				Double.IsNaN(_yMin) ? "" : Convert.ToString(_yMin),
				Double.IsNaN(_yMax) ? "" : Convert.ToString(_yMax),
				Double.IsNaN(_majorTick) ? "" : Convert.ToString(_majorTick),
				Double.IsNaN(_minorTick) ? "" : Convert.ToString(_minorTick), _interlaceX, _interlaceY,
				_showDataPoints, _showLegend, System.Security.SecurityElement.Escape(_legendTitle), _showX, _showY);
		}

		protected override void InitializeInheritedProperties(XmlDocument doc)
		{
			// The dash style is stored as its integer value and cast back to the enum.
			try { _borderLineStyle = (Dundas.Charting.WinControl.ChartDashStyle)Convert.ToInt32(doc.SelectSingleNode("//@borderLineStyle").Value); }
			catch { }

			// FromHtml accepts the color text that ToHtml writes, so the grid line color
			// round-trips.
			try { _gridLineColor = System.Drawing.ColorTranslator.FromHtml(doc.SelectSingleNode("//@gridLineColor").Value); }
			catch { }

			try { _xMin = Convert.ToDouble(doc.SelectSingleNode("//@xMinValue").Value); }
			catch { }

			try { _xMax = Convert.ToDouble(doc.SelectSingleNode("//@xMaxValue").Value); }
			catch { }

			try { _yMin = Convert.ToDouble(doc.SelectSingleNode("//@yMinValue").Value); }
			catch { }

			try { _yMax = Convert.ToDouble(doc.SelectSingleNode("//@yMaxValue").Value); }
			catch { }

			// AutoScale goes through the property after the maxima are loaded so its refill rule
			// applies to them, e.g. autoScale="False" with yMaxValue="0" ends with yMax at 100;
			// every other field is assigned directly.
			try { AutoScale = Convert.ToBoolean(doc.SelectSingleNode("//@autoScale").Value); }
			catch { }

			try { _interlaceX = Convert.ToBoolean(doc.SelectSingleNode("//@interlaceX").Value); }
			catch { }

			try { _interlaceY = Convert.ToBoolean(doc.SelectSingleNode("//@interlaceY").Value); }
			catch { }

			try { _majorTick = Convert.ToDouble(doc.SelectSingleNode("//@majorTick").Value); }
			catch { }

			try { _minorTick = Convert.ToDouble(doc.SelectSingleNode("//@minorTick").Value); }
			catch { }

			try { _legendTitle = doc.SelectSingleNode("//@legendTitle").Value; }
			catch { }

			try { _showLegend = Convert.ToBoolean(doc.SelectSingleNode("//@legendVisible").Value); }
			catch { }

			try { _showDataPoints = Convert.ToBoolean(doc.SelectSingleNode("//@showDataPoints").Value); }
			catch { }

			try { _showX = Convert.ToBoolean(doc.SelectSingleNode("//@showX").Value); }
			catch { }

			try { _showY = Convert.ToBoolean(doc.SelectSingleNode("//@showY").Value); }
			catch { }
		}
		#endregion
	}
}
