/*
 * Keeps a labelled band of a gauge in its own fields and mirrors it onto the parent container's
 * gauge. Each property setter calls RedrawControls, which finds or creates the range of the same
 * name on the first circular or linear gauge and copies every setting onto it. SetLabel then puts
 * a matching custom label at the band's midpoint on that gauge's first scale. State comes either
 * from an existing gauge range and label, through SetValues, InitRangeValues and InitCustomLabel,
 * or from an XML element through Initialize; GetResult writes that element back. The mblnIsLoading
 * flag holds off redraws while fields are filled, so the range is pushed to the gauge once rather
 * than once per property.
 */
using System;
using System.Collections.Generic;

namespace Velreto.Client.Charting.Admin
{
    public class LabelledRange : Dundas.Gauges.WinControl.Range
    {
        /// <summary>
        /// Default widths for both ends of a freshly built object. InitRangeValues overwrites them,
        /// and Initialize keeps them when the attribute is absent or unparsable.
        /// </summary>
        private float _startWidth = 100;
        private float _endWidth = 100;

        #region Propertys

        /// <summary>
        /// The label last built for this range. SetLabel replaces it with a new instance on every
        /// redraw, so a reference taken earlier is no longer the one on the scale.
        /// </summary>
        private Dundas.Gauges.WinControl.CustomLabel label;
        /// <summary>
        /// Set by SetType from the parent's gauge type. It picks whether RedrawControls and
        /// SetLabel work on the circular or the linear gauge collection; with no parent it keeps
        /// its default.
        /// </summary>
        private RangeType type;
        /// <summary>
        /// Container whose gauge receives the range and label. While it is null, RedrawControls
        /// returns at once, so setters only change fields.
        /// </summary>
        private GaugeContainer _parent;

        /// <summary>
        /// True while fields are being filled from a source range or XML, and RedrawControls
        /// returns early while it is set. The helper methods set and clear it themselves, so after
        /// InitRangeValues returns it is false again even when the caller set it first.
        /// </summary>
        private bool mblnIsLoading = false;

        #region Text

        private string _text;

        [System.ComponentModel.Category("Label")]
        public string Text
        {
            get
            {
                // A null backing field reads as an empty string and is stored that way, so
                // GetResult and SetLabel never get null text.
                if (_text == null)
                    _text = "";

                return _text;
            }
            set
            {
                _text = value;
                this.RedrawControls();
            }
        }

        #endregion

        #region StartColor

        private System.Drawing.Color _startcolor;

        [System.ComponentModel.Category("Appearance")]
        public System.Drawing.Color StartColor
        {
            get { return _startcolor; }
            set { _startcolor = value; this.RedrawControls(); }
        }

        #endregion

        #region EndColor

        private System.Drawing.Color _endcolor;
        [System.ComponentModel.Category("Appearance")]
        public System.Drawing.Color EndColor
        {
            get { return _endcolor; }
            set { _endcolor = value; this.RedrawControls(); }
        }

        #endregion

        #region GradientType

        private Dundas.Gauges.WinControl.RangeGradientType _gradientType;
        [System.ComponentModel.Category("Appearance")]
        public Dundas.Gauges.WinControl.RangeGradientType GradientType
        {
            get { return _gradientType; }
            set { _gradientType = value; this.RedrawControls(); }
        }

        #endregion

        #region Font

        private System.Drawing.Font _labelFont;
        [System.ComponentModel.Category("Label")]
        public System.Drawing.Font Font
        {
            get { return _labelFont; }
            set { _labelFont = value; this.RedrawControls(); }
        }

        #endregion

        #region LabelPlacement

        private Dundas.Gauges.WinControl.Placement _labelPlacement;
        [System.ComponentModel.Category("Label")]
        public Dundas.Gauges.WinControl.Placement LabelPlacement
        {
            get { return _labelPlacement; }
            set
            {
                // The current label takes the placement at once; SetLabel also copies
                // LabelPlacement onto the new label it builds on redraw.
                if (this.label != null) label.Placement = value;

                _labelPlacement = value;
                this.RedrawControls();
            }
        }

        #endregion

        #region StartWidth

        [System.ComponentModel.Category("Appearance")]
        public float StartWidth
        {
            get { return this._startWidth; }
            set
            {
                _startWidth = value;
                this.RedrawControls();
            }
        }

        #endregion

        #region EndWidth

