/*
 * Presents one value per gauge on a gauge control that keeps either a circular or a linear family
 * of gauges, chosen by currentType. Initialize reads an XML chart template: it loads the gauge
 * layout through SetLayoutFromTemplate and ApplyTemplate, builds GaugeBaseSettings from the
 * settings element, and pushes them to the control through SetSettings. SetSeries reduces a data
 * source to a single number and passes it to SetValue, which moves that gauge's pointer.
 * GetSettings and GetTemplate read the live control back into settings and template XML.
 * ClearUnusedGaugeTypes runs from many paths to drop whichever gauge family currentType does not
 * select.
 */
using System;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using System.Data;
using System.Xml;
using Velreto.Client.Charting.Admin;
using System.Drawing;
using System.IO;
using Velreto.Client.EMRData;
using System.Text;

namespace Velreto.Client.Charting
{
	public class GaugeContainer : ChartControlBase
	{
		/// <summary>
		/// Holds the last gauge XML given to SetLayoutFromTemplate; ApplyTemplate loads it into the
		/// control.
		/// </summary>
		private string _gaugeTemplate;
		/// <summary>
		/// Assigned by Initialize and SetSettings, or created on demand by GetSettings; GetValue,
		/// GetTemplate and the title methods read it and may see null before then.
		/// </summary>
		private GaugeBaseSettings settings;
		/// <summary>
		/// Maps each gauge name to the type it was registered with in AddGauge; the three-argument
		/// SetValue looks names up here and throws KeyNotFoundException for a name never
		/// registered.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, GaugeType> types = new System.Collections.Generic.Dictionary<string,GaugeType>();
		private System.Collections.Generic.List<GaugeValueSettings> _gaugeValues;
		/// <summary>
		/// Circular, Degree45 and Meter select the circular gauge family; every other value selects
		/// the linear family. It is set from the template's displaytype attribute or by
		/// SetChartType.
		/// </summary>
		internal GaugeType currentType;
		private System.ComponentModel.IContainer components;
		private Dundas.Gauges.WinControl.GaugeContainer dundasGauge;

		/// <summary>
		/// Creates an instance of the GaugeContainer class.
		/// </summary>
		public GaugeContainer()
		{
			InitializeComponent();

            // Hooked after InitializeComponent because the inner gauge control only exists once
            // that method has run.
            this.dundasGauge.MouseMove += new MouseEventHandler(OnChartHover);
		}

		/// <summary>
		/// Hides the inherited BackColor so that reads and writes go to the inner gauge control; a
		/// caller holding a base Control reference still reaches the outer control's own color.
		/// </summary>
		public new Color BackColor
		{
			get { return dundasGauge.BackColor; }
			set { dundasGauge.BackColor = value; }
		}

		/// <summary>
		/// This property and the border properties below forward directly to the inner control's
		/// back frame and keep no state of their own.
		/// </summary>
		public Color BackGradientEndColor
		{
			get { return dundasGauge.BackFrame.FrameGradientEndColor; }
			set { dundasGauge.BackFrame.FrameGradientEndColor = value; }
		}

		public GradientType BackGradientType
		{
			get { return dundasGauge.BackFrame.FrameGradientType; }
			set { dundasGauge.BackFrame.FrameGradientType = value; }
		}

		public Color BorderLineColor
		{
			get { return dundasGauge.BackFrame.BorderColor; }
			set { dundasGauge.BackFrame.BorderColor = value; }
		}

		public GaugeDashStyle BorderLineStyle
		{
			get { return dundasGauge.BackFrame.BorderStyle; }
			set { dundasGauge.BackFrame.BorderStyle = value; }
		}

		public int BorderLineWidth
		{
			get { return dundasGauge.BackFrame.BorderWidth; }
			set { dundasGauge.BackFrame.BorderWidth = value; }
		}

		public System.Collections.Generic.List<GaugeValueSettings> GaugeValues
		{
			// Creates the list on first read so callers never get null; assigning null makes the
			// next read return a fresh empty list.
			get
			{
				if (_gaugeValues == null)
					_gaugeValues = new System.Collections.Generic.List<GaugeValueSettings>();
				return _gaugeValues;
			}
			set { _gaugeValues = value; }
		}

		/// <summary>
		/// Gets the underlying gauge control.
		/// </summary>
		internal Dundas.Gauges.WinControl.GaugeContainer Gauge
		{
			get { return dundasGauge; }
		}

		#region IDataPresenter Members

		/// <summary>
		/// Initializes the ChartControlBase.
		/// </summary>
		/// <param name="parameters">Template parameters</param>
		public override void Initialize(string parameters)
		{
			// Passes the inherited AdminMode as the admin flag.
			Initialize(parameters, AdminMode);
		}

