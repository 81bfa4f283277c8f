/*
 * A user control that turns one condition, given as XML, into readable text: the question's name
 * and text, the operator in words, the required value, and the question's current value. It then
 * sizes itself to fit. Initialize takes either a "Question" node, whose child conditions are
 * joined by each child's "Join" attribute, or a single condition node, whose parent is the
 * question. For a single condition with a matching Field entry in the special-fields XML, it fills
 * the detail panel with one ctlAcuityField per child. SetHeight and field_Resized keep everything
 * stacked when text wraps or a child resizes, and Resized passes the change up.
 */
using System;
using System.Drawing;
using System.Text;
using System.Xml;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS3
{
  public partial class ctlAcuityCondition : UserControl
  {    
    public event ExpandCollapseEventHandler Resized;

    private const int ITEM_MARGIN = 2;

    private XmlNode mSpecialFields;

    /// <summary>
    /// Write-only. Setting it shows the separator and grows the height to include it. The
    /// separator's Top is only recomputed by SetHeight while it is visible, so setting this before
    /// Initialize lets SetHeight place it under the content.
    /// </summary>
    public bool IsAnd
    {
      set
      {
        if (value)
          this.lblAndOr.Text = "AND";
        else
          this.lblAndOr.Text = "OR";
        this.pnlAndOr.Visible = true;
        this.Height = this.pnlAndOr.Bottom + ITEM_MARGIN;
      }
    }

    /// <summary>
    /// Only inverts into IsAnd, so setting IsOr to false shows "AND".
    /// </summary>
    public bool IsOr
    {
      set
      {
        this.IsAnd = !value;
      }
    }

    public ctlAcuityCondition()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Only this constructor sets mSpecialFields, which the single-condition path of Initialize
    /// needs. With the separator and detail hidden, the height fits lblCurrent alone: 18 + 13 + 2 =
    /// 33.
    /// </summary>
    public ctlAcuityCondition( XmlNode pSpecialFields )
    {
      InitializeComponent();

      this.mSpecialFields = pSpecialFields;

      this.Cursor = Cursors.Default;
      this.pnlAndOr.Visible = this.pnlDetail.Visible = this.pnlMargin.Visible = false;
      this.lblCondition.Text = this.lblCurrent.Text = string.Empty;

      this.Height = this.lblCurrent.Bottom + ITEM_MARGIN;
    }

    public void Initialize( XmlNode pCondition )
    {
      StringBuilder sb = new StringBuilder();

      // A Question node holds its conditions as children. Each child needs Operator, Value and
      // ValueText, and needs Join when a sibling follows. Two "=" children with values 1 and 2 and
      // Join "OR" read as "A1 ("Gender") must be equal to 1 (...)", a line break, then "OR be
      // equal to 2 (...).".
      if ( pCondition.Name == "Question" )
      {
        sb.Append( pCondition.Attributes[ "Name" ].Value );
        if ( pCondition.Attributes[ "Text" ] != null )
          sb.Append( " (\"" + pCondition.Attributes[ "Text" ].Value + "\")" );
        if ( pCondition.ChildNodes.Count > 0 )
        {
          sb.Append( " must " );
          foreach ( XmlNode child in pCondition.ChildNodes )
          {
            sb.Append( ConditionString( child ));
            // Join is read from the current child and placed before the next one, so the last
            // child's Join is never read.
            if ( child.NextSibling != null )
              sb.Append( Environment.NewLine + child.Attributes[ "Join" ].Value + " " );
          }
          sb.Append( "." );
        }

        this.lblCondition.Text = HtmlEncoding.HtmlDecode( sb );

        this.lblCurrent.Text = "The value is currently " + ValueString( pCondition ) + ".";
        // Placed from lblCondition's one-line height. SetHeight moves it again if the text wraps.
        this.lblCurrent.Top = this.lblCondition.Bottom + ITEM_MARGIN;
      }
      else
      {
        // Any other node is one condition, so the question's Name and Text come from its parent.
        sb.Append( pCondition.ParentNode.Attributes[ "Name" ].Value );
        if ( pCondition.ParentNode.Attributes[ "Text" ] != null )
          sb.Append( " (\"" + pCondition.ParentNode.Attributes[ "Text" ].Value + "\")" );
        
        sb.Append( " must " );
        sb.Append( ConditionString( pCondition ));
        this.lblCondition.Text = HtmlEncoding.HtmlDecode( sb + "." );
        this.lblCondition.Refresh();

        this.lblCurrent.Text = "The value is currently " + ValueString( pCondition.ParentNode ) + ".";
        this.lblCurrent.Top = this.lblCondition.Bottom + ITEM_MARGIN;

        XmlNode detail = this.mSpecialFields.SelectSingleNode( "Field[@Name='" + pCondition.ParentNode.Attributes[ "Name" ].Value + "']" );
        if ( detail != null )
        {
          // A matching special field replaces the current value shown by the line above.
          this.lblCurrent.Text = "The value is currently " + ValueString( detail ) + ".";

          this.pnlDetail.SuspendLayout();
          this.pnlDetail.Visible = true;
          // The grey margin strip shares the detail panel's Top and Height, so it runs alongside
          // the detail panel.
          this.pnlDetail.Top = this.pnlMargin.Top = this.lblCurrent.Bottom + ITEM_MARGIN;
          // Each child is initialized before y advances, so its final Height is used. Two children
          // 20 high sit at 2 and 24, and the panel ends up 46 high.
          int y = ITEM_MARGIN;
          foreach ( XmlNode field in detail.ChildNodes )
          {
            ctlAcuityField ctl = new ctlAcuityField( this.mSpecialFields );
            ctl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            ctl.Location = new Point( 0, y );
            ctl.Width = this.pnlDetail.Width;
            
            // Lets an expand or collapse inside one child restack the children below it.
            ctl.Resized += new ExpandCollapseEventHandler( field_Resized );
            ctl.Initialize( field );
            
            this.pnlDetail.Controls.Add( ctl );
            y += ctl.Height + ITEM_MARGIN;
          }
          this.pnlDetail.Height = this.pnlMargin.Height = y;
          this.pnlDetail.Visible = this.pnlMargin.Visible = true;
          this.pnlDetail.ResumeLayout( false );
          this.pnlDetail.PerformLayout();

          this.pnlAndOr.Top = this.pnlDetail.Bottom + ITEM_MARGIN;
        }
      }

      SetHeight();
    }
    
    #region Helpers

    private void SetHeight()
    {
      // Estimates wrapped lines from the single-line text width against the width less 25, at 13
      // px per line. At Width 350 and a text width of 700: ceil(700 / 325) = 3, so the height is
      // 39.
      float width = this.CreateGraphics().MeasureString( this.lblCondition.Text, this.lblCondition.Font ).Width;
      if ( width > this.Width - 25 )
      {
        this.lblCondition.Height = 13 * Convert.ToInt32( Math.Ceiling( width / ( this.Width - 25 )));
        
        this.lblCurrent.Top = this.lblCondition.Bottom + ITEM_MARGIN;
        if ( this.pnlDetail.Visible )
          this.pnlDetail.Top = this.lblCurrent.Bottom + ITEM_MARGIN + 1;
      }

      // Adds a 4 px gap above the separator and 1 px below the last item.
      if ( this.pnlAndOr.Visible )
      {
        if ( this.pnlDetail.Visible )
          this.pnlAndOr.Top = this.pnlDetail.Bottom + ITEM_MARGIN + 4;
        else
          this.pnlAndOr.Top = this.lblCurrent.Bottom + ITEM_MARGIN + 4;
        this.Height = this.pnlAndOr.Bottom + ITEM_MARGIN + 1;
      }
      else
      {
        if ( this.pnlDetail.Visible )
          this.Height = this.pnlDetail.Bottom + ITEM_MARGIN + 1;
        else
          this.Height = this.lblCurrent.Bottom + ITEM_MARGIN + 1;
      }
    }

    /// <summary>
    /// The Operator is passed through HtmlDecode before matching. An operator not listed gives no
    /// phrase, but the Value and ValueText are still appended. Both attributes must exist.
    /// </summary>
    private string ConditionString( XmlNode pCondition )
    {
      string result = string.Empty;
      switch ( HtmlEncoding.HtmlDecode( pCondition.Attributes[ "Operator" ].Value ))
      {
        case "=":
          result = "be equal to ";
          break;
        case "<>":
        case "!=":
          result = "not be equal to ";
          break;
        case ">=":
          result = "be greater than or equal to ";
          break;
        case "<=":
          result = "be less than or equal to ";
          break;
        case ">":
          result = "be greater than ";
          break;
        case "<":
          result = "be less than ";
          break;
      }

      result += pCondition.Attributes[ "Value" ].Value + " (\"" + pCondition.Attributes[ "ValueText" ].Value + "\")";

      return result;
    }

    /// <summary>
    /// Returns "blank" when Value is missing or only whitespace. ValueText is added only to a
    /// non-empty value, so " 2 " with "Yes" gives 2 ("Yes").
    /// </summary>
    private string ValueString( XmlNode pField )
    {
      string result = "blank";
      if ( pField.Attributes[ "Value" ] != null )
      {
        result = pField.Attributes[ "Value" ].Value.Trim();
        if ( result.Length == 0 )
          result = "blank";
        else if ( pField.Attributes[ "ValueText" ] != null )
          result += " (\"" + pField.Attributes[ "ValueText" ].Value + "\")";
      }

      return result;
    }

    /// <summary>
    /// Restacks only the children after the sender, each 2 px below the previous one. It then
    /// resizes the detail panel and margin, recomputes this control's height, and re-raises Resized
    /// with this control as sender.
    /// </summary>
    private void field_Resized( Control sender, Control scrollIntoView )
    {
      int intIndex = this.pnlDetail.Controls.IndexOf( sender );
      this.pnlDetail.SuspendLayout();

      int top = this.pnlDetail.Controls[ intIndex ].Bottom + 2;
      for ( int i = intIndex + 1; i < this.pnlDetail.Controls.Count; i ++ )
      {
        this.pnlDetail.Controls[ i ].Top = top;
        top = this.pnlDetail.Controls[ i ].Bottom + 2;
      }

      this.pnlDetail.Height = this.pnlMargin.Height = top;
			this.pnlDetail.ResumeLayout( false );
			this.pnlDetail.PerformLayout();

      SetHeight();
      if ( this.Resized != null )
        this.Resized( this, scrollIntoView );
    }

    #endregion // Helpers
  }
}
