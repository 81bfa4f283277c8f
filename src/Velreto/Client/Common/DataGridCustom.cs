using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
	/// <summary>
	/// This overrides the standard windows DatagridTextBoxColumn for 
	/// color purposes.
	/// </summary>
	public class DataGridTextBoxColumnCustom : DataGridTextBoxColumn
	{
        /// <summary>
        /// Raised on a single click as well as a double click, because TextBox_Click forwards to
        /// the same handler.
        /// </summary>
        public event EventHandler OnDblClickCell;

		/// <summary>
		/// Empty by default, so Paint falls back to the owning DataGridCustom's PanelName.
		/// </summary>
		private string panelname="";

		public string PanelName
		{
			get {return panelname;}
			set {panelname=value;}
		}
		/// <summary>
		/// Sets the active context menu
		/// </summary>
		public ContextMenu CMenu
		{
			// Attaches the menu to the column's editing TextBox, not to the grid, so it only
			// appears while a cell is being edited.
			get{return this.TextBox.ContextMenu;}
			set{this.TextBox.ContextMenu=value;}
		}
		public DataGridTextBoxColumnCustom()
		{
			TextBox.ForeColor=Color.Black;
			TextBox.BackColor=Color.DarkGray;
			TextBox.BorderStyle = BorderStyle.None;
            TextBox.Click += new EventHandler(TextBox_Click);
            TextBox.DoubleClick += new EventHandler(TextBox_DoubleClick); 
		}

        private void TextBox_Click(object sender, EventArgs e)
        {
            // A single click is deliberately routed through the double-click path, so subscribers
            // to OnDblClickCell fire on every click.
            TextBox_DoubleClick(sender, e);
        }

		/// <summary>
		/// Responds to a double-click on the row by raising an event to 
		/// the subscribers (just the form itself in most cases)
		/// </summary>
		/// <param name="Sender"></param>
		/// <param name="evt"></param>
		private void TextBox_DoubleClick(object Sender, System.EventArgs evt)
		{
          
            // No subscriber means the click is silently ignored.
            if (OnDblClickCell != null)
                OnDblClickCell(Sender, evt);
        }
		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, 
			Brush BackBrush, Brush ForeBrush, bool AlignToRight)
		{
			// Assumes the grid is bound to a DataView; any other list source throws an
			// InvalidCastException here on every paint.
			System.Data.DataView dv = (System.Data.DataView)Source.List;
			System.Drawing.Brush backbrush=Brushes.Black;
			System.Drawing.Brush forebrush=Brushes.White;
			// Format is spliced into a composite format string, e.g. Format "0.0" gives "{0:0.0}",
			// and 3.14159 becomes "3.1". An empty Format gives "{0:}", which formats with the
			// value's default ToString.
			string value=string.Format("{0:" + this.Format + "}",GetColumnValueAtRow(Source,RowNum)) ;
			
			string cntlname;
			if (panelname.Trim().Length==0)
			{
				try
				{
					// The cast fails if the column is hosted in a plain DataGrid. The catch turns
					// that into an empty panel name, which turns off masking for the column.
					cntlname =((DataGridCustom)this.DataGridTableStyle.DataGrid).PanelName.ToString();
				}
				catch
				{
					cntlname ="";
				}
			}
			else
			{
				cntlname=panelname;
			}
			
			// Values are masked only when a panel name is known and CheckAccess returns more than
			// 2 for this panel and header. With no panel name the value is always shown in clear.
			if (cntlname.Trim().Length>0 && ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(cntlname, HeaderText, 0, false)>(int)AccessLevel.READ_WRITE)
			{
				// The mask replaces the text before the selection branch below, so the editing
				// TextBox also receives the mask rather than the real value.
				value="********";
			}
						
			//if color code if this is another bed
			if (((DataGridCustom)this.DataGridTableStyle.DataGrid).MultipleEpisodes && ((DataGridCustom)this.DataGridTableStyle.DataGrid).EpisodeNumber != dv[RowNum]["EpisodeNumber"].ToString())
				forebrush=Brushes.LightGray;
			//if value is selected, then format it
			if (RowNum == this.DataGridTableStyle.DataGrid.CurrentRowIndex || (((DataGridCustom)this.DataGridTableStyle.DataGrid).MultiSelect && this.DataGridTableStyle.DataGrid.IsSelected(RowNum) ))	
			{
				// Rows that are current or selected are drawn in DarkGray. This overrides the
				// LightGray set for other episodes, because it runs later.
				forebrush=Brushes.DarkGray;	
				// Copies the displayed (possibly masked) text into the editing TextBox so it
				// matches what was painted.
				TextBox.Text = value;
			}
				// The brushes passed in by the grid are ignored. Every cell is painted black
				// behind, with a foreground of white, light gray or dark gray.
				PaintText(g, Bounds, value , forebrush, backbrush, AlignToRight);
		}
	}
	/// <summary>
	/// This overrides the standard windows DataGrid for 
	/// color purposes.
	/// </summary>
	public class DataGridCustom : System.Windows.Forms.DataGrid
	{
		/// <summary>
		/// When true, each column's Paint reads an "EpisodeNumber" column from every row, so the
		/// bound view must contain that column.
		/// </summary>
		private bool multipleepisodes=false;
		private bool multiselect=false;
		private string panelname="";
		/// <summary>
		/// Compared as a string with the row's EpisodeNumber.ToString(); a DBNull cell converts to
		/// an empty string.
		/// </summary>
		private string episodenumber="";
		public DataGridCustom()
		{
			// Sorting is also switched off again on every OnEnter for the first table style.
			AllowSorting=false;
			this.BackColor=Color.White;
			this.BackgroundColor = Color.White; 
			this.BorderStyle = BorderStyle.None;
			this.CaptionVisible = false; 
			this.ColumnHeadersVisible=true; 
			this.FlatMode=true; 
			this.ForeColor=Color.Black;//color of grid text
			this.ParentRowsVisible=false;
			this.ReadOnly=true;
			this.RowHeadersVisible =false;
			this.SelectionBackColor = Color.White; 
			this.SelectionForeColor = Color.Black;
		}	
		/// <summary>
		/// The row of the bound list, as .NET's DataGrid gives it: Mono's keeps its own row, 0 on an
		/// empty list (not -1), and refuses a row set before the grid is shown, which it takes as the
		/// list's position once its window exists.
		/// </summary>
		public new int CurrentRowIndex
		{
			get {return ListManager != null && ListManager.Count == 0 ? -1 : base.CurrentRowIndex;}
			set {if (IsHandleCreated || ListManager == null) base.CurrentRowIndex = value; else {IntPtr handle = Handle; ListManager.Position = value;}}
		}
		public string PanelName
		{
			get {return panelname;}
			set {panelname=value;}
		}
		/// <summary>
		/// whether or not there are multiple beds to display
		/// </summary>
		public bool MultipleEpisodes
		{
			get {return multipleepisodes;}
			set {multipleepisodes=value;}
		}
		/// <summary>
		/// whether we are using multiselect or not
		/// </summary>
		public bool MultiSelect
		{
			get {return multiselect;}
			set {multiselect=value;}
		}
		public string EpisodeNumber
		{
			get{return this.episodenumber;}
			set{this.episodenumber=value;}
		}
		/// <summary>
		/// This function scrolls onto one row up
		/// </summary>
		public void ScrollUp()
		{
		    // The result is clamped at Minimum, e.g. Value 0 with SmallChange 1 stays at 0 and
		    // does not go to -1.
		    VertScrollBar.Value = VertScrollBar.Value - VertScrollBar.SmallChange < VertScrollBar.Minimum ? VertScrollBar.Minimum :
			    VertScrollBar.Value - VertScrollBar.SmallChange;
			    
			// Scrolling up is reported as SmallIncrement, and ScrollDown reports SmallDecrement.
			// GridVScrolled is given the new Value, which is what moves the rows.
			this.GridVScrolled(this, new ScrollEventArgs(ScrollEventType.SmallIncrement,
				    this.VertScrollBar.Value));
			this.Refresh();
		}
		/// <summary>
		/// This function scrolls a row down
		/// </summary>
		public void ScrollDown()
		{
			// The result is clamped at Maximum rather than at Maximum - LargeChange + 1, so the
			// value can go past the last reachable scroll position.
			VertScrollBar.Value = VertScrollBar.Value + VertScrollBar.SmallChange  > VertScrollBar.Maximum ? VertScrollBar.Maximum :
                VertScrollBar.Value + VertScrollBar.SmallChange;
			this.GridVScrolled(this, new ScrollEventArgs(ScrollEventType.SmallDecrement,
			VertScrollBar.Value));
			this.Refresh();
		}
		/// <summary>
		/// base.OnEnter is not called, so Enter event subscribers never run for this grid.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
            if (TableStyles.Count > 0)
            {
                // Only the first table style is affected; any further styles keep their own
                // AllowSorting.
                TableStyles[0].AllowSorting = false;
            }
		}
        protected override void OnDataSourceChanged(EventArgs e)
		{
			// The scroll position is reset before the base handler rebinds, so a new source starts
			// at its top row and not at the old offset.
			VertScrollBar.Value=0;
			GridVScrolled(this, new ScrollEventArgs(ScrollEventType.First,0));
			base.OnDataSourceChanged (e);
		}
		public int GetTopRow()
		{
			// Hit-tests one PreferredRowHeight below the client origin, in the client coordinates
			// that HitTest expects.
			return this.HitTest(0,PreferredRowHeight).Row;
		}
	}
	public class DataGridShortDateColumn : DataGridTextBoxColumn
	{
		private string panelname="";
		/// <summary>
		/// An empty value falls back to "MM/dd/yyyy" when painting.
		/// </summary>
		private string dateformat="";
		public DataGridShortDateColumn()
			: base()
		{
			TextBox.ForeColor=Color.Black;
			TextBox.BackColor=Color.DarkGray;
			TextBox.BorderStyle = BorderStyle.None;
		}
		public string PanelName
		{
			get {return panelname;}
			set {panelname=value;}
		}
		public string DateFormat
		{
			get {return dateformat;}
			set {dateformat=value;}
		}
		/// <summary>
		/// Sets the active context menu
		/// </summary>
		public ContextMenu CMenu
		{
			get{return this.TextBox.ContextMenu;}
			set{this.TextBox.ContextMenu=value;}
		}
		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, 
			System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, bool AlignToRight)
		{
			System.Data.DataView dv = (System.Data.DataView)Source.List;
			System.Drawing.Brush backbrush=Brushes.Black;
			System.Drawing.Brush forebrush=Brushes.White;
			string value="";
			// DBNull paints as an empty string before masking. Any non-null value must be a
			// DateTime, or the cast below throws.
			if (GetColumnValueAtRow(Source,RowNum)!=System.DBNull.Value)
			{
				System.DateTime dt= (System.DateTime) GetColumnValueAtRow(Source,RowNum);
				// For example, 2 March with the default format paints as "03/02" followed by the
				// year, and a DateFormat of "dd MMM" paints as "02 Mar".
				value=dt.ToString(dateformat=="" ? "MM/dd/yyyy":dateformat ) ;
			}
			string cntlname;
			if (panelname.Trim().Length==0)
			{
				try
				{
					cntlname =((DataGridCustom)this.DataGridTableStyle.DataGrid).PanelName.ToString();
				}
				catch
				{
					cntlname ="";
				}
			}
			else
			{
				cntlname=panelname;
			}
			if (cntlname.Trim().Length>0 && ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(cntlname, HeaderText, 0, false)>(int)AccessLevel.READ_WRITE)
			{
				value="********";
			}
			
			//if color code if this is another bed
			if (((DataGridCustom)this.DataGridTableStyle.DataGrid).MultipleEpisodes && ((DataGridCustom)this.DataGridTableStyle.DataGrid).EpisodeNumber != dv[RowNum]["EpisodeNumber"].ToString())
				forebrush=Brushes.LightGray;
			//if value is selected, then format it
			if (RowNum == this.DataGridTableStyle.DataGrid.CurrentRowIndex || (((DataGridCustom)this.DataGridTableStyle.DataGrid).MultiSelect && this.DataGridTableStyle.DataGrid.IsSelected(RowNum) ))	
			{
				forebrush=Brushes.DarkGray;	
				TextBox.Text = value;
			}
			PaintText(g, Bounds, value , forebrush, backbrush, AlignToRight);
		}
	}
	public class DataGridMoneyColumn : DataGridTextBoxColumn
	{
		private string panelname="";
		public DataGridMoneyColumn()
			: base()
		{
			TextBox.ForeColor=Color.Black;
			TextBox.BackColor=Color.DarkGray;
			TextBox.BorderStyle = BorderStyle.None;
			this.Alignment=HorizontalAlignment.Right;
		}
		public string PanelName
		{
			get {return panelname;}
			set {panelname=value;}
		}
		/// <summary>
		/// Sets the active context menu
		/// </summary>
		public ContextMenu CMenu
		{
			get{return this.TextBox.ContextMenu;}
			set{this.TextBox.ContextMenu=value;}
		}
		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, 
			System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, bool AlignToRight)
		{
			System.Data.DataView dv = (System.Data.DataView)Source.List;
			System.Drawing.Brush backbrush=Brushes.Black;
			System.Drawing.Brush forebrush=Brushes.White;
	
			// The format is fixed, e.g. 1234.5 paints as "$1234.50": a literal dollar sign, no
			// thousands separator, and always two decimals. DBNull formats as an empty string.
			string value=string.Format("{0:$#######0.00}",GetColumnValueAtRow(Source,RowNum));
			string cntlname;
			if (panelname.Trim().Length==0)
			{
				try
				{
					cntlname =((DataGridCustom)this.DataGridTableStyle.DataGrid).PanelName.ToString();
				}
				catch
				{
					cntlname ="";
				}
			}
			else
			{
				cntlname=panelname;
			}
			if (cntlname.Trim().Length>0 && ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(cntlname, HeaderText, 0, false)>(int)AccessLevel.READ_WRITE)
			{
				value="********";
			}
			//if color code if this is another bed
			if (((DataGridCustom)this.DataGridTableStyle.DataGrid).MultipleEpisodes && ((DataGridCustom)this.DataGridTableStyle.DataGrid).EpisodeNumber != dv[RowNum]["EpisodeNumber"].ToString())
				forebrush=Brushes.LightGray;
			//if value is selected, then format it
			if (RowNum == this.DataGridTableStyle.DataGrid.CurrentRowIndex || (((DataGridCustom)this.DataGridTableStyle.DataGrid).MultiSelect && this.DataGridTableStyle.DataGrid.IsSelected(RowNum) ))	
			{
				forebrush=Brushes.DarkGray;	
				TextBox.Text = value;
			}
			PaintText(g, Bounds, value , forebrush, backbrush, AlignToRight);
		}
	}
	public class DataGridNotesColumn : DataGridTextBoxColumnCustom
	{
		/// <summary>
		/// 1 = check mark, 2 = red X, 3 = clip, and any other value = note icon.
		/// </summary>
		protected int imageindex;
		public int ImageIndex
		{
			get {return imageindex;}
			set {imageindex=value;}
		}
		public DataGridNotesColumn()
			:base()
		{
			TextBox.ForeColor=Color.Black;
			TextBox.BackColor=Color.Red;
			TextBox.BorderStyle = BorderStyle.None;
			// Keeps the editing TextBox hidden so this column never shows an editor.
			TextBox.VisibleChanged+=new System.EventHandler(this.Visichanged);
		}
		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, 
			System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, bool AlignToRight)
		{
			System.Data.DataView dv = (System.Data.DataView)Source.List;
			System.Drawing.Brush backbrush=Brushes.Black;
			System.Drawing.Brush forebrush=Brushes.White;
			int value=0;	
			// Anything that is not a boxed int, including DBNull, leaves value at 0. For
			// ImageIndex 2 that 0 draws the red X.
			try{ value = (int) GetColumnValueAtRow(Source,RowNum);}
			catch{}
			//if value is selected, then format it
			if (RowNum == this.DataGridTableStyle.DataGrid.CurrentRowIndex || (((DataGridCustom)this.DataGridTableStyle.DataGrid).MultiSelect && this.DataGridTableStyle.DataGrid.IsSelected(RowNum) ))	
			{
				forebrush=Brushes.DarkGray;	
				// Unlike the text columns, the selection colour here wins over the other-episode
				// colour, because of the else-if order.
				TextBox.BackColor=Color.DarkGray;
			}
			//if color code if this is another bed
			else if (((DataGridCustom)this.DataGridTableStyle.DataGrid).MultipleEpisodes && ((DataGridCustom)this.DataGridTableStyle.DataGrid).EpisodeNumber != dv[RowNum]["EpisodeNumber"].ToString())
			{
				forebrush=Brushes.LightGray;
				TextBox.BackColor=Color.LightGray;
			}
			else
			{
				forebrush=Brushes.White;
				TextBox.BackColor=Color.White;
			}
			//get the image
			System.Drawing.Icon img;
			switch (imageindex)
			{
				case 1:
					// A new Icon is created from the manifest resource on every paint and is
					// disposed at the end of Paint. A missing resource name throws here.
					img=new System.Drawing.Icon(
						System.Reflection.Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Velreto.Client.Common.CHECKMRK.ICO")
						,8,8);
					break;
				case 2:
					img=new System.Drawing.Icon(
						System.Reflection.Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Velreto.Client.Common.REDX.ICO")
						,8,8);
					break;
				case 3:
					img=new System.Drawing.Icon(
						System.Reflection.Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Velreto.Client.Common.CLIP02.ICO")
						,8,8);
					break;
				default:
					img=new System.Drawing.Icon(
						System.Reflection.Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Velreto.Client.Common.NOTE03.ICO")
						,8,8);
					break;
			}
			//clean the row first on the dot, returns 
			g.FillRectangle(forebrush,Bounds.Left,Bounds.Top,Bounds.Width,Bounds.Height);
			string cntlname;
			if (PanelName.Trim().Length==0)
			{
				try
				{
					cntlname =((DataGridCustom)this.DataGridTableStyle.DataGrid).PanelName.ToString();
				}
				catch
				{
					cntlname ="";
				}
			}
			else
			{
				cntlname=PanelName;
			}
			//if we have rights
			if (cntlname.Length==0 || ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(cntlname, HeaderText, 0, false)<(int)AccessLevel.NO_ACCESS)
			{	
				if (imageindex == 2)
				{
					// The red X marks a zero value; any other value paints empty text.
					if (value == 0)
						g.DrawIcon(img, Bounds.Left+5, Bounds.Top);
					else
						PaintText(g, Bounds, "" , forebrush, backbrush, AlignToRight);
				}
				else 
				{
					if (value  > 0) 
						g.DrawIcon(img,Bounds.Left+5, Bounds.Top);
					// For the check mark column, -1 means not applicable and paints "NA" in place
					// of an icon.
					if (imageindex == 1 && value == -1)
						PaintText(g, Bounds, "NA" , forebrush, backbrush, AlignToRight);
				}
			}
			img.Dispose();
			

		}
		public void Visichanged(object sender, System.EventArgs e)
		{
			if (TextBox.Visible)
			{
				// Hides the editor again as soon as the grid tries to show it.
				TextBox.Visible=false;
			}
		}
	}

}
