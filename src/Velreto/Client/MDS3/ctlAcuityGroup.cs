/*
 * Builds one collapsible group row: a header label whose height is worked out from its text,
 * optional valid/invalid and expand images, and a detail panel that holds at most one conditions
 * panel at a time. Clicks on the control, the header or either image toggle the state through
 * ExpandCollapse(bool), which fills or empties pnlDetail, sets the control height from the panel's
 * bottom and raises Resized. When the inner panel later resizes, the two-argument ExpandCollapse
 * restacks pnlDetail, grows the group to match and passes the inner scroll target up through
 * Resized.
 */
namespace Velreto.Client.MDS3
{
    using Velreto.Client.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Reimbursement group header with a valid/invalid image. Expanding builds a fresh
    /// ctlAcuityConditions panel from RUGSFields and Conditions, and collapsing disposes it.
    /// </summary>
    public class ctlAcuityGroup : UserControl
    {
        private IContainer components;
        private const int ITEM_MARGIN = 2;
        private ImageList imagesExpand;
        private ImageList imagesValid;
        private Label lblHeader;
        private const int BOTTOM_MARGIN = 2;
        /// <summary>
        /// Each node here contributes its direct child nodes, and each of those becomes one field
        /// row.
        /// </summary>
        protected XmlNodeList mlstConditions;
        /// <summary>
        /// Each node becomes one RUG entry built from its attributes and its first child node.
        /// </summary>
        protected XmlNodeList mlstRUGSFields;
        /// <summary>
        /// Handed to every conditions panel and field row created here.
        /// </summary>
        protected XmlNode mSpecialFields;
        /// <summary>
        /// Holds the last state that ExpandCollapse applied, and stays unchanged while
        /// ShowExpandState is false.
        /// </summary>
        protected bool mblnIsExpanded;
        /// <summary>
        /// Read when expanding to decide HasConditions on the new panel.
        /// </summary>
        protected bool mblnIsValid;
        private PictureBox imgCollapse;
        private PictureBox imgValid;
        private Panel pnlDetail;
        private ctlLine lineDiv;
        /// <summary>
        /// The second argument is the control to scroll into view: the group itself after an expand
        /// or collapse, or the inner target after a nested resize.
        /// </summary>
        public event ExpandCollapseEventHandler Resized;

        public ctlAcuityGroup()
        {
            this.InitializeComponent();
        }

        public ctlAcuityGroup(XmlNode pSpecialFields)
        {
            this.InitializeComponent();
            this.mSpecialFields = pSpecialFields;
            // Goes through ExpandCollapse, so it has no effect whenever ShowExpandState reads
            // false.
            this.IsExpanded = false;
        }

        /// <summary>
        /// Passes inner size changes to the restacking overload.
        /// </summary>
        private void ctlAcuityConditions_Resized(Control sender, Control scrollIntoView)
        {
            this.ExpandCollapse(sender, scrollIntoView);
        }

        /// <summary>
        /// The control, header, expand image and valid image all share this toggle, each passing
        /// the opposite of the current IsExpanded.
        /// </summary>
        private void ctlAcuityItem_Click(object sender, EventArgs e)
        {
            this.ExpandCollapse(!this.IsExpanded);
        }

