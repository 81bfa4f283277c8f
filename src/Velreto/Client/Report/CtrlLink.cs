/*
 * Shows a report parameter as a clickable link whose caption and target come from the text and url
 * attributes of an XML node. Clicking the link asks the shell to open the URL. The control adds no
 * value to the report result and never reports a validation error.
 */
using System.Xml;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
    [ReportControl("Link")]
    public class CtrlLink : CustomUserControl, iReportParm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel lnkText;
        private System.Windows.Forms.ToolTip toolTip;

        public CtrlLink()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Assigned by Initialize and read by the click handler.
        /// </summary>
        public string URL { get; set;}

        #endregion

        #region iReportParm Members

        /// <summary>
        /// Returns an empty string because the link carries no parameter value.
        /// </summary>
        public string GetResult()
        {
            return string.Empty;
        }

        /// <summary>
        /// Expects both a text and a url attribute: SelectSingleNode returns null when an attribute
        /// is absent, and reading Value then throws.
        /// </summary>
        public void Initialize(XmlNode node)
        {
            // grab the text and url from the text and url attributes
            lnkText.Text = node.SelectSingleNode("@text").Value;

            URL = node.SelectSingleNode("@url").Value;

            // An empty URL disables the link, so a click never starts a process with no target;
            // otherwise the tooltip names the destination.
            if (string.IsNullOrEmpty(URL))
                lnkText.Enabled = false;
            else
                toolTip.SetToolTip(lnkText, string.Format("Open {0} using your browser.", URL));
        }

        /// <summary>
        /// Always returns empty, meaning valid.
        /// </summary>
        public string IsValid()
        {
            return string.Empty;
        }

        /// <summary>
        /// A saved value is ignored because the control holds no result.
        /// </summary>
        public void SetResult(string Node)
        {
            // do nothing.
        }

        #endregion

        #region Methods

        /// <summary>
        /// Process.Start hands the URL to the shell. Any exception, such as having no handler for
        /// the URL, is caught and shown as a warning owned by the containing form.
        /// </summary>
        void  lnkText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {
                MessageBox.Show(this.FindForm(), string.Format("Unable to launch browser to navigate to URL {0}",URL), "Unable to open URL", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }



        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The tooltip is created inside the components container, so Dispose releases it together
        /// with that container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lnkText = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lnkText
            // 
            this.lnkText.AutoSize = true;
            this.lnkText.Location = new System.Drawing.Point(4, 13);
            this.lnkText.Name = "lnkText";
            this.lnkText.Size = new System.Drawing.Size(56, 15);
            this.lnkText.TabIndex = 0;
            this.lnkText.TabStop = true;
            this.lnkText.Text = "Link Text";
            this.lnkText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkText_LinkClicked);
            // 
            // CtrlLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkText);
            this.Name = "CtrlLink";
            this.Size = new System.Drawing.Size(768, 48);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
