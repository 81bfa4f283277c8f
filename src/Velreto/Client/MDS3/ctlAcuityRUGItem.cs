/*
 * Lays out one RUG group: a bold code, a description and a CMI label on one line, and below them a
 * panel that stacks one ctlAcuityField per condition node. Initialize fills the labels, builds the
 * rows from top to bottom and sizes the panel and the control to fit. When a row raises Resized,
 * the rows below it are re-stacked, this control is resized and the event is passed on. Cleanup
 * removes, cleans up and disposes the rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.MDS3
{
  /// <summary>
  /// One RUG group in ctlAcuityConditions: its code, description and CMI weight on one line, and
  /// below them the conditions the RUG node holds, one ctlAcuityField row each.
  /// </summary>
  public class ctlAcuityRUGItem : UserControl
  {
    /// <summary>
    /// Gap in pixels used above the labels, between the label line and the panel, between stacked
    /// rows and below the panel.
    /// </summary>
    private const int ITEM_MARGIN = 2;

    /// <summary>
    /// Passed unchanged to every ctlAcuityField this control creates.
    /// </summary>
    private XmlNode mSpecialFields;
    private Label lblCode;
    private Label lblDescription;
    private Label lblCMI;
    private Panel pnlDetail;

    public event ExpandCollapseEventHandler Resized;

    public ctlAcuityRUGItem( XmlNode pSpecialFields )
    {
      this.mSpecialFields = pSpecialFields;

      this.lblCode = new Label();
      this.lblDescription = new Label();
      this.lblCMI = new Label();
      this.pnlDetail = new Panel();
      this.SuspendLayout();
      this.lblCode.Font = new Font( "Verdana", 8.25F, FontStyle.Bold );
      this.lblCode.Location = new Point( 12, ITEM_MARGIN );
      this.lblCode.Size = new Size( 50, 16 );
      this.lblDescription.Font = new Font( "Verdana", 8.25F );
      this.lblDescription.AutoSize = true;
      this.lblDescription.Location = new Point( this.lblCode.Right + 4, ITEM_MARGIN );
      this.lblCMI.Font = new Font( "Verdana", 8.25F );
      this.lblCMI.AutoSize = true;
      this.lblCMI.Location = new Point( 0, ITEM_MARGIN );
      this.pnlDetail.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
      // The panel starts under the code label at 2 + 16 + 2 = 20. Its width of 326 puts its right
      // edge at 24 + 326 = 350, the control's width.
      this.pnlDetail.Location = new Point( 24, this.lblCode.Bottom + ITEM_MARGIN );
      this.pnlDetail.Size = new Size( 326, 0 );
      this.Controls.Add( this.lblCode );
      this.Controls.Add( this.lblDescription );
      this.Controls.Add( this.lblCMI );
      this.Controls.Add( this.pnlDetail );
      this.Size = new Size( 350, this.pnlDetail.Bottom + ITEM_MARGIN );
      this.ResumeLayout( false );
    }

    /// <summary>
    /// Shows the RUG and its conditions; returns the x right of the description, where the CMI
    /// column may start.
    /// </summary>
    public int Initialize( string pCode, string pDesc, string pCMI, XmlNode pConditions )
    {
      this.lblCode.Text = pCode;
      this.lblDescription.Text = pDesc;
      this.lblCMI.Text = pCMI;

      // Stretches the panel to the control's current width before the rows copy that width.
      this.pnlDetail.Width = this.Width - this.pnlDetail.Left;
      int y = 0;
      if ( pConditions != null )
      {
        this.pnlDetail.SuspendLayout();
        for ( XmlNode node = pConditions.FirstChild; node != null; node = node.NextSibling )
        {
          ctlAcuityField field = new ctlAcuityField( this.mSpecialFields );
          // The last condition's Join is ignored. Any value other than "AND" sets IsAnd to false,
          // and a missing attribute leaves the field's default.
          if ( node.NextSibling != null && node.Attributes[ "Join" ] != null )
            field.IsAnd = node.Attributes[ "Join" ].Value == "AND";
          field.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
          field.Location = new Point( 0, y );
          field.Width = this.pnlDetail.Width;
          field.Resized += new ExpandCollapseEventHandler( field_Resized );
          field.Initialize( node );
          this.pnlDetail.Controls.Add( field );
          // Rows are 2 pixels apart. Three rows 20 high sit at 0, 22 and 44, so y ends at 66, the
          // panel is 66 high and the control is 20 + 66 + 2 = 88.
          y = field.Bottom + ITEM_MARGIN;
        }
        this.pnlDetail.ResumeLayout( false );
      }
      this.pnlDetail.Height = y;
      this.Height = this.pnlDetail.Bottom + ITEM_MARGIN;

      // The description starts at 12 + 50 + 4 = 66, so a preferred width of 200 returns 66 + 200 +
      // 10 = 276.
      return this.lblDescription.Left + this.lblDescription.PreferredWidth + 10;
    }

    public int CMILeft
    {
      set { this.lblCMI.Left = value; }
    }

    /// <summary>
    /// Relies on the panel holding the rows in the order Initialize added them, top to bottom, so
    /// only the rows after the sender move.
    /// </summary>
    private void field_Resized( Control sender, Control scrollIntoView )
    {
      int top = sender.Bottom + ITEM_MARGIN;
      for ( int i = this.pnlDetail.Controls.IndexOf( sender ) + 1; i < this.pnlDetail.Controls.Count; i ++ )
      {
        this.pnlDetail.Controls[ i ].Top = top;
        top = this.pnlDetail.Controls[ i ].Bottom + ITEM_MARGIN;
      }
      this.pnlDetail.Height = top;
      this.Height = this.pnlDetail.Bottom + ITEM_MARGIN;

      if ( this.Resized != null )
        this.Resized( this, scrollIntoView );
    }

    public void Cleanup()
    {
      // Runs once per child but always takes the first one, because each removal shifts the rest
      // down.
      for ( int i = this.pnlDetail.Controls.Count - 1; i > -1; i -- )
      {
        Control c = this.pnlDetail.Controls[ 0 ];
        this.pnlDetail.Controls.Remove( c );
        if ( c is ctlAcuityField )
          (( ctlAcuityField )c ).Cleanup();
        c.Dispose();
      }
    }
  }
}