		public override void Initialize(string pstrTemplate, bool pblnIsAdminMode)
		{
			// A second call does nothing, because the flag is set only at the end of a full run.
			if (IsInitialized) return;
			
			var objXmldoc = new XmlDocument();
			// With no resolver, the template cannot pull in external entities or DTDs while it
			// loads.
			objXmldoc.XmlResolver = null;
			objXmldoc.LoadXml(pstrTemplate);
			// A missing id attribute makes Value throw on a null node; the empty catch leaves
			// DisplayName unchanged.
			try { this.DisplayName = objXmldoc.SelectSingleNode("//@id").Value; }
			catch {}
			//clear current gauges
			dundasGauge.LinearGauges.Clear();
			dundasGauge.CircularGauges.Clear();
			try
			{
				// A type mismatch throws here, but the empty catch below absorbs it, as it does a
				// missing or unparseable type attribute, so initialization continues in every
				// case.
				if ((ChartType)Enum.Parse(typeof(ChartType), objXmldoc.SelectSingleNode("//@type").Value) != Type)
				{
					throw new Exception("Incompatible Gauge types.");
				}
			}
			catch { }
			
			// Admin mode marks the data as sample data, and OnChartClick skips drilldown for
			// sample data.
			this.IsSampleData = pblnIsAdminMode;

			// The display type is stored as an integer; if the attribute is missing, currentType
			// keeps its previous value.
			try { currentType = (GaugeType)Convert.ToInt32((objXmldoc.SelectSingleNode("//@displaytype").Value));}
			catch {}

			// The template must contain a GaugeCore element; when it does not, SelectSingleNode
			// yields null and OuterXml throws out of Initialize.
			string strGaugeTemplate = objXmldoc.SelectSingleNode("//GaugeCore").OuterXml;
			this.SetLayoutFromTemplate(strGaugeTemplate);	
		
			var settingsDoc = new XmlDocument();
			// Copies the settings subtree into its own document so GaugeBaseSettings reads it from
			// the root.
			settingsDoc.LoadXml(objXmldoc.SelectSingleNode("//settings").OuterXml);

			this.settings = new GaugeBaseSettings(this);
			this.settings.Initialize(settingsDoc);

			// When the stored settings define no ranges, they are taken from the gauge that the
			// template just loaded.
			if (this.settings.Ranges.Count == 0)
				this.settings.Ranges = GetRanges();
			this.SetSettings(settings);
			
			base.Initialize(pstrTemplate, pblnIsAdminMode);
			// The &= can hide the control when there are no series but never shows a control that
			// is already hidden.
			this.Visible &= this.SeriesCount > 0;
			this.mblnIsInitialized = true;		
		}

		public override void AddSeries(string name, string reportId, string xValue, string yValue, SummaryDataReader parameters)
		{
			string tableName = GetTableName(parameters);
			// The series is always registered as "Default", whatever name is passed in, so all
			// mapped data reaches the default gauge.
			base.AddSeries("Default", reportId, xValue, yValue, parameters);
		}

		/// <summary>
		/// Creates a new gauge and adds it to the GaugeContainer.
		/// </summary>
		/// <param name="name">name of the gauge</param>
		/// <param name="type">the type of gauge</param>
		public void AddGauge(string name, GaugeType type)
		{
			// A new circular gauge is cloned from the first circular gauge, so it inherits that
			// gauge's scales, ranges and pointers. The name "Default" is only registered, because
			// a gauge with that name is expected to exist already.
			if (type == GaugeType.Circular || type == GaugeType.Degree45 || type == GaugeType.Meter)
			{
				if (name != "Default")
				{
					CircularGauge gauge = (CircularGauge)dundasGauge.CircularGauges[0].Clone();
					gauge.Name = name;
					this.dundasGauge.CircularGauges.Add(gauge);
				}
			}
			else
			{
				if (name != "Default")
				{
					// The linear clone is looked up by the name "Default", unlike the circular
					// branch, which uses index 0.
					LinearGauge gauge = (LinearGauge)dundasGauge.LinearGauges["Default"].Clone();
					gauge.Name = name;
					this.dundasGauge.LinearGauges.Add(gauge);
				}
			}
			// The family that is kept depends on currentType, not on the type argument. A gauge
			// added with the other family's type is therefore removed again at once.
			ClearUnusedGaugeTypes();
			// A duplicate name keeps the type it was first registered with.
			if (!types.ContainsKey(name))
				types.Add(name, type);
		}


		private void ClearUnusedGaugeTypes()
		{
			if (this.currentType == GaugeType.Circular || this.currentType == GaugeType.Degree45 || this.currentType == GaugeType.Meter)
			{
				this.dundasGauge.LinearGauges.Clear();
			}
			else
			{
				this.dundasGauge.CircularGauges.Clear();
			}
		}

		/// <summary>
		/// Sets the value of a given pointer.
		/// </summary>
		/// <param name="name">Name of gauge for which to update values.</param>
		/// <param name="value">pointer value</param>
		/// <param name="type"></param>
		public void SetValue(string name, double value, GaugeType type)
		{
			// Writes to the first pointer, index 0.
			SetValue(name, value, 0, type);
		}

