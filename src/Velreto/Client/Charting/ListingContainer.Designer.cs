using System.Windows.Forms;

namespace Velreto.Client.Charting
{
    partial class ListingContainer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgList = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgList.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(301, 31);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgList
            // 
            this.dgList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dgList.BeginEditMode = Telerik.WinControls.RadGridViewBeginEditMode.BeginEditOnEnter;
            this.dgList.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgList.EnableHotTracking = false;
            this.dgList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgList.Location = new System.Drawing.Point(0, 34);
            // 
            // dgList.MasterTemplate
            // 
            this.dgList.MasterTemplate.AllowAddNewRow = false;
            this.dgList.MasterTemplate.AllowDeleteRow = false;
            this.dgList.MasterTemplate.AllowEditRow = false;
            this.dgList.MasterTemplate.EnableFiltering = true;
            this.dgList.MasterTemplate.ShowRowHeaderColumn = false;
            this.dgList.Name = "dgList";
            this.dgList.ReadOnly = true;
            this.dgList.Size = new System.Drawing.Size(309, 211);
            this.dgList.TabIndex = 2;
            this.dgList.GroupSummaryEvaluate += new Telerik.WinControls.UI.GroupSummaryEvaluateEventHandler(this.dgList_GroupSummaryEvaluate);
            this.dgList.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.dgList_RowFormatting);
            this.dgList.ViewRowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.dgList_ViewRowFormatting);
            this.dgList.SortChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.dgList_SortChanged);            
            // 
            // ListingContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.dgList);
            this.Controls.Add(this.lblTitle);
            this.DoubleBuffered = true;
            this.Name = "ListingContainer";
            this.Size = new System.Drawing.Size(309, 246);
            this.Resize += new System.EventHandler(this.ListingContainer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion        
        private System.Windows.Forms.Label lblTitle;
        private Telerik.WinControls.UI.RadGridView dgList;
  }
}
