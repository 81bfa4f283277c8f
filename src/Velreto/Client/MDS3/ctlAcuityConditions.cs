/*
 * A container that lists condition controls above a panel of RUG items and keeps its own height in
 * step with both. AddCondition and AddRUG add children at running Y offsets, grow their panel and
 * call SetHeight. A child's Resized event restacks the panel holding it and re-raises Resized.
 * AddRUG also lines up the CMI column of every RUG item. Cleanup removes and disposes the children
 * of both panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;

namespace Velreto.Client.MDS3
{
  public partial class ctlAcuityConditions : UserControl
  {
    private const int ITEM_MARGIN = 2;
    private const int BOTTOM_MARGIN = 8;

    protected XmlNode mSpecialFields;

    private int mintConditionY;
    private int mintRUGY;
    private int mintMaxCMIX;

    public event ExpandCollapseEventHandler Resized;

    public ctlAcuityConditions()
    {
      InitializeComponent();
    }

    public ctlAcuityConditions( XmlNode pSpecialFields )
    {
      InitializeComponent();

      // Conditions start 2 px down. RUG items start below the lblAvailable heading inside pnlRUGS:
      // 3 + 13 + 2 = 18.
      this.mintConditionY = ITEM_MARGIN;
      this.mintRUGY = this.lblAvailable.Bottom + ITEM_MARGIN;
      this.mintMaxCMIX = 0;
      this.mSpecialFields = pSpecialFields;
    }

    /// <summary>
    /// Tied to lblConditions.Visible. In WinForms that getter is also false while a parent is
    /// hidden.
    /// </summary>
    public bool HasConditions
    {
      get
      {
        return this.lblConditions.Visible;
      }
      set
      {
        this.lblConditions.Visible = this.pnlConditions.Visible = value;
        SetHeight();
      }
    }

    public Control AddCondition( ctlAcuityField pCtl )
    {
      this.pnlConditions.SuspendLayout();
      
      // Indented 12 px and 26 px narrower than this control.
      pCtl.Location = new Point( 12, this.mintConditionY );
      pCtl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
      pCtl.Width = this.Width - 26;

      pCtl.Resized += new ExpandCollapseEventHandler( ExpandCollapse_Condition );

      this.pnlConditions.Controls.Add( pCtl );

      // The panel height equals the next offset, leaving a 2 px gap after the last condition.
      this.mintConditionY = pCtl.Bottom + ITEM_MARGIN;

      this.pnlConditions.Height = this.mintConditionY;
      this.pnlConditions.ResumeLayout( false );
			this.pnlConditions.PerformLayout();

      SetHeight();

      return pCtl;
    }
    
    public void AddRUG( string pCode, string pDesc, string pCMI, XmlNode pConditions )
    {
      this.pnlRUGS.SuspendLayout();
      
      ctlAcuityRUGItem ctl = new ctlAcuityRUGItem( this.mSpecialFields );
      ctl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
      ctl.Location = new Point( 0, this.mintRUGY );
      ctl.Width = this.pnlRUGS.Width;
      ctl.Resized += new ExpandCollapseEventHandler( ExpandCollapse_RUG );

      // Initialize returns this item's CMI x-position, and a running maximum is kept. Every
      // existing item is realigned, so items at 120 and 150 both end at 150.
      this.mintMaxCMIX = Math.Max( this.mintMaxCMIX, ctl.Initialize( pCode, pDesc, pCMI, pConditions ));
      this.pnlRUGS.Controls.Add( ctl );

      foreach ( Control c in this.pnlRUGS.Controls )
      {
        // The check skips lblAvailable, which shares pnlRUGS.
        if ( c is ctlAcuityRUGItem )
          (( ctlAcuityRUGItem )c ).CMILeft = this.mintMaxCMIX;
      }

      this.mintRUGY = ctl.Bottom + ITEM_MARGIN;

      this.pnlRUGS.Height = this.mintRUGY;
      SetHeight();
      this.pnlRUGS.ResumeLayout( false );
			this.pnlRUGS.PerformLayout();
    }
    
    #region Helpers

    /// <summary>
    /// Without conditions, the RUG panel moves up to lblConditions' Top and takes the hidden
    /// heading's place. The outer panel and the control get the same height.
    /// </summary>
    private void SetHeight()
    {
      if ( this.HasConditions )
        this.pnlRUGS.Top = this.pnlConditions.Bottom + BOTTOM_MARGIN;
      else
        this.pnlRUGS.Top = this.lblConditions.Top;

      this.Height = this.pnlContents.Height = this.pnlRUGS.Bottom + ITEM_MARGIN;
    }

    private void ExpandCollapse_Condition( Control sender, Control scrollIntoView )
    {
      ExpandCollapse( sender, scrollIntoView, ref this.pnlConditions );
    }

    private void ExpandCollapse_RUG( Control sender, Control scrollIntoView )
    {
      ExpandCollapse( sender, scrollIntoView, ref this.pnlRUGS );
    }

    /// <summary>
    /// Children before the sender, including lblAvailable at index 0 in pnlRUGS, are never moved.
    /// The panel ends 2 px below its last child.
    /// </summary>
    private void ExpandCollapse( Control sender, Control scrollIntoView, ref Panel pPanel )
    {
      int intIndex = pPanel.Controls.IndexOf( sender );
      pPanel.SuspendLayout();

      int top = pPanel.Controls[ intIndex ].Bottom + ITEM_MARGIN;
      for ( int i = intIndex + 1; i < pPanel.Controls.Count; i ++ )
      {
        pPanel.Controls[ i ].Top = top;
        top = pPanel.Controls[ i ].Bottom + ITEM_MARGIN;
      }

      pPanel.Height = top;
      pPanel.ResumeLayout( false );
      pPanel.PerformLayout();

      SetHeight();
      if ( this.Resized != null )
        this.Resized( this, scrollIntoView );
    }

    /// <summary>
    /// Each pass takes index 0, and the count is fixed at the start, so every child is removed
    /// once, including lblAvailable. A child's own Cleanup runs before Dispose. A failing Dispose
    /// is ignored so the remaining children are still processed. The Y offsets are not reset.
    /// </summary>
    public void Cleanup()
    {
      this.pnlRUGS.SuspendLayout();
      this.pnlConditions.SuspendLayout();

      // Remove/Cleanup the RUG items
      for ( int i = ( this.pnlRUGS.Controls.Count - 1 ); i > -1; i -- )
      {
        Control c = this.pnlRUGS.Controls[ 0 ];
        this.pnlRUGS.Controls.Remove( c );

        if ( c is ctlAcuityRUGItem )
          (( ctlAcuityRUGItem )c ).Cleanup();

        try
        {
          c.Dispose();
        }
        catch {} // do nothing
      }
      this.pnlRUGS.Controls.Clear();

      // Do the same thing for the condition fields to make sure we're cleaning up from the get go
      for ( int i = ( this.pnlConditions.Controls.Count - 1 ); i > -1; i -- )
      {
        Control c = this.pnlConditions.Controls[ 0 ];
        this.pnlConditions.Controls.Remove( c );

        if ( c is ctlAcuityField )
          (( ctlAcuityField )c ).Cleanup();

        try
        {
          c.Dispose();
        }
        catch { } // do nothing
      }
      this.pnlConditions.Controls.Clear();

      this.pnlRUGS.ResumeLayout( false );
      this.pnlRUGS.PerformLayout();
      this.pnlConditions.ResumeLayout( false );
			this.pnlConditions.PerformLayout();
    }

    #endregion // Helpers
  }
}