		public void SetValue(string name, double value, object pointerIndex)
		{
			SetValue(name, value, pointerIndex, types[name]);
		}

		public void SetValue(string name, double value, object pointerIndex, GaugeType type)
		{
			
			if (type == GaugeType.Circular || type == GaugeType.Degree45 || type == GaugeType.Meter)
			{
				// Only the linear branch also sets a tooltip, using the value formatted in the
				// current culture.
				this.dundasGauge.CircularGauges[name].Pointers[pointerIndex].Value = value;
			}
			else
			{
				LinearPointer pointer = this.dundasGauge.LinearGauges[name].Pointers[pointerIndex];
				pointer.Value = value;
				pointer.ToolTip = value.ToString();
			}
		}

		public override void  OnDataMapped()
		{
		    // After data mapping, the gauge family that currentType does not use is removed.
		    this.ClearUnusedGaugeTypes();
		}

		/// <summary>
		/// Pairs each range of the first gauge with a label at the same index. If the first scale
		/// has no custom labels, the container label is used, except the one named ChartTitle. For
		/// example, 3 ranges with labels Low and ChartTitle give range 0 labelled Low, range 1
		/// plain, and range 2 plain, because the out-of-range index throws and the catch adds it
		/// unlabelled.
		/// </summary>
		public System.Collections.Generic.List<LabelledRange> GetRanges()
		{
			var ranges = new System.Collections.Generic.List<LabelledRange>();
			if (currentType == GaugeType.Meter || currentType == GaugeType.Degree45 || currentType == GaugeType.Circular)
			{
				for (int i = 0; i < dundasGauge.CircularGauges[0].Ranges.Count; i++)
				{
					CircularRange range = dundasGauge.CircularGauges[0].Ranges[i];
					if (dundasGauge.CircularGauges[0].Scales[0].CustomLabels.Count == 0)
					{
						try
						{
							GaugeLabel label = dundasGauge.Labels[i];
							if (label.Name != "ChartTitle")
							{
								//since dundas linear gauges don't show labels for ranges, we have a hack to work with them.
								ranges.Add(new LabelledRange(this, range, label));
							}
							else
							{
								ranges.Add(new LabelledRange(this, range));
							}
						}
						catch { ranges.Add(new LabelledRange(this, range)); }
					}
					else
					{
						try
						{
							CustomLabel cLabel = dundasGauge.CircularGauges[0].Scales[0].CustomLabels[i];

							ranges.Add(new LabelledRange(this, range, cLabel));
						}
						catch
						{
							ranges.Add(new LabelledRange(this, range));
						}
					}
				}
			}
			else
			{
				// Linear branch; it mirrors the circular branch above using the first linear
				// gauge.
				for (int i = 0; i < dundasGauge.LinearGauges[0].Ranges.Count; i++)
				{
					LinearRange range = dundasGauge.LinearGauges[0].Ranges[i];
					if (dundasGauge.LinearGauges[0].Scales[0].CustomLabels.Count == 0)
					{
						try
						{
							GaugeLabel label = dundasGauge.Labels[i];
							if (label.Name != "ChartTitle")
							{
								//since dundas linear gauges don't show labels for ranges, we have a hack to work with them.
								ranges.Add(new LabelledRange(this, range, label));
							}
							else
							{
								ranges.Add(new LabelledRange(this, range));
							}
						}
						catch { ranges.Add(new LabelledRange(this, range)); }
					}
					else
					{
						try
						{
							CustomLabel cLabel = dundasGauge.LinearGauges[0].Scales[0].CustomLabels[i];

							ranges.Add(new LabelledRange(this, range, cLabel));
						}
						catch
						{
							ranges.Add(new LabelledRange(this, range));
						}
					}
				}
			}
			return ranges;
		}