        [System.ComponentModel.Category("Appearance")]
        public float EndWidth
        {
            get { return this._endWidth; }
            set
            {
                _endWidth = value;
                this.RedrawControls();
            }
        }

        #endregion

        #region StartValue

        private double mdblPropStartValue;

        /// <summary>
        /// Hides the base property. The value is kept in its own field and also written to the
        /// base, so a plain Range reference sees the same start value as long as it is set through
        /// this property. Reads come from the field, not the base.
        /// </summary>
        public new double StartValue
        {
            get { return mdblPropStartValue; }
            set
            {
                this.mdblPropStartValue = value;
                base.StartValue = value;
                this.RedrawControls();
            }
        }
        #endregion

        #region EndValue

        /// <summary>
        /// Unlike StartValue, this has no own field: reads and writes go straight to the base
        /// range's EndValue.
        /// </summary>
        public new double EndValue
        {
            get { return base.EndValue; }
            set
            {
                base.EndValue = value;
                this.RedrawControls();
            }
        }

        #endregion

        #region ForeColor

        private System.Drawing.Color _foreColor;
        [System.ComponentModel.Category("Appearance")]
        public System.Drawing.Color ForeColor
        {
            get { return this._foreColor; }
            set
            {
                _foreColor = value;
                this.RedrawControls();
            }
        }

        #endregion

        #endregion

        #region Ctor

        public LabelledRange()
        {
        }

        /// <summary>
        /// Only attaches the parent and picks the range type. The flag makes sure nothing is drawn,
        /// so the gauge is untouched until a property is set.
        /// </summary>
        public LabelledRange(GaugeContainer parent)
        {
            this.mblnIsLoading = true;

            this.SetParent(parent);

            this.mblnIsLoading = false;
        }

        /// <summary>
        /// Builds from an element written by GetResult. Initialize ends with a redraw, which does
        /// nothing here because no parent is set yet.
        /// </summary>
        public LabelledRange(System.Xml.XmlNode node)
        {
            this.mblnIsLoading = true;
            this.Initialize(node);
            this.mblnIsLoading = false;
        }

        /// <summary>
        /// Takes over an existing gauge range and a plain gauge label. The label is copied into a
        /// custom label and removed from the gauge's label list (see GetCustomLabel).
        /// </summary>
        public LabelledRange(GaugeContainer parent, Dundas.Gauges.WinControl.Range range, Dundas.Gauges.WinControl.GaugeLabel label)
        {
            this.mblnIsLoading = true;

            this._parent = parent;
            this.SetValues(range, label);

            this.mblnIsLoading = false;
        }

        /// <summary>
        /// Wraps the given custom label directly instead of copying it. InitCustomLabel then
        /// renames it to Name plus "_Label" and moves its value to the band's midpoint.
        /// </summary>
        public LabelledRange(GaugeContainer parent, Dundas.Gauges.WinControl.Range range, Dundas.Gauges.WinControl.CustomLabel label)
        {
            this._parent = parent;
            this.SetType();

            this.InitRangeValues(range);

            this.label = label;
            this.InitCustomLabel();

        }

        /// <summary>
        /// With no source label, SetValues creates an empty, visible custom label.
        /// </summary>
        public LabelledRange(GaugeContainer parent, Dundas.Gauges.WinControl.Range range)
        {
            this._parent = parent;
            this.SetValues(range, null);
        }

        /// <summary>
        /// InitRangeValues must run before InitCustomLabel, because the label's name and midpoint
        /// are built from the Name, StartValue and EndValue set there.
        /// </summary>
        private void SetValues(Dundas.Gauges.WinControl.Range range, Dundas.Gauges.WinControl.GaugeLabel label)
        {
            this.mblnIsLoading = true;

            this.SetType();

            this.InitRangeValues(range);

            if (label != null)
                this.label = this.GetCustomLabel(label);
            else
            {
                this.label = new Dundas.Gauges.WinControl.CustomLabel();
                this.label.Text = "";
                this.label.Visible = true;
            }

            this.InitCustomLabel();

            this.mblnIsLoading = false;
        }

