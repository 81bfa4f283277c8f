/*
 * A WinForms row shows one XML field node's decoded name and current value, and on click expands
 * into a detail panel of nested rows built from that node's children. Children named "Field"
 * become nested rows of this same control, and any other child becomes a ctlAcuityCondition. Every
 * child's Resized event is wired back to this row, so a height change restacks later siblings,
 * resizes this row and is raised again to its own parent. Initialize must run before
 * ExpandCollapse, because expansion reads the stored node, and collapsing disposes the children,
 * so each expand rebuilds them.
 */
namespace Velreto.Client.MDS3
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    public class ctlAcuityField : UserControl
    {
        private IContainer components;
        private const int ITEM_MARGIN = 2;
        private ImageList imagesExpand;
        private Label lblAndOr;
        private Label lblCurrently;
        private Label lblText;
        private const int BOTTOM_MARGIN = 2;
        /// <summary>
        /// Node stored by Initialize; ExpandCollapse builds the detail rows from its child nodes.
        /// </summary>
        private XmlNode mField;
        /// <summary>
        /// Passed unchanged to every child row or condition created on expand.
        /// </summary>
        private XmlNode mSpecialFields;
        private PictureBox imgExpand;
        private Velreto.Client.Common.ctlLine ctlLine1;
        private Panel pnlAndOr;
        private Velreto.Client.Common.ctlLine ctlLine2;
        private Panel pnlMargin;
        private Panel pnlDetail;
        /// <summary>
        /// Raised with the resized row and a control: on expand or collapse the second argument is
        /// this row, and on a child resize it is that child.
        /// </summary>
        public event ExpandCollapseEventHandler Resized;

        public ctlAcuityField()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Starts collapsed, with the join, detail and margin panels hidden and the plus image
        /// shown. The detail panel sits at y 18 with height 0, so the row is 20 high.
        /// </summary>
        public ctlAcuityField(XmlNode pSpecialFields)
        {
            this.InitializeComponent();
            this.mSpecialFields = pSpecialFields;
            this.pnlAndOr.Visible = this.pnlDetail.Visible = this.pnlMargin.Visible = false;
            this.pnlDetail.Height = this.pnlMargin.Height = 0;
            this.Height = this.pnlDetail.Bottom + 2;
            this.imgExpand.Image = this.imagesExpand.Images[0];
        }

        /// <summary>
        /// Every pass removes the control at index 0, because each removal shifts the rest down.
        /// Dispose errors are swallowed, so one failing child does not stop the others from being
        /// removed.
        /// </summary>
        public void Cleanup()
        {
            this.pnlDetail.SuspendLayout();
            for (int i = this.pnlDetail.Controls.Count - 1; i >= 0; i--)
            {
                Control control = this.pnlDetail.Controls[0];
                this.pnlDetail.Controls.Remove(control);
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

        /// <summary>
        /// Clicks on the row, its labels or its panels toggle only while IsConditional is true,
        /// which Initialize sets.
        /// </summary>
        private void ctlAcuityField_Click(object sender, EventArgs e)
        {
            if (this.IsConditional)
            {
                this.ExpandCollapse();
            }
        }

        public void ExpandCollapse()
        {
            // A zero-height detail panel marks the collapsed state, so each call flips between the
            // two states.
            bool expanding = this.pnlDetail.Height == 0;
            int detailHeight = 0;
            if (expanding)
            {
                this.pnlDetail.SuspendLayout();
                this.imgExpand.Image = this.imagesExpand.Images[1];
                // Children stack from a 2px top gap with 2px between them. With heights 20 and 30,
                // the tops are 2 and 24 and detailHeight ends at 56.
                detailHeight = 2;
                foreach (XmlNode node in this.mField.ChildNodes)
                {
                    if (node.Name == "Field")
                    {
                        ctlAcuityField child = new ctlAcuityField(this.mSpecialFields);
                        // The join label is set only for nodes with a following sibling, so the
                        // last child shows no join. A node with a following sibling must carry a
                        // Join attribute, and an empty Join leaves the label hidden.
                        if ((node.NextSibling != null) && (node.Attributes["Join"].Value.Length > 0))
                        {
                            child.IsAnd = node.Attributes["Join"].Value == "AND";
                        }
                        child.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
                        child.Location = new Point(0, detailHeight);
                        child.Width = this.pnlDetail.Width;
                        // Lets a nested row's later expansion restack this panel through
                        // field_Resized.
                        child.Resized += new ExpandCollapseEventHandler(this.field_Resized);
                        child.Initialize(node);
                        this.pnlDetail.Controls.Add(child);
                        detailHeight += child.Height + 2;
                    }
                    else
                    {
                        ctlAcuityCondition condition = new ctlAcuityCondition(this.mSpecialFields);
                        condition.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
                        condition.Location = new Point(0, detailHeight);
                        condition.Width = this.pnlDetail.Width;
                        condition.Resized += new ExpandCollapseEventHandler(this.field_Resized);
                        if ((node.NextSibling != null) && (node.Attributes["Join"].Value.Length > 0))
                        {
                            condition.IsAnd = node.Attributes["Join"].Value == "AND";
                        }
                        // The condition gets this row as parent before Initialize; adding it to
                        // pnlDetail afterwards moves it into the panel.
                        condition.Parent = this;
                        condition.Initialize(node);
                        this.pnlDetail.Controls.Add(condition);
                        detailHeight += condition.Height + 2;
                    }
                }
                this.pnlDetail.ResumeLayout(false);
                this.pnlDetail.PerformLayout();
            }
            else
            {
                // Collapsing leaves detailHeight at 0. That zeroes and hides both panels, which marks the
                // row collapsed for the next click.
                this.imgExpand.Image = this.imagesExpand.Images[0];
                this.Cleanup();
            }
            this.pnlDetail.SuspendLayout();
            // The grey margin panel keeps the detail height, so it spans the full height of the
            // children.
            this.pnlDetail.Height = this.pnlMargin.Height = detailHeight;
            this.pnlDetail.Visible = this.pnlMargin.Visible = expanding;
            this.SetHeight();
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            if (this.Resized != null)
            {
                this.Resized(this, this);
            }
        }

        /// <summary>
        /// Restacks only the controls after the sender, each 2px below the one before. For example,
        /// if the sender's bottom is 50 and the next control is 30 high, that control's top becomes
        /// 52 and the panel height 84. If the sender is last, the panel height becomes its bottom
        /// plus 2.
        /// </summary>
        private void field_Resized(Control sender, Control pScrollIntoView)
        {
            int index = this.pnlDetail.Controls.IndexOf(sender);
            this.pnlDetail.SuspendLayout();
            int top = this.pnlDetail.Controls[index].Bottom + 2;
            for (int i = index + 1; i < this.pnlDetail.Controls.Count; i++)
            {
                this.pnlDetail.Controls[i].Top = top;
                top = this.pnlDetail.Controls[i].Bottom + 2;
            }
            this.pnlDetail.Height = this.pnlMargin.Height = top;
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            this.SetHeight();
            if (this.Resized != null)
            {
                // Passes the child that changed rather than this row, so ancestors receive the
                // originating control.
                this.Resized(this, sender);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlAcuityField));
            this.imagesExpand = new System.Windows.Forms.ImageList(this.components);
            this.imgExpand = new System.Windows.Forms.PictureBox();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.pnlAndOr = new System.Windows.Forms.Panel();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.lblAndOr = new System.Windows.Forms.Label();
            this.pnlMargin = new System.Windows.Forms.Panel();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.lblCurrently = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imgExpand)).BeginInit();
            this.pnlAndOr.SuspendLayout();
            base.SuspendLayout();
            this.imagesExpand.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imagesExpand.ImageStream");
            this.imagesExpand.TransparentColor = System.Drawing.Color.Transparent;
            this.imagesExpand.Images.SetKeyName(0, "plus_9.gif");
            this.imagesExpand.Images.SetKeyName(1, "minus_9.gif");
            this.imgExpand.Location = new System.Drawing.Point(3, 6);
            this.imgExpand.Name = "imgExpand";
            this.imgExpand.Size = new System.Drawing.Size(9, 9);
            this.imgExpand.TabIndex = 0;
            this.imgExpand.TabStop = false;
            this.imgExpand.Click += new System.EventHandler(this.ctlAcuityField_Click);
            this.ctlLine1.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.ctlLine1.LineColor = System.Drawing.Color.SteelBlue;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(0, 7);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(0x21, 1);
            this.ctlLine1.TabIndex = 1;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            this.pnlAndOr.Controls.Add(this.ctlLine2);
            this.pnlAndOr.Controls.Add(this.ctlLine1);
            this.pnlAndOr.Controls.Add(this.lblAndOr);
            this.pnlAndOr.Location = new System.Drawing.Point(3, 0x1c);
            this.pnlAndOr.Name = "pnlAndOr";
            this.pnlAndOr.Size = new System.Drawing.Size(0xb3, 0x10);
            this.pnlAndOr.TabIndex = 2;
            this.pnlAndOr.Click += new System.EventHandler(this.ctlAcuityField_Click);
            this.ctlLine2.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.ctlLine2.LineColor = System.Drawing.Color.SteelBlue;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(0x4b, 7);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(0x67, 1);
            this.ctlLine2.TabIndex = 4;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            this.lblAndOr.Location = new System.Drawing.Point(0x23, 0);
            this.lblAndOr.Name = "lblAndOr";
            this.lblAndOr.Size = new System.Drawing.Size(0x27, 13);
            this.lblAndOr.TabIndex = 3;
            this.lblAndOr.Text = "AND";
            this.lblAndOr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pnlMargin.BackColor = System.Drawing.Color.FromArgb(0xeb, 0xeb, 0xeb);
            this.pnlMargin.Location = new System.Drawing.Point(3, 0x12);
            this.pnlMargin.Name = "pnlMargin";
            this.pnlMargin.Size = new System.Drawing.Size(9, 2);
            this.pnlMargin.TabIndex = 3;
            this.pnlMargin.Click += new System.EventHandler(this.ctlAcuityField_Click);
            this.pnlDetail.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.pnlDetail.Location = new System.Drawing.Point(0x21, 0x12);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(0x13e, 2);
            this.pnlDetail.TabIndex = 4;
            this.pnlDetail.Click += new System.EventHandler(this.ctlAcuityField_Click);
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(0x12, 3);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(0x2b, 13);
            this.lblText.TabIndex = 5;
            this.lblText.Text = "value";
            this.lblText.Click += new System.EventHandler(this.ctlAcuityField_Click);
            this.lblCurrently.AutoSize = true;
            this.lblCurrently.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCurrently.Location = new System.Drawing.Point(0x43, 3);
            this.lblCurrently.Name = "lblCurrently";
            this.lblCurrently.Size = new System.Drawing.Size(0x26, 13);
            this.lblCurrently.TabIndex = 6;
            this.lblCurrently.Text = "value";
            this.lblCurrently.Click += new System.EventHandler(this.ctlAcuityField_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.lblCurrently);
            base.Controls.Add(this.lblText);
            base.Controls.Add(this.pnlDetail);
            base.Controls.Add(this.pnlMargin);
            base.Controls.Add(this.pnlAndOr);
            base.Controls.Add(this.imgExpand);
            base.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            base.Name = "ctlAcuityField";
            base.Size = new System.Drawing.Size(350, 0x2c);
            base.Click += new System.EventHandler(this.ctlAcuityField_Click);
            ((System.ComponentModel.ISupportInitialize)(this.imgExpand)).EndInit();
            this.pnlAndOr.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Refresh runs before lblText.Right is read, and lblCurrently is then placed 6px to the
        /// right of the name. The current value is shown only when the Value attribute is
        /// non-empty.
        /// </summary>
        public void Initialize(XmlNode pField)
        {
            this.mField = pField;
            this.lblCurrently.Text = string.Empty;
            this.lblText.Text = HtmlEncoding.HtmlDecode(pField.Attributes["Name"].Value);
            this.Refresh();
            this.lblCurrently.Left = this.lblText.Right + 6;
            if ((pField.Attributes["Value"].Value != null) && (pField.Attributes["Value"].Value.Length > 0))
            {
                this.lblCurrently.Text = "(Current value: \"" + pField.Attributes["Value"].Value + "\")";
            }
            this.IsConditional = true;
        }

        private void SetHeight()
        {
            // For example, collapsed with the detail panel at y 18 and height 0, the join panel
            // top is 26. With its height of 16, the row becomes 44 high when the join panel is
            // visible.
            this.pnlAndOr.Top = (this.IsConditional ? this.pnlDetail.Bottom : this.lblText.Bottom) + 8;
            this.Height = (this.pnlAndOr.Visible ? this.pnlAndOr.Bottom : this.pnlDetail.Bottom) + 2;
        }

        /// <summary>
        /// Write-only. Either value makes the join panel visible and sets the row height to 2px
        /// below the panel's current bottom.
        /// </summary>
        public bool IsAnd
        {
            set
            {
                if (value)
                {
                    this.lblAndOr.Text = "AND";
                }
                else
                {
                    this.lblAndOr.Text = "OR";
                }
                this.pnlAndOr.Visible = true;
                this.Height = this.pnlAndOr.Bottom + 2;
            }
        }

        /// <summary>
        /// Backed by the expand image's visibility. Setting it also shows or hides the margin and
        /// detail panels and switches the cursor.
        /// </summary>
        public bool IsConditional
        {
            get
            {
                return this.imgExpand.Visible;
            }
            set
            {
                this.imgExpand.Visible = this.pnlMargin.Visible = this.pnlDetail.Visible = value;
                if (value)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Inverts into IsAnd, so setting it shows the join panel as well.
        /// </summary>
        public bool IsOr
        {
            set
            {
                this.IsAnd = !value;
            }
        }
    }
}