		/// <summary>
		/// Gets settings for this control.
		/// </summary>
		/// <returns>The gauge settings.</returns>
		public GaugeBaseSettings GetSettings()
		{
			// Creates the settings object on demand, so a call before Initialize still returns an
			// object.
			if (settings == null)
				settings = new GaugeBaseSettings(this);

			settings.BackColor = this.BackColor;
			settings.BackGradientEndColor = this.BackGradientEndColor;
			// Converts between two separate GradientType enums by their underlying integer value.
			settings.BackGradientType = (Dundas.Charting.WinControl.GradientType)this.BackGradientType;
			settings.BorderLineColor = this.BorderLineColor;
			settings.BorderLineWidth = this.BorderLineWidth;
			settings.BorderLineStyle = this.BorderLineStyle;

			if (currentType == GaugeType.Meter || currentType == GaugeType.Degree45 || currentType == GaugeType.Circular)
			{
				CircularScale scale = dundasGauge.CircularGauges[0].Scales[0];
				// An unset interval or bound (NaN) is stored as an empty string, which SetSettings
				// later turns back into its defaults of 20, 5, 0 and 100.
				settings.MajorTick = (double.IsNaN(scale.MajorTickMark.Interval) ? "" : Convert.ToString(scale.MajorTickMark.Interval));
				settings.MinorTick = (double.IsNaN(scale.MinorTickMark.Interval) ? "" : Convert.ToString(scale.MinorTickMark.Interval));
				settings.MinValue = (double.IsNaN(scale.Minimum) ? "" : Convert.ToString(scale.Minimum));
				settings.MaxValue = (double.IsNaN(scale.Maximum) ? "" : Convert.ToString(scale.Maximum));

				// Reading the settings also removes the unused gauge family from the control.
				this.dundasGauge.LinearGauges.Clear();
			}
			else
			{
				LinearScale scale = dundasGauge.LinearGauges[0].Scales[0];
				settings.MajorTick = (double.IsNaN(scale.MajorTickMark.Interval) ? "" : Convert.ToString(scale.MajorTickMark.Interval));
				settings.MinorTick = (double.IsNaN(scale.MinorTickMark.Interval) ? "" : Convert.ToString(scale.MinorTickMark.Interval));
				settings.MinValue = (double.IsNaN(scale.Minimum) ? "" : Convert.ToString(scale.Minimum));
				settings.MaxValue = (double.IsNaN(scale.Maximum) ? "" : Convert.ToString(scale.Maximum));

				this.dundasGauge.CircularGauges.Clear();
			}
			// Title geometry is copied only when a label named ChartTitle exists; otherwise the
			// earlier title values stay.
			GaugeLabel title = (GaugeLabel)dundasGauge.Labels.GetByName("ChartTitle");
			if (title != null)
			{
				settings.TitleX = title.Location.X;
				settings.TitleY = title.Location.Y;
				settings.TitleWidth = title.Size.Width;
				settings.TitleHeight = title.Size.Height;
				settings.TitleVisible = title.Visible;
				settings.AutoFit = title.ResizeMode == ResizeMode.AutoResize;
			}

			//only reload/resetup ranges if ranges were overriten
			if (this.settings.Ranges.Count == 0)
			{
				this.settings.Ranges = this.GetRanges();
			}

			// Shares the list object instead of copying it, so later changes to GaugeValues show
			// up in these settings.
			settings.GaugeValues = this.GaugeValues;
			return settings;
		}

		/// <summary>
		/// Retrieves gauge layout template.
		/// </summary>
		/// <returns></returns>
		public override string GetTemplate()
		{
			var sb = new StringBuilder();
			// Builds the wrapper opening, for example "<chartarea id='x' type='Gauge'
			// displaytype='n'><Gauge". The trailing "<Gauge" replaces the opening of the
			// serialized root element.
			string template = string.Format("<chartarea id='{0}' type='{1}' displaytype='{2}'><{1}", System.Security.SecurityElement.Escape(this.DisplayName), Type.ToString(), (int)this.currentType);
			

			XmlWriter writer = XmlWriter.Create(sb);
			this.dundasGauge.Serializer.TemplateMode = true;
			this.dundasGauge.Serializer.Save(writer);


			// Limits the replacement to the text before the first space after the type name,
			// searching 24 characters, so only the root element's opening "<Gauge" is swapped for
			// the wrapper.
			sb.Replace("<" + Type.ToString(), template, 0, sb.ToString().IndexOf(' ', sb.ToString().IndexOf(Type.ToString()), 24));
			sb.AppendFormat("</chartarea>");
			
			var gaugeResult = new XmlDocument();
			gaugeResult.LoadXml(sb.ToString());
			var mappingResult = new XmlDocument();
			mappingResult.LoadXml(this.GetMappingResult());
			// The mapping and settings elements become children of chartarea; Initialize finds the
			// settings again with //settings.
			gaugeResult.DocumentElement.AppendChild(gaugeResult.ImportNode(mappingResult.SelectSingleNode("mapping"),true));
			gaugeResult.DocumentElement.AppendChild(gaugeResult.ImportNode(this.settings.GetSettingResults().SelectSingleNode("settings"), true));
			
			return gaugeResult.OuterXml;
		}