        private void InitRangeValues(Dundas.Gauges.WinControl.Range pRange)
        {
            this.mblnIsLoading = true;

            // The branch below needs a LinearRange or a CircularRange; any other subtype makes the
            // CircularRange cast throw InvalidCastException.
            Dundas.Gauges.WinControl.RangeBase range = (Dundas.Gauges.WinControl.RangeBase)pRange;

            this._startcolor = range.FillColor;
            this._endcolor = range.FillGradientEndColor;
            this._gradientType = range.FillGradientType;
            // This changes the placement of the passed source range itself, not only this copy.
            range.Placement = Dundas.Gauges.WinControl.Placement.Outside;
            this.Name = pRange.Name;

            if (range is Dundas.Gauges.WinControl.LinearRange)
            {
                Dundas.Gauges.WinControl.LinearRange linear = (Dundas.Gauges.WinControl.LinearRange)range;
                // Start and end go through the properties so the base range is updated too, and
                // the loading flag keeps these setters from redrawing. Widths go straight to the
                // fields.
                this.StartValue = linear.StartValue;
                this.EndValue = linear.EndValue;
                this._startWidth = linear.StartWidth;
                this._endWidth = linear.EndWidth;

            }
            else
            {
                Dundas.Gauges.WinControl.CircularRange circular = (Dundas.Gauges.WinControl.CircularRange)range;
                this.StartValue = circular.StartValue;
                this.EndValue = circular.EndValue;
                this._startWidth = circular.StartWidth;
                this._endWidth = circular.EndWidth;
            }

            this.mblnIsLoading = false;
        }

        private void InitCustomLabel()
        {
            this.mblnIsLoading = true;

            // The suffix matches the name SetLabel looks up on the scale, so a later redraw
            // replaces this label instead of adding a second.
            this.label.Name = this.Name + "_Label";
            this.label.TickMarkStyle = GetLabelTickMark();
            // Midpoint of the band: a start of 20 and an end of 80 give (80 - 20) / 2 + 20 = 50.
            this.label.Value = (double)((this.EndValue - this.StartValue) / 2) + this.StartValue;
            // Text color, font and text are copied into fields rather than through setters, so no
            // redraw runs. A null label font leaves the font field as it is.
            this._foreColor = this.label.TextColor;

            if (this.label.Font != null)
                this._labelFont = this.label.Font;

            this._text = this.label.Text;

            this.mblnIsLoading = false;
        }

        /// <summary>
        /// Copies the visible settings of a plain gauge label into a new custom label that has a
        /// hidden tick mark and is placed outside the scale.
        /// </summary>
        private Dundas.Gauges.WinControl.CustomLabel GetCustomLabel(Dundas.Gauges.WinControl.GaugeLabel label)
        {
            Dundas.Gauges.WinControl.CustomLabel cLabel = new Dundas.Gauges.WinControl.CustomLabel();

            cLabel.Name = label.Name;
            cLabel.Text = label.Text;
            cLabel.TextColor = label.TextColor;

            Dundas.Gauges.WinControl.CustomTickMark mark = GetLabelTickMark();
            
            cLabel.TickMarkStyle = mark;

            cLabel.Font = label.Font;
            cLabel.Placement = Dundas.Gauges.WinControl.Placement.Outside;
            cLabel.Visible = label.Visible;

            // Removes the source label from the parent gauge so it is not drawn alongside the new
            // custom label; without a parent it stays.
            if (this._parent != null)
                this._parent.Gauge.Labels.Remove(label);

            return cLabel;
        }

        /// <summary>
        /// Builds a fresh tick mark on each call, so labels never share an instance. With no shape,
        /// zero width and hidden, the label text shows with no mark beside it.
        /// </summary>
        private static Dundas.Gauges.WinControl.CustomTickMark GetLabelTickMark()
        {
            Dundas.Gauges.WinControl.CustomTickMark mark = new Dundas.Gauges.WinControl.CustomTickMark();
            mark.Shape = Dundas.Gauges.WinControl.MarkerStyle.None;
            mark.Width = 0.0F;
            mark.DistanceFromScale = 0.0F;
            mark.Placement = Dundas.Gauges.WinControl.Placement.Cross;
            mark.Visible = false;

            return mark;
        }

        /// <summary>
        /// Attaches a parent after the parameterless or XML constructor. It does not redraw, so the
        /// range appears on the gauge only after the next property set or RedrawControls call.
        /// </summary>
        public void SetParent(GaugeContainer parent)
        {
            this._parent = parent;
            this.SetType();
        }

