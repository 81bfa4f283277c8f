/*
 * A WinForms control for picking instruction sets that also lets the user view and edit the
 * conditions attached to the chosen set. Conditions are cached per set ID in a hashtable. The
 * cache can be pre-filled from an order's existing conditions, or filled lazily from the server
 * the first time a set is viewed. Initialize must run before the conditions setter or any lookup,
 * because it creates the cache, the order object and the security context.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Velreto.Common;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.EMROrders
{
	public class CtrlInstructionSetSelection : CtrlDocumentSetSelectionSuper
	{
        protected SecurityContext sContext;
        protected int mintOrderID = int.MinValue;
        protected EMROrder mobjOrder;

        /// <summary>
        /// Maps an instruction set ID to the DataTable of that set's conditions.
        /// </summary>
        protected Hashtable mhtSetConditions;
        private System.ComponentModel.IContainer components;
        private VelretoButton btnViewConditions;

        public DataTable OrderExistingConditions
        {
            set
            {
                // The int.MinValue sentinel makes the first row always start a new group.
                int intOrderSet = int.MinValue;
                // Rows are sorted by set ID so each set forms one run; for IDs 3,3,5 the cache
                // gets table 3 with two rows and table 5 with one. Hashtable.Add throws if a set
                // ID is already cached.
                foreach ( DataRow dr in value.Select( "", "EMRInstructionSetID" ) )
                {
                    if ( intOrderSet != (int)dr[ "EMRInstructionSetID" ] )
                    {
                        intOrderSet = (int)dr[ "EMRInstructionSetID" ];
                        // Clone copies only the schema, giving each set an empty table to import
                        // its rows into.
                        mhtSetConditions.Add( intOrderSet, value.Clone() );
                    }
                    ((DataTable)mhtSetConditions[ intOrderSet ]).ImportRow( dr );
                }
            }
        }

        public CtrlInstructionSetSelection()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        public override void Initialize( DataTable pdtSets )
        {
            Initialize( EMRDocumentSetType.InstructionSet, pdtSets );

            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            mobjOrder = new EMROrder();
            mhtSetConditions = new Hashtable();
		}

        protected override void lstSets_SelectedIndexChanged( object sender, EventArgs e )
        {
            btnViewConditions.Enabled = SelectedIndex > -1;
            
            base.lstSets_SelectedIndexChanged( sender, e );
        }

        protected override void btnSelect_Click( object sender, EventArgs e )
        {
            base.btnSelect_Click( sender, e );

            btnViewConditions.Enabled = SelectedIndex > -1;
        }

        private void btnViewConditions_Click( object sender, System.EventArgs e )
        {
            if ( SelectedIndex > -1 )
            {
                Cursor.Current = Cursors.WaitCursor;
                string strSetName = Convert.ToString( lstSets.SelectedItem );
                // Single quotes are doubled to escape them in the Select filter; index 0 throws if
                // no description matches.
                int intSetId = Convert.ToInt32( this.mtblSets.Select( "Description = '" + strSetName.Replace( "'", "''" ) + "'" )[ 0 ][ "EMRInstructionSetID" ] );

                DataTable dt = GetSetConditions( intSetId );

                frmOrderInstructionSetConditionList mfrm = new frmOrderInstructionSetConditionList();
                mfrm.Initialize( intSetId, dt );
                mfrm.Title = strSetName;

                // The cursor is reset before the modal dialog blocks.
                Cursor.Current = Cursors.Default;
                if ( mfrm.ShowDialog( ParentForm ) == DialogResult.OK )
                {
                    DataTable dtResult = dt;
                    // GetResult receives the cached table itself, so the dialog's edits are kept
                    // in the cache.
                    mfrm.GetResult( ref dtResult );
                    RaiseSetChangedEvent();
                }
            }
        }

		public DataTable GetSetConditions( int pintSetID )
		{
            if ( !mhtSetConditions.ContainsKey( pintSetID ) )
            {
                Cursor.Current = Cursors.WaitCursor;
                // Only the first request for a set reaches the server; later calls return the same
                // cached table instance.
                mhtSetConditions.Add( pintSetID, mobjOrder.InstructionSetConditionSelect( pintSetID, sContext.GenerateKey() ).Tables[ 0 ] );
                Cursor.Current = Cursors.Default;
            }
			return (DataTable)mhtSetConditions[ pintSetID ];
		}

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnViewConditions = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            // 
            // btnViewConditions
            // 
            this.btnViewConditions.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnViewConditions.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnViewConditions.Enabled = false;
            this.btnViewConditions.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnViewConditions.Icon = "edit_16";
            this.btnViewConditions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnViewConditions.Location = new System.Drawing.Point( 382, 15 );
            this.btnViewConditions.Name = "btnViewConditions";
            this.btnViewConditions.ReadOnlyDisabled = false;
            this.btnViewConditions.Size = new System.Drawing.Size( 123, 28 );
            this.btnViewConditions.TabIndex = 15;
            this.btnViewConditions.Text = "View Conditions";
            this.btnViewConditions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnViewConditions.UseVisualStyleBackColor = false;
            this.btnViewConditions.Click += new System.EventHandler( this.btnViewConditions_Click );
            // 
            // CtrlInstructionSetSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.btnViewConditions );
            this.DoubleBuffered = true;
            this.Name = "CtrlInstructionSetSelection";
            this.Size = new System.Drawing.Size( 505, 72 );
            this.Controls.SetChildIndex( this.lstSets, 0 );
            this.Controls.SetChildIndex( this.btnViewConditions, 0 );
            this.ResumeLayout( false );

        }
        #endregion
    }
}