		/// <summary>
		/// Fits the ChartControlBase to the specified container.
		/// </summary>
		/// <param name="container">Container to which to fit the ChartControlBase</param>
		public override void FitChart(Control container)
		{
			this.Dock = DockStyle.Fill;
			dundasGauge.Dock = DockStyle.Fill;
			this.dundasGauge.ResetAutoValues();
			this.dundasGauge.BackFrame.BorderStyle = GaugeDashStyle.Solid;
			// The frame width is set to the container's aspect ratio; for example, 300 by 150
			// gives 2.
			this.dundasGauge.BackFrame.FrameWidth = (float)container.Width / (float)container.Height;
			this.dundasGauge.AutoLayout = true;
			GaugeSize size = new GaugeSize();
			size.Width = 95.0f;
			size.Height = 95.0f;

			GaugeLocation location = new GaugeLocation();
			location.X = 2.0f;
			location.Y = 2.0f;
			// Circular and Degree45 keep the 95 by 95 box at (2, 2). Meter and Horizontal become a
			// strip 30 high at Y 40, and the other types a strip 30 wide at X 40. Meter resizes
			// the first circular gauge and the rest resize the first linear gauge.
			if (this.currentType != GaugeType.Circular && this.currentType != GaugeType.Degree45)
			{
				if (this.currentType == GaugeType.Meter || this.currentType == GaugeType.Horizontal)
				{
					size.Height = 30.0f;
					location.Y = 40;
				}
				else
				{
					size.Width = 30.0f;
					location.X = 40;
					if (this.currentType == GaugeType.Thermometer)
					{
						// Thermometer gets its own scale margins, widths and bulb size on the
						// first linear gauge.
						this.dundasGauge.LinearGauges[0].Scales[0].StartMargin = 15;
						this.dundasGauge.LinearGauges[0].Scales[0].EndMargin = 8;
						this.dundasGauge.LinearGauges[0].Scales[0].Width = 3;
						this.dundasGauge.LinearGauges[0].Pointers[0].Width = 15;
						this.dundasGauge.LinearGauges[0].Pointers[0].ThermometerBulbSize = 35;
					}
				}
				if (this.currentType == GaugeType.Meter)
				{
					this.dundasGauge.CircularGauges[0].Size = size;
					this.dundasGauge.CircularGauges[0].Location = location;
				}
				else
				{
					this.dundasGauge.LinearGauges[0].Size = size;
					this.dundasGauge.LinearGauges[0].Location = location;
				}
			}
		}
		
		#endregion

		#region Private Methods

		/// <summary>
		/// Sets value of gauge identified by name for result row.
		/// </summary>
		/// <param name="xValue"></param>
		/// <param name="yValue"></param>
		/// <param name="row"></param>
		private void SetValueFromRow(string xValue, string yValue, DataRow row)
		{
			// Any failure, such as a missing column or a bad conversion, is swallowed. A row whose
			// name is not in types is ignored.
			try
			{
				string name = row[xValue].ToString();
				double value = GetValue(row[yValue]);
				if (types.ContainsKey(name))
				{
					GaugeType type = types[name];
					SetValue(name, value, type);
				}
			}
			catch
			{
			}
		}

		private double GetValue(object val)
		{
			double value = 0.0;
			try
			{
				GaugeValueSettings gaugeValue = settings.GaugeValues.Find(
					delegate(GaugeValueSettings match)
					{
						return match.DataValue.ToLower().Trim() == val.ToString().ToLower().Trim();
					});
				if (gaugeValue != null)
				{
					value = gaugeValue.RangeValue;
				}
				else
				{
					value = Convert.ToDouble(val);
				}
			}
			catch { }
			return value;
		}
		#endregion Private Methods

		#region IChart Members

		public ChartType Type
		{
			get
			{
				return ChartType.Gauge;
			}
		}

		public override void SetChartType(int displayType)
		{
			// Casts the integer without a range check.
			this.currentType = (GaugeType)displayType;
		}

		public override void SetLayoutFromTemplate(string pstrTemplate)
		{
			// Stores the template and loads it at once.
			_gaugeTemplate = pstrTemplate;
			ApplyTemplate();
		}

		/// <summary>
		/// Loads the stored gauge template into the gauge control.
		/// </summary>
		private void ApplyTemplate()
		{
			if (!string.IsNullOrEmpty(_gaugeTemplate))
			{
				// WriteRaw copies the template unescaped into the stream. The flush and rewind let
				// the serializer read it from the start, and the writer is closed only after
				// loading.
				var stream = new MemoryStream();
				XmlWriter writer = XmlWriter.Create(stream);
				writer.WriteRaw(_gaugeTemplate);
				writer.Flush();
				stream.Seek(0, SeekOrigin.Begin);
				this.dundasGauge.Serializer.Load(stream);
				writer.Close();
			}
		}