        private void SetType()
        {
            if (this._parent == null)
                return;

            // Circular, Degree45 and Meter draw on circular gauges; Vertical, Horizontal,
            // Thermometer and any other value fall back to linear.
            if (this._parent.currentType == GaugeType.Circular || this._parent.currentType == GaugeType.Degree45 || this._parent.currentType == GaugeType.Meter)
                this.type = RangeType.Circular;
            else
                this.type = RangeType.Linear;
        }

        #endregion

        #region Methods
        public void Initialize(System.Xml.XmlNode node)
        {
            this.mblnIsLoading = true;

            // Each attribute is read in its own try block. A missing attribute makes
            // SelectSingleNode return null and .Value throw, and the catch then either supplies a
            // default or keeps the current field. A missing name becomes "Range_" plus the current
            // tick count.
            try { this.Name = node.SelectSingleNode("@name").Value; }
            catch { this.Name = "Range_" + DateTime.Now.Ticks.ToString(); }

            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Font));

            try { this.StartValue = Convert.ToDouble(node.SelectSingleNode("@startvalue").Value); }
            catch { this.StartValue = 0; }

            try { this.EndValue = Convert.ToDouble(node.SelectSingleNode("@endvalue").Value); }
            catch { this.EndValue = 100; }

            try { this._endcolor = System.Drawing.ColorTranslator.FromHtml(node.SelectSingleNode("@endcolor").Value); }
            catch { }

            try { this._startWidth = (float) Convert.ToDouble(node.SelectSingleNode("@startwidth").Value); }
            catch {}

            try { this._endWidth = (float)Convert.ToDouble(node.SelectSingleNode("@endwidth").Value); }
            catch { }

            try { this._startcolor = System.Drawing.ColorTranslator.FromHtml(node.SelectSingleNode("@startcolor").Value); }
            catch { }

            try { this._gradientType = (Dundas.Gauges.WinControl.RangeGradientType) Enum.Parse(typeof(Dundas.Gauges.WinControl.RangeGradientType), node.SelectSingleNode("@gradienttype").Value); }
            catch { }
            
            // With no label child, labelNode is null, so each of the three reads below throws and
            // is caught, leaving font, color and text as they were.
            System.Xml.XmlNode labelNode = node.SelectSingleNode("label");

            try { this._labelFont = (System.Drawing.Font)converter.ConvertFromString(labelNode.SelectSingleNode("@font").Value); }
            catch { }

            try { this._foreColor = System.Drawing.ColorTranslator.FromHtml(labelNode.SelectSingleNode("@textcolor").Value); }
            catch { }

            try { this._text = labelNode.SelectSingleNode("@text").Value; }
            catch { }

            this.mblnIsLoading = false;

