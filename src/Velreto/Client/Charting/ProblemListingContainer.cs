using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Charting {
    /// <summary>
    /// Lists a patient's problems (the special list of the current episode); it keeps only the
    /// common list settings.
    /// </summary>
    public class ProblemListingContainer : ListingContainer {
        private IContainer components;

        public override ListingTypes ListType {
            get { return ListingTypes.ProblemList; }
        }

        public ProblemListingContainer() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.DoubleBuffered = true;
            this.Name = "ProblemListingContainer";
            this.ResumeLayout(false);
        }
    }
}