		/// <summary>
		/// Applies a given setting collection to the GaugeContainer.
		/// </summary>
		/// <param name="settings"></param>
		internal void SetSettings(GaugeBaseSettings settings)
		{
			
			// Null settings skip all styling, but the gauge is still resized and the unused family
			// is cleared.
			if (settings != null)
			{
				//Apply styles
				this.BackColor = settings.BackColor;
				this.BackGradientEndColor = settings.BackGradientEndColor;
				this.BackGradientType = (Dundas.Gauges.WinControl.GradientType)settings.BackGradientType;
				this.BorderLineColor = settings.BorderLineColor;
				this.BorderLineStyle = settings.BorderLineStyle;
				this.BorderLineWidth = settings.BorderLineWidth;

				//apply scale values
				this.dundasGauge.Labels.Clear();
				if (this.currentType == GaugeType.Circular || this.currentType == GaugeType.Degree45 || this.currentType == GaugeType.Meter)
				{
					CircularScale scale = dundasGauge.CircularGauges[0].Scales[0];
					scale.MajorTickMark.Interval = (settings.MajorTick.Length > 0 ? Convert.ToDouble(settings.MajorTick) : 20);
					scale.MinorTickMark.Interval = (settings.MinorTick.Length > 0 ? Convert.ToDouble(settings.MinorTick) : 5);
					scale.Minimum = (settings.MinValue.Length > 0 ? Convert.ToDouble(settings.MinValue) : 0);
					scale.Maximum = (settings.MaxValue.Length > 0 ? Convert.ToDouble(settings.MaxValue) : 100);
					this.dundasGauge.LinearGauges.Clear();
				}
				else
				{
					LinearScale scale = dundasGauge.LinearGauges[0].Scales[0];
					scale.MajorTickMark.Interval = (settings.MajorTick.Length > 0 ? Convert.ToDouble(settings.MajorTick) : 20);
					scale.MinorTickMark.Interval = (settings.MinorTick.Length > 0 ? Convert.ToDouble(settings.MinorTick) : 5);
					scale.Minimum = (settings.MinValue.Length > 0 ? Convert.ToDouble(settings.MinValue) : 0);
					scale.Maximum = (settings.MaxValue.Length > 0 ? Convert.ToDouble(settings.MaxValue) : 100);
					this.dundasGauge.CircularGauges.Clear();
				}

				ChartLibrary.RedrawLabelledGauges(this, settings.Ranges);
				this._gaugeValues = settings.GaugeValues;
				// Kept as the current settings, so a later GetSettings returns and updates this
				// same object.
				this.settings = settings;
			}
			ResizeGauge();
		}
		#endregion

		public void SetSeries(System.Collections.IEnumerable dataSource, DataSource pSource)
		{
			string name = pSource.Name;
			// The series named "Series1" drives the gauge named "Default".
			if (name == "Series1")
			{
				name = "Default";
			}
			// A source with no y column leaves the gauge unchanged.
			if (pSource.yValue == "")
			{
				return;
			}
			// An unknown name is registered as a new gauge of the current type.
			if (!this.types.ContainsKey(name))
			{
				this.AddGauge(name, this.currentType);
			}

			GaugeType type = this.types[name];
			var myValues = new System.Collections.Generic.List<double>();
			var theEnum = dataSource.GetEnumerator();
			while (theEnum.MoveNext())
			{
				// A DataRow gives its yValue column. An item whose type name contains "Double" is
				// used directly. Any other item is skipped and not counted.
				if (theEnum.Current is DataRow)
				{
					myValues.Add(this.GetValue(((DataRow)theEnum.Current)[pSource.yValue]));
				}
				else if (theEnum.Current.GetType().ToString().Contains("Double"))
				{
					try
					{
						myValues.Add(this.GetValue(theEnum.Current));
					}
					catch
					{
					}
				}
				// Field and Resource read only the first item, which the default branch then
				// returns.
				if (pSource.SummaryFunctionType == SummaryFunctionTypes.Field || pSource.SummaryFunctionType == SummaryFunctionTypes.Resource)
				{
					break;
				}
			}
			double value = 0.0;
			switch (pSource.SummaryFunctionType)
			{
				case SummaryFunctionTypes.Count:
					value = (double)myValues.Count;
					break;
				// Sorts the values and counts changes between neighbours; for example, [3, 1, 3]
				// sorts to [1, 3, 3] and counts 2.
				case SummaryFunctionTypes.CountDistinct:
					myValues.Sort();
					double previousValue = double.MinValue;
					foreach (double currentValue in myValues)
					{
						if (previousValue != currentValue)
						{
							value += 1.0;
							previousValue = currentValue;
						}
					}
					break;
				// Sum and Average share the summing; Average divides afterwards. For example, [2,
				// 4, 9] gives a sum of 15 and an average of 5. An empty list stays 0 because the
				// division is skipped.
				case SummaryFunctionTypes.Sum:
				case SummaryFunctionTypes.Average:
					foreach (double item in myValues)
					{
						value += item;
					}
					break;
				default:

					if (myValues.Count > 0)
					{
						value = myValues[0];
					}
					break;
			}
			if (pSource.SummaryFunctionType == SummaryFunctionTypes.Average && myValues.Count > 0)
			{
				value /= (double)myValues.Count;
			}
			// The result goes to pointer 0 of the named gauge.
			this.SetValue(name, value, type);
		}