            // A single redraw after all fields are set; it does nothing while no parent is
            // attached.
            this.RedrawControls();

        }

        /// <summary>
        /// Writes the element Initialize reads back; placeholder {3} holds the nested label
        /// element. The name and label text are XML-escaped.
        /// </summary>
        public virtual string GetResult()
        {
            // The font converter writes the font as a string, and Initialize turns it back into a
            // Font with the same converter.
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Font));

            string xml = @"<range name=""{0}"" startvalue=""{1}"" endvalue=""{2}"" startcolor=""{4}"" endcolor=""{5}"" gradienttype=""{6}"" startwidth=""{7}"" endwidth=""{8}"" >{3}</range>";

            string labelXml = string.Format(@"<label parent=""{0}"" font=""{1}"" textcolor=""{2}"" text=""{3}"" />",
                                            System.Security.SecurityElement.Escape(this.Name),
                                            converter.ConvertToString(this._labelFont),
                                            System.Drawing.ColorTranslator.ToHtml(this._foreColor),
                                            System.Security.SecurityElement.Escape(this.Text));

            // Numbers are formatted with the current culture, matching how Initialize parses them.
            // The gradient type is written as its enum name, which Enum.Parse reads back.
            return string.Format(xml,
                                 System.Security.SecurityElement.Escape(this.Name),
                                 this.StartValue,
                                 this.EndValue,
                                 labelXml,
                                 System.Drawing.ColorTranslator.ToHtml(this.StartColor),
                                 System.Drawing.ColorTranslator.ToHtml(this.EndColor),
                                 this._gradientType,
                                 this._startWidth,
                                 this._endWidth);
        }

        /// <summary>
        /// Redraws with no widening; every property setter goes through here.
        /// </summary>
        public void RedrawControls()
        {
            this.RedrawControls(0, 0);
        }

        /// <summary>
        /// The offsets widen the drawn range, lowering the start and raising the end, without
        /// changing the stored values. Does nothing without a parent; the parent gauge needs at
        /// least one gauge of the matching type.
        /// </summary>
        public void RedrawControls(double pStartValOffset, double pEndValOffset)
        {
            // Skipped during loading so half-filled fields never reach the gauge. Without a parent
            // there is no gauge to draw on.
            if (this.mblnIsLoading || this._parent == null)
                return;

            Dundas.Gauges.WinControl.RangeBase range;
            int index;

            if (this.type == RangeType.Circular)
            {
                // Ranges are matched by Name, and GetIndex returns -1 when none matches. A match
                // reuses that range, otherwise a new one is added, so renaming this object between
                // redraws leaves the old range on the gauge.
                index = this._parent.Gauge.CircularGauges[0].Ranges.GetIndex(this.Name);

                if (index > -1)
                    range = this._parent.Gauge.CircularGauges[0].Ranges[index];
                else
                {
                    range = new Dundas.Gauges.WinControl.CircularRange();
                    this._parent.Gauge.CircularGauges[0].Ranges.Add((Dundas.Gauges.WinControl.CircularRange)range);
                }
            }
            else
            {
                index = this._parent.Gauge.LinearGauges[0].Ranges.GetIndex(this.Name);

                if (index > -1)
                    range = this._parent.Gauge.LinearGauges[0].Ranges[index];
                else
                {
                    range = new Dundas.Gauges.WinControl.LinearRange();
                    this._parent.Gauge.LinearGauges[0].Ranges.Add((Dundas.Gauges.WinControl.LinearRange)range);
                }
            }

            range.Name = this.Name;
            range.ScaleName = "Default";
            // Offsets only widen what is drawn. A start of 20 and an end of 80 with offsets of 5
            // and 5 draw from 15 to 85, while the label stays at the stored midpoint of 50.
            range.StartValue = this.StartValue-pStartValOffset;
            range.EndValue = this.EndValue+pEndValOffset;
            range.StartWidth = this.StartWidth;
            range.EndWidth = this.EndWidth;
            range.InRangeLabelColor = this.ForeColor;
            range.FillColor = this.StartColor;
            range.FillGradientEndColor = this.EndColor;
            range.FillGradientType = this.GradientType;
            range.Placement = Dundas.Gauges.WinControl.Placement.Outside;
            range.BorderStyle = Dundas.Gauges.WinControl.GaugeDashStyle.NotSet;
            range.BorderWidth = 0;

            // The label is rebuilt after the range, so its text, font and color follow the fields
            // just copied.
            this.SetLabel();
        }

        /// <summary>
        /// Builds a fresh custom label from the current fields on every call. The matching gauge
        /// must have at least one scale, since the label is written to Scales[0].
        /// </summary>
        private void SetLabel()
        {
            string labelName = this.Name + "_Label";

            this.label = new Dundas.Gauges.WinControl.CustomLabel();
            this.label.Name = labelName;

            if (this.Font != null) this.label.Font = this.Font;
            this.label.TextColor = this.ForeColor;
            this.label.Text = this.Text;
            this.label.TickMarkStyle = GetLabelTickMark();
            this.label.Placement = this.LabelPlacement;
            this.label.Value = (double)((this.EndValue - this.StartValue) / 2) + this.StartValue;

            if (this.type == RangeType.Circular)
            {
                // Adds the label when none of that name is on the scale, otherwise replaces the
                // entry by name, so repeated redraws keep one label per range.
                if (this._parent.Gauge.CircularGauges[0].Scales[0].CustomLabels.GetIndex(labelName) == -1)
                    this._parent.Gauge.CircularGauges[0].Scales[0].CustomLabels.Add(this.label);
                else
                    this._parent.Gauge.CircularGauges[0].Scales[0].CustomLabels[labelName] = this.label;
            }
            else
            {
                if (this._parent.Gauge.LinearGauges[0].Scales[0].CustomLabels.GetIndex(labelName) == -1)
                    this._parent.Gauge.LinearGauges[0].Scales[0].CustomLabels.Add(this.label);
                else
                    this._parent.Gauge.LinearGauges[0].Scales[0].CustomLabels[labelName] = this.label;
            }
        }

        #endregion

    }
}