        /// <summary>
        /// Empties pnlDetail but leaves its height alone, so the collapse path sets the height to 0
        /// right after.
        /// </summary>
        public void Cleanup()
        {
            this.pnlDetail.SuspendLayout();
            for (int i = this.pnlDetail.Controls.Count - 1; i >= 0; i--)
            {
                // The conditions panel runs its own Cleanup before removal and disposal, so its
                // nested rows are released too.
                if (this.pnlDetail.Controls[0] is ctlAcuityConditions)
                {
                    ((ctlAcuityConditions)this.pnlDetail.Controls[0]).Cleanup();
                }
                Control control = this.pnlDetail.Controls[0];
                this.pnlDetail.Controls.Remove(control);
                // A failed Dispose is ignored, and the loop goes on to remove the remaining
                // controls.
                try
                {
                    control.Dispose();
                }
                catch
                {
                }
            }
            this.pnlDetail.Controls.Clear();
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pExpand is applied as given, without comparing it to the current state.
        /// </summary>
        public void ExpandCollapse(bool pExpand)
        {
            // With the expand icon hidden, nothing changes: the state flag stays put and Resized
            // is not raised.
            if (this.ShowExpandState)
            {
                this.mblnIsExpanded = pExpand;
                this.pnlDetail.SuspendLayout();
                if (pExpand)
                {
                    this.imgCollapse.Image = this.imagesExpand.Images[1];
                    // A new conditions panel is created on each expand and is added to pnlDetail
                    // before any rows are filled in.
                    ctlAcuityConditions conditions = new ctlAcuityConditions(this.mSpecialFields);
                    conditions.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
                    // Whether condition rows are shown is fixed at expand time, from the validity
                    // at that moment.
                    conditions.HasConditions = !this.IsValid;
                    // The starting height is only provisional, because pnlDetail is sized from the
                    // panel's own height once all rows are in.
                    conditions.Height = this.pnlDetail.Height;
                    conditions.Width = this.pnlDetail.Width;
                    conditions.Resized += new ExpandCollapseEventHandler(this.ctlAcuityConditions_Resized);
                    this.pnlDetail.Controls.Add(conditions);
                    foreach (XmlNode node in this.RUGSFields)
                    {
                        // Each RUG node needs Code, Description and CMI attributes. Only the
                        // Description is HTML-decoded.
                        conditions.AddRUG(node.Attributes["Code"].Value, HtmlEncoding.HtmlDecode(node.Attributes["Description"].Value), node.Attributes["CMI"].Value, node.FirstChild);
                    }
                    foreach (XmlNode node2 in this.Conditions)
                    {
                        // Only direct children are read, and the Join check looks at siblings
                        // within one Conditions node, so the last child of every node gets no
                        // divider.
                        for (XmlNode node3 = node2.FirstChild; node3 != null; node3 = node3.NextSibling)
                        {
                            ctlAcuityField field = new ctlAcuityField(this.mSpecialFields);
                            // An empty or non-"AND" Join here shows "OR". A missing Join on any
                            // non-last child throws.
                            if (node3.NextSibling != null)
                            {
                                field.IsAnd = node3.Attributes["Join"].Value == "AND";
                            }
                            // IsAnd is set before Initialize, which then marks the row
                            // conditional.
                            field.Initialize(node3);
                            conditions.AddCondition(field);
                        }
                    }
                    // A conditions panel 120px tall gives a detail height of 122, which keeps a
                    // 2px gap below it.
                    this.pnlDetail.Height = Math.Max(0, conditions.Height + 2);
                }
                else
                {
                    this.imgCollapse.Image = this.imagesExpand.Images[0];
                    this.Cleanup();
                    // A zero height lets SetHeight shrink the group to pnlDetail.Top plus 2. With
                    // the default 52px top, that gives 54.
                    this.pnlDetail.Height = 0;
                }
                this.pnlDetail.ResumeLayout(false);
                this.pnlDetail.PerformLayout();
                // Runs after the panel height is final, so the group height follows the new
                // bottom.
                this.SetHeight();
                if (this.Resized != null)
                {
                    this.Resized(this, this);
                }
            }
        }

        /// <summary>
        /// Same restacking as in ctlAcuityField, but the scroll target is passed up unchanged.
        /// </summary>
        private void ExpandCollapse(Control sender, Control scrollIntoView)
        {
            // pnlDetail holds only the conditions panel added on expand. That leaves the loop
            // nothing to move, so the height becomes that panel's bottom plus 2px.
            int index = this.pnlDetail.Controls.IndexOf(sender);
            this.pnlDetail.SuspendLayout();
            int nextTop = this.pnlDetail.Controls[index].Bottom + 2;
            for (int i = index + 1; i < this.pnlDetail.Controls.Count; i++)
            {
                this.pnlDetail.Controls[i].Top = nextTop;
                nextTop = this.pnlDetail.Controls[i].Bottom + 2;
            }
            // A panel at top 0 that is 150px tall gives 152 here, the same value the expand path
            // would set.
            this.pnlDetail.Height = nextTop;
            this.SetHeight();
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            if (this.Resized != null)
            {
                // The inner target is forwarded instead of this control, so outer listeners can
                // scroll to the row that actually changed.
                this.Resized(this, scrollIntoView);
            }
        }

        private void imgCollapse_Click(object sender, EventArgs e)
        {
            this.ExpandCollapse(!this.IsExpanded);
        }

        private void imgValid_Click(object sender, EventArgs e)
        {
            this.ExpandCollapse(!this.IsExpanded);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlAcuityGroup));
            this.imagesValid = new System.Windows.Forms.ImageList(this.components);
            this.lblHeader = new System.Windows.Forms.Label();
            this.lineDiv = new Velreto.Client.Common.ctlLine();
            this.imagesExpand = new System.Windows.Forms.ImageList(this.components);
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.imgValid = new System.Windows.Forms.PictureBox();
            this.imgCollapse = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgValid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollapse)).BeginInit();
            base.SuspendLayout();
            this.imagesValid.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imagesValid.ImageStream");
            this.imagesValid.TransparentColor = System.Drawing.Color.Transparent;
            this.imagesValid.Images.SetKeyName(0, "acuity_valid.gif");
            this.imagesValid.Images.SetKeyName(1, "acuity_invalid.gif");
            this.lblHeader.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.lblHeader.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHeader.Location = new System.Drawing.Point(0x19, 30);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(0x142, 0x10);
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = "value";
            this.lblHeader.Click += new System.EventHandler(this.lblHeader_Click);
            this.lineDiv.Dock = DockStyle.Top;
            this.lineDiv.LineColor = System.Drawing.Color.LightSteelBlue;
            this.lineDiv.LineWidth = 1;
            this.lineDiv.Location = new System.Drawing.Point(0, 0);
            this.lineDiv.Name = "lineDiv";
            this.lineDiv.Size = new System.Drawing.Size(0x160, 1);
            this.lineDiv.TabIndex = 3;
            this.lineDiv.TabStop = false;
            this.lineDiv.Text = "ctlLine1";
            this.imagesExpand.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imagesExpand.ImageStream");
            this.imagesExpand.TransparentColor = System.Drawing.Color.Transparent;
            this.imagesExpand.Images.SetKeyName(0, "plus_16.gif");
            this.imagesExpand.Images.SetKeyName(1, "minus_16.gif");
            this.pnlDetail.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.pnlDetail.Cursor = Cursors.Default;
            this.pnlDetail.Location = new System.Drawing.Point(3, 0x34);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(0x15c, 3);
            this.pnlDetail.TabIndex = 4;
            this.imgValid.Location = new System.Drawing.Point(0x19, 8);
            this.imgValid.Name = "imgValid";
            this.imgValid.Size = new System.Drawing.Size(120, 0x10);
            this.imgValid.TabIndex = 2;
            this.imgValid.TabStop = false;
            this.imgValid.Click += new System.EventHandler(this.imgValid_Click);
            this.imgCollapse.Location = new System.Drawing.Point(3, 30);
            this.imgCollapse.Name = "imgCollapse";
            this.imgCollapse.Size = new System.Drawing.Size(0x10, 0x10);
            this.imgCollapse.TabIndex = 0;
            this.imgCollapse.TabStop = false;
            this.imgCollapse.Click += new System.EventHandler(this.imgCollapse_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.pnlDetail);
            base.Controls.Add(this.lineDiv);
            base.Controls.Add(this.imgValid);
            base.Controls.Add(this.lblHeader);
            base.Controls.Add(this.imgCollapse);
            base.Cursor = Cursors.Hand;
            base.DoubleBuffered = true;
            base.Name = "ctlAcuityGroup";
            base.Size = new System.Drawing.Size(0x160, 0x3b);
            base.Click += new System.EventHandler(this.ctlAcuityItem_Click);
            ((System.ComponentModel.ISupportInitialize)(this.imgValid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollapse)).EndInit();
            base.ResumeLayout(false);
        }

        private void lblHeader_Click(object sender, EventArgs e)
        {
            this.ExpandCollapse(!this.IsExpanded);
        }

        /// <summary>
        /// The group ends 2px below the detail panel whatever the header height.
        /// </summary>
        private void SetHeight()
        {
            this.Height = this.pnlDetail.Bottom + 2;
        }

        /// <summary>
        /// Header height is estimated from the total text width. A 700px string in a 322px label
        /// with 15px lines gives ceil(2.17) = 3 lines, so 45px.
        /// </summary>
        public string Text
        {
            get
            {
                return this.lblHeader.Text;
            }
            set
            {
                this.lblHeader.Text = value;
                // Skipped in the designer, which has no text to measure.
                if (!this.DesignMode)
                {
                    // MeasureString is called without a width limit, so it returns the size of the
                    // text on a single line.
                    SizeF ef = this.CreateGraphics().MeasureString(value, this.lblHeader.Font);
                    double lineCount = Math.Ceiling((double)(ef.Width / ((float)this.lblHeader.Width)));
                    // The estimated line count is multiplied by the single-line height, and the
                    // label height is rounded up to whole pixels.
                    this.lblHeader.Height = Convert.ToInt32(Math.Ceiling((double)(lineCount * ef.Height)));
                    // The detail panel stays 5px below however tall the header becomes.
                    this.pnlDetail.Top = this.lblHeader.Bottom + 5;
                    // pnlDetail has moved, so the group height is recomputed from its new bottom.
                    this.SetHeight();
                }
            }
        }

        /// <summary>
        /// Hiding the image lifts the header, icon and detail panel to its row and shrinks the
        /// control. Tops 30 and 8 give an offset of 22, and hiding again gives 0.
        /// </summary>
        public bool ShowValidState
        {
            get
            {
                return this.imgValid.Visible;
            }
            set
            {
                this.imgValid.Visible = value;
                // Making the image visible again only shows it, and the lifted layout is not moved
                // back down.
                if (!value)
                {
                    int offset = this.lblHeader.Top - this.imgValid.Top;
                    this.imgCollapse.Top = this.lblHeader.Top = this.imgValid.Top;
                    this.pnlDetail.Top -= offset;
                    this.Height -= offset;
                }
            }
        }

        public bool ShowExpandState
        {
            get
            {
                return this.imgCollapse.Visible;
            }
            set
            {
                this.imgCollapse.Visible = value;
                // Visible: 3 + 16 + 6 puts the header at 25 with width 352 - 5 - 25 = 322. Hidden,
                // the product is 0 and the Math.Max floor gives 3.
                this.lblHeader.Left = Math.Max(3, (this.imgCollapse.Right + 6) * Convert.ToInt32(this.imgCollapse.Visible));
                // The width comes from the control's width at the moment this is set.
                this.lblHeader.Width = this.Width - 5 - this.lblHeader.Left;
            }
        }

        public bool ShowDivider
        {
            get
            {
                return this.lineDiv.Visible;
            }
            set
            {
                this.lineDiv.Visible = value;
            }
        }

        /// <summary>
        /// Changing this does not rebuild an open panel. It only sets the image and affects the
        /// next expand.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this.mblnIsValid;
            }
            set
            {
                this.mblnIsValid = value;
                // Image index 0 is used when valid and index 1 when invalid.
                if (this.mblnIsValid)
                {
                    this.imgValid.Image = this.imagesValid.Images[0];
                }
                else
                {
                    this.imgValid.Image = this.imagesValid.Images[1];
                }
            }
        }

        public bool IsExpanded
        {
            get
            {
                return this.mblnIsExpanded;
            }
            set
            {
                // Both reading and writing go through the flag that ExpandCollapse keeps, so
                // assigning while ShowExpandState is false leaves the value unchanged.
                this.ExpandCollapse(value);
            }
        }

        /// <summary>
        /// Read only when expanding, so this and RUGSFields must be set before then.
        /// </summary>
        public XmlNodeList Conditions
        {
            get
            {
                return this.mlstConditions;
            }
            set
            {
                this.mlstConditions = value;
            }
        }

        public XmlNodeList RUGSFields
        {
            get
            {
                return this.mlstRUGSFields;
            }
            // Read with Conditions in the same expand pass, so the RUG entries are added to the
            // new panel ahead of the field rows.
            set
            {
                this.mlstRUGSFields = value;
            }
        }
    }
}