		/// <summary>
		/// Each style is read from its /style element's value attribute. A missing or invalid entry
		/// keeps its default: the current BackColor, Transparent colors, no gradient, and a Solid
		/// border. The styles are applied to each gauge of the current family's own back frame.
		/// </summary>
		public override void SetStyles(XmlDocument styles)
		{
			if (styles != null)
			{
				var backcolor = this.BackColor;
				try { backcolor = ColorTranslator.FromHtml(styles.SelectSingleNode("/style/backcolor/@value").Value); }
				catch { }

				var backgroundgradientColor = Color.Transparent;
				try { backgroundgradientColor = ColorTranslator.FromHtml(styles.SelectSingleNode("/style/backgradientcolor/@value").Value); }
				catch { }

				var backgradientType = GradientType.None;
				// Gradient and border names are parsed ignoring case; pointer type names below are
				// case-sensitive.
				try { backgradientType = (GradientType)Enum.Parse(typeof(GradientType), styles.SelectSingleNode("/style/backgradientstyle/@value").Value, true); }
				catch { }

				var borderstyle = GaugeDashStyle.Solid;
				try { borderstyle = (GaugeDashStyle)Enum.Parse(typeof(GaugeDashStyle), styles.SelectSingleNode("/style/borderstyle/@value").Value, true); }
				catch { }

				var bordercolor = Color.Transparent;
				try { bordercolor = ColorTranslator.FromHtml(styles.SelectSingleNode("/style/bordercolor/@value").Value); }
				catch { }

				bool foundCircularPointer = false, foundLinearPointer = false;
				var pointerType = CircularPointerType.Needle;
				var linearpointerType = LinearPointerType.Thermometer;
				// Only the first circular pointer element and the first other pointer element
				// count. The found flag is set before parsing, so an unparseable value still
				// applies the Needle or Thermometer default. One exception ends the whole loop.
				try
				{
					foreach (XmlNode pointerNode in styles.SelectNodes("/style/pointer"))
					{
						if (pointerNode.SelectSingleNode("@type").Value.Equals("circular", StringComparison.CurrentCultureIgnoreCase))
						{
							if (!foundCircularPointer)
							{
								foundCircularPointer = true;
								pointerType = (CircularPointerType)Enum.Parse(typeof(CircularPointerType), pointerNode.SelectSingleNode("@value").Value);
							}
						}
						else
						{
							if (!foundLinearPointer)
							{
								foundLinearPointer = true;
								linearpointerType = (LinearPointerType)Enum.Parse(typeof(LinearPointerType), pointerNode.SelectSingleNode("@value").Value);
							}
						}
					}
				}
				catch { }

				if (currentType == GaugeType.Circular || currentType == GaugeType.Degree45 || currentType == GaugeType.Meter)
				{
					foreach (CircularGauge gauge in this.dundasGauge.CircularGauges)
					{
						gauge.BackFrame.BackColor = backcolor;
						gauge.BackFrame.BackGradientType = backgradientType;
						gauge.BackFrame.BackGradientEndColor = backgroundgradientColor;
						gauge.BackFrame.BorderStyle = borderstyle;
						gauge.BackFrame.BorderColor = bordercolor;
						if (foundCircularPointer)
						{
							foreach (CircularPointer pointer in gauge.Pointers)
							{
								pointer.Type = pointerType;
							}
						}
					}
				}
				else
				{
					foreach (LinearGauge gauge in this.dundasGauge.LinearGauges)
					{
						gauge.BackFrame.BackColor = backcolor;
						gauge.BackFrame.BackGradientType = backgradientType;
						gauge.BackFrame.BackGradientEndColor = backgroundgradientColor;
						gauge.BackFrame.BorderStyle = borderstyle;
						gauge.BackFrame.BorderColor = bordercolor;

						if (foundLinearPointer)
						{
							foreach (LinearPointer pointer in gauge.Pointers)
							{
								pointer.Type = linearpointerType;
							}
						}
					}
				}
			}
		}

        public void ResizeGauge()
        {
            // Fills the container and drops the gauge family that currentType does not use.
            this.Dock = DockStyle.Fill;
            dundasGauge.Dock = DockStyle.Fill;
            ClearUnusedGaugeTypes();

        }

        /// <summary>
        /// Runs on each Paint. It creates a ChartTitle label at the front of the child order if
        /// none exists, shows DisplayName, and uses the settings font or a sans-serif 10 fallback.
        /// </summary>
        public void VerifyChartTitle()
        {
            Label lblTitle = (Label)this.Controls["ChartTitle"];
            if (lblTitle == null)
            {
                lblTitle = new Label();
                lblTitle.Name = "ChartTitle";
                this.Controls.Add(lblTitle);
                this.Controls.SetChildIndex(lblTitle, 0);
            }
            lblTitle.Text = this.DisplayName;
            if (settings != null && settings.TitleFont != null)
            {
                lblTitle.Font = settings.TitleFont;
            }
            else
            {
                lblTitle.Font = new Font("sans-serif", 10f);
            }

            SetTitleLabelSize(lblTitle);
        }

