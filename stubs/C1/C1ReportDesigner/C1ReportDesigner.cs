// Stand-in for ComponentOne's report designer control (C1.Win.C1ReportDesigner.C1ReportDesigner):
// a plain designer - each visible section of the report it is given as a band with its fields as
// labels at their places (twips / 15 = pixels); clicking a field selects it, clicking a band selects
// the section, dragging with a create-field tool chosen (CreateFieldInfo) raises CreateField, Delete
// removes the selected fields (DeleteField first); with an undo stack and a field clipboard; see README.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.C1Report;

namespace C1.Win.C1ReportDesigner
{
    public partial class C1ReportDesigner : Panel
    {
        const double TwipsPerPixel = 15;
        C1.C1Report.C1Report report;
        Field[] selectedFields = new Field[0];
        Section selectedSection;
        readonly Dictionary<Section, Panel> bands = new Dictionary<Section, Panel>();
        Point dragStart;

        public C1ReportDesigner()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            UndoStack = new UndoStack(this);
            ClipboardHandler = new ClipboardHandler(this);
        }

        /// <summary>
        /// These three values are only stored and Refresh never reads them, unlike the ComponentOne
        /// designer, where they change how sections and subreports are drawn.
        /// </summary>
        public Border3DStyle BorderStyleSection { get; set; }
        public Color ForeColorGroup { get; set; }
        public bool ShowSubreportContent { get; set; }
        public object CreateFieldInfo { get; set; }
        public UndoStack UndoStack { get; private set; }
        public ClipboardHandler ClipboardHandler { get; private set; }

        public event CreateFieldEventHandler CreateField;
        public event DeleteFieldEventHandler DeleteField;
        public event EventHandler SelectionChanged;
        public event EventHandler ValuesChanged;

        /// <summary>The report shown; setting it clears the selection and draws it.</summary>
        public C1.C1Report.C1Report Report
        {
            get { return report; }
            set
            {
                report = value;
                selectedFields = new Field[0];
                selectedSection = null;
                Refresh();
                OnSelectionChanged();
            }
        }

        public Field[] SelectedFields
        {
            get { return selectedFields; }
            set { selectedFields = value ?? new Field[0]; Refresh(); OnSelectionChanged(); }
        }

        public Section SelectedSection
        {
            get { return selectedSection; }
            set { selectedSection = value; selectedFields = new Field[0]; Refresh(); OnSelectionChanged(); }
        }

        void OnSelectionChanged()
        {
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        internal void OnValuesChanged()
        {
            Refresh();
            if (ValuesChanged != null) ValuesChanged(this, EventArgs.Empty);
        }

        /// <summary>Redraws the report's sections and fields.</summary>
        public override void Refresh()
        {
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList()) { Controls.Remove(c); c.Dispose(); }
            bands.Clear();
            if (report != null)
            {
                int y = 0;
                int width = Math.Max(200, Pixels(report.Layout.Orientation == OrientationEnum.Landscape ? 12960 : report.Layout.Width));
                foreach (Section section in report.Sections.Where(s => s.Visible))
                {
                    Label title = new Label { Text = section.Name, Left = 0, Top = y, Width = width, Height = 16, BackColor = SystemColors.Control, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
                    Controls.Add(title);
                    y += 16;
                    Panel band = new Panel { Left = 0, Top = y, Width = width, Height = Math.Max(8, Pixels(section.Height)), BackColor = section == selectedSection ? Color.LightYellow : Color.White };
                    Section bandSection = section;
                    band.MouseDown += (s, e) => { dragStart = e.Location; };
                    band.MouseUp += (s, e) => BandMouseUp(bandSection, e);
                    foreach (Field field in section.Fields)
                    {
                        Field shown = field;
                        Control box = field.Shape != null
                            ? new Label { BackColor = Color.Black }
                            : new Label { Text = field.Text, AutoEllipsis = true, Font = field.Font ?? Font, BorderStyle = selectedFields.Contains(field) ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None };
                        box.Left = Pixels(field.Left);
                        box.Top = Pixels(field.Top);
                        box.Width = Math.Max(1, Pixels(field.Width));
                        box.Height = Math.Max(1, Pixels(field.Height));
                        box.Name = field.Name;
                        box.MouseClick += (s, e) => { SelectedFields = new[] { shown }; };
                        band.Controls.Add(box);
                    }
                    Controls.Add(band);
                    bands[section] = band;
                    y += band.Height;
                }
            }
            ResumeLayout();
            base.Refresh();
        }

        void BandMouseUp(Section section, MouseEventArgs e)
        {
            if (CreateFieldInfo != null && CreateField != null)
            {
                Rectangle client = Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y), Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y));
                if (client.Width < 4) client.Width = 100;
                if (client.Height < 4) client.Height = 16;
                Rectangle bounds = new Rectangle(Twips(client.X), Twips(client.Y), Twips(client.Width), Twips(client.Height));
                CreateField(this, new CreateFieldEventArgs(CreateFieldInfo, section, bounds, client));
                CreateFieldInfo = null;
                OnValuesChanged();
                return;
            }
            SelectedSection = section;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Delete && selectedFields.Length > 0)
            {
                DeleteSelected();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        internal void DeleteSelected()
        {
            if (DeleteField != null) DeleteField(this, new DeleteFieldEventArgs(selectedFields));
            foreach (Field f in selectedFields) f.Section.Fields.Remove(f.Name);
            selectedFields = new Field[0];
            OnValuesChanged();
            OnSelectionChanged();
        }

        /// <summary>The section and the place in it (twips) under a point of the designer.</summary>
        public HitTestInfo HitTest(int x, int y)
        {
            foreach (KeyValuePair<Section, Panel> band in bands)
            {
                Rectangle r = band.Value.Bounds;
                if (r.Contains(x, y))
                    return new HitTestInfo(band.Key, Twips(x - r.X), Twips(y - r.Y));
            }
            Section detail = report != null ? report.Sections.Detail : null;
            return new HitTestInfo(detail, Twips(x), 0);
        }

        static int Pixels(double twips) { return (int)Math.Round(twips / TwipsPerPixel); }

        static int Twips(int pixels) { return (int)(pixels * TwipsPerPixel); }
    }
}
