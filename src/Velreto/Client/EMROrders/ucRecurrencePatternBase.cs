/*
 * Base for the frequency editors: Initialize stores the shared TaskRecurrence and then calls
 * SetUI, which subclasses override to fill their controls from it.
 */
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders {
    internal class ucRecurrencePatternBase : UserControl {
        protected TaskRecurrence recurrence;
        private System.ComponentModel.IContainer components;

        public ucRecurrencePatternBase() {
            InitializeComponent();
        }

        public void Initialize(TaskRecurrence recurrence) {
            this.recurrence = recurrence;
            SetUI();
        }

        protected virtual void SetUI() {
        }

        /// <summary>
        /// By default any input is valid and GetRecurrence hands back the stored object unchanged;
        /// subclasses can override either.
        /// </summary>
        public virtual bool IsValid() {
            return true;
        }

        public virtual TaskRecurrence GetRecurrence() {
            return recurrence;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // ucRecurrencePatternBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "ucRecurrencePatternBase";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