        /// <summary>
        /// With no settings or with AutoFit, the title is docked at the top and its height is the
        /// line height times ceil(text width / control width). For example, 450 pixels of text in a
        /// 200 pixel control gives 3 lines. The gauge then fills the remaining height below it.
        /// Otherwise the stored position and size are used.
        /// </summary>
        private void SetTitleLabelSize(Label pLblTitle)
        {
            if (settings == null || settings.AutoFit)
            {

                pLblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                pLblTitle.Dock = DockStyle.Top;
                SizeF size;
                using (Graphics g = this.CreateGraphics()) size = g.MeasureString(pLblTitle.Text, pLblTitle.Font);
                int numLines = (int)Math.Ceiling(Convert.ToDouble(size.Width / this.Width));
                pLblTitle.Size = new Size(this.Width, (int)size.Height * numLines);
                // A hidden title is given zero height, so the gauge takes the full height.
                if (settings != null && !settings.TitleVisible)
                {
                    pLblTitle.Height = 0;
                }
                dundasGauge.Dock = DockStyle.Bottom;
                dundasGauge.Height = this.Height - pLblTitle.Height;

            }
            else
            {
                pLblTitle.TextAlign = ContentAlignment.TopLeft;
                pLblTitle.Location = new Point((int)settings.TitleX, (int)settings.TitleY);
                pLblTitle.Size = new Size((int)settings.TitleWidth, (int)settings.TitleHeight);
                pLblTitle.Dock = DockStyle.None;
            }
            if (this.settings != null)
            {
                pLblTitle.Visible = settings.TitleVisible;
            }
        }

        internal void ClearSeries()
        {
            // Data sources are cleared only in admin mode.
            if (this.AdminMode)
            {
                this.Mapping.DataSources.Clear();
            }
        }
        /// <summary>
        /// Fires report event for the drilldown, if there is one.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnChartClick(object sender, MouseEventArgs e)
        {
            // Drilldown happens only for live data and only when the click hits a gauge element.
            // It uses the first data source, and a non-numeric ReportID is swallowed.
            if (!this.IsSampleData && dundasGauge.HitTest(e.X, e.Y) != null)
            {
                DataSource dataSource = this.Mapping.DataSources[0];
                try
                {
                    int reportId = Convert.ToInt32(dataSource.ReportID);
                    this.DrillDown(dataSource, reportId, string.Empty);
                }
                catch { }
            }
        }

        private void GaugeContainer_Paint(object sender, PaintEventArgs e)
        {
            // Rebuilds the title on every paint, so DisplayName and settings changes show up
            // without extra calls.
            this.VerifyChartTitle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one circular gauge named "Default" with one pointer, range and scale, plus an
        /// input value named "Default". Code that uses index 0 relies on these until a template
        /// replaces them. No linear gauge is created here, so linear access needs one from a loaded
        /// template.
        /// </summary>
        private void InitializeComponent()
        {
            CircularGauge circularGauge = new CircularGauge();
            CircularPointer circularPointer = new CircularPointer();
            CircularRange circularRange = new CircularRange();
            CircularScale circularScale = new CircularScale();
            InputValue inputValue = new InputValue();
            this.dundasGauge = new Dundas.Gauges.WinControl.GaugeContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dundasGauge)).BeginInit();
            this.SuspendLayout();
            // 
            // dundasGauge
            // 
            this.dundasGauge.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dundasGauge.BackFrame.FrameShape = BackFrameShape.Rectangular;
            this.dundasGauge.BackFrame.FrameStyle = BackFrameStyle.None;
            circularGauge.BackFrame.FrameShape = BackFrameShape.Circular;
            circularGauge.BackFrame.FrameStyle = BackFrameStyle.Edged;
            circularGauge.Location.X = 0F;
            circularGauge.Location.Y = 0F;
            circularGauge.Name = "Default";
            circularGauge.PivotPoint.X = 50F;
            circularGauge.PivotPoint.Y = 50F;
            circularPointer.Name = "Default";
            circularGauge.Pointers.Add(circularPointer);
            circularRange.Name = "Default";
            circularGauge.Ranges.Add(circularRange);
            circularScale.Name = "Default";
            circularGauge.Scales.Add(circularScale);
            circularGauge.Size.Height = 100F;
            circularGauge.Size.Width = 100F;
            this.dundasGauge.CircularGauges.Add(circularGauge);
            this.dundasGauge.Location = new Point(4, 4);
            this.dundasGauge.Name = "dundasGauge";
            this.dundasGauge.Size = new Size(146, 146);
            this.dundasGauge.TabIndex = 0;
            inputValue.Name = "Default";
            this.dundasGauge.Values.Add(inputValue);
            this.dundasGauge.MouseClick += new MouseEventHandler(this.OnChartClick);
            // 
            // GaugeContainer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dundasGauge);
            this.Name = "GaugeContainer";
            this.Paint += new PaintEventHandler(this.GaugeContainer_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dundasGauge)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
