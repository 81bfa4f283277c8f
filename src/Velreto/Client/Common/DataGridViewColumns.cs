/*
 * Sets up DataGridView columns and a grid with preset formats, colors and icons, and hides or
 * locks data based on a security check. The money, short-date and resident-activity columns set
 * their cell template style, then call the inherited ApplySecurity. The notes image columns load
 * an 8x8 icon from embedded resources into ImageAtIndex whenever ImageIndex is set. Their own
 * ApplySecurity asks the cached SecurityContext about the panel and header text, and after a
 * denial further ImageIndex changes are ignored. DataGridViewTouch presets a read-only,
 * single-row-select grid and empties the panel name that notes columns fall back on.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Class for setting Column Header and Data Formats for Money - Numeric columns
    /// </summary>
	public class DataGridViewMoneyColumn : DataGridViewColumnCustom
	{

		public DataGridViewMoneyColumn() : base()
		{
			// The custom format has no thousands separator and two decimals: 1234.5 shows as
			// $1234.50 and 0 as $0.00, and a negative value gets its minus sign in front, as
			// -$5.00.
			CellTemplate.Style.Format = "$#######0.00";
			CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			ApplySecurity();
		}

	}

    /// <summary>
    /// Class for setting Column Header and Data Formats for Dates (MM/dd/yyyy)
    /// </summary>
	public class DataGridViewShortDateColumn : DataGridViewColumnCustom
	{
		
		public DataGridViewShortDateColumn() : base()
		{
			// Two-digit month and day and a four-digit year; in a custom format the slash is
			// replaced by the current culture's date separator.
			CellTemplate.Style.Format = "MM/dd/yyyy";
			ApplySecurity();
		}
		
		public string DateFormat
		{
			get { return CellTemplate.Style.Format; }
            // Writes are dropped while the current format equals SECURITY_MASK, so that value
            // can't be replaced through this property; reads always return the current format.
            set { if (CellTemplate.Style.Format != SECURITY_MASK) CellTemplate.Style.Format = value; }
		}
	}

	/// <summary>
	/// Plain column that carries two episode IDs and draws with the window background and a silver
	/// selection color.
	/// </summary>
	public class DataGridViewResidentActivityColumn : DataGridViewColumnCustom
	{

		/// <summary>
		/// int.MinValue is only the initial value; the one constructor overwrites both fields.
		/// </summary>
		private int mintCurrentEpisodeID = int.MinValue;
		private int mintContextEpisodeID = int.MinValue;

		public int CurrentEpisodeID
		{
			get { return mintCurrentEpisodeID; }
			set { mintCurrentEpisodeID = value; }
		}

		public int ContextEpisodeID
		{
			get { return mintContextEpisodeID; }
			set { mintContextEpisodeID = value; }
		}

		public DataGridViewResidentActivityColumn(int pCurrentEpisodeID, int pContextEpisodeID) : base()
		{
			// The same colors go on both DefaultCellStyle and CellTemplate.Style, so cells made
			// from the template match the column's default style.
			DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
			DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Silver;
			CellTemplate.Style.BackColor = System.Drawing.SystemColors.Window;
			CellTemplate.Style.SelectionBackColor = System.Drawing.Color.Silver;
			mintCurrentEpisodeID = pCurrentEpisodeID;
			mintContextEpisodeID = pContextEpisodeID;
			ApplySecurity();
		}

	}
    
    /// <summary>
    /// Image column whose picture is picked by an icon index and which a security check can lock.
    /// </summary>
    public class DataGridViewNotesColumn : DataGridViewImageColumn
    {
        #region Static Fields

        /// <summary>
        /// Note is 0, but the ImageIndex setters reach it through their default branch, so any
        /// unlisted number also gets the note icon.
        /// </summary>
        public enum DataGridViewNotesIcons
        {
            Note = 0,
            Checkmark = 1,
            RedX = 2,
            Clip = 3,
            Dollar = 4
        }
        #endregion // Static Fields

        #region Protected Fields
        /// <summary>
        /// Set by ApplySecurity when the check returns a level above READ_WRITE; while true,
        /// ImageIndex setters return at once and keep the current index and bitmap.
        /// </summary>
        protected bool mblnIsMasked = false;
        protected System.Drawing.Image mImageAtIndex;
        protected int midxImage;
        protected string mstrPanelName = "";
        #endregion // Protected Fields

        #region Properties
        /// <summary>
        /// Holds the bitmap built by the last accepted ImageIndex assignment; the setter fills this
        /// field, not the column's Image property.
        /// </summary>
        public System.Drawing.Image ImageAtIndex
        {
            get { return mImageAtIndex; }
        }

        /// <summary>
        /// Virtual so the resident-activity subclass can map indexes to its own smaller set of
        /// icons.
        /// </summary>
        public virtual int ImageIndex
        {
            get { return midxImage; }
            set
            {
                if (mblnIsMasked == true) return;
                this.midxImage = value;

                System.Drawing.Icon tmpIcon;

                // Each branch reads an embedded .ICO from the assembly of the runtime type and
                // asks for its 8x8 image.
                switch (midxImage)
                {
                    case ((int)DataGridViewNotesIcons.Checkmark):

                        tmpIcon = new System.Drawing.Icon(System.Reflection.Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Velreto.Client.Common.CHECKMRK.ICO"), 8, 8);
                        break;

                    case ((int)DataGridViewNotesIcons.RedX):

                        tmpIcon = new System.Drawing.Icon(System.Reflection.Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Velreto.Client.Common.REDX.ICO"), 8, 8);
                        break;

                    case ((int)DataGridViewNotesIcons.Clip):

                        tmpIcon = new System.Drawing.Icon(System.Reflection.Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Velreto.Client.Common.CLIP02.ICO"), 8, 8);
                        break;

                    case ((int)DataGridViewNotesIcons.Dollar):

                        tmpIcon = new System.Drawing.Icon(System.Reflection.Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Velreto.Client.Common.DOLLAR.ICO"), 8, 8);
                        break;

                    default:

                        // Index 0 and any number not matched above give the note icon; for example
                        // ImageIndex = 7 loads NOTE03.ICO.
                        tmpIcon = new System.Drawing.Icon(System.Reflection.Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Velreto.Client.Common.NOTE03.ICO"), 8, 8);
                        break;
                }

                // midxImage was already updated above, so if the resource load throws, the new
                // index stays paired with the old bitmap.
                this.mImageAtIndex = tmpIcon.ToBitmap();
            }
        }

        public string PanelName
        {
            get { return mstrPanelName; }
            set
            {
                // The name is trimmed before it is stored, and security is checked again on every
                // set; a null value throws before anything is stored.
                mstrPanelName = value.Trim();
                ApplySecurity();
            }
        }
        #endregion // Properties

        #region Constructors
        public DataGridViewNotesColumn()
        {
            // A fresh image cell template with NullValue set to null makes empty cells draw
            // nothing instead of the default placeholder image.
            this.CellTemplate = new DataGridViewImageCell();
            this.CellTemplate.Style.NullValue = null;
            this.CellTemplate.Style.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CellTemplate.Style.BackColor = System.Drawing.SystemColors.Window;
            // This goes through the virtual setter, so in the subclass its override runs here,
            // before the subclass constructor body, and loads the note icon.
            ImageIndex = 0;
        }
        #endregion // Constructors

        #region Public or Protected Methods
        /// <summary>
        /// The column's own PanelName takes precedence; only when it is empty is the owning grid's
        /// PanelName tried.
        /// </summary>
        public void ApplySecurity()
        {
            string tmpPanelName = string.Empty ;
            if (mstrPanelName.Length == 0)
            {
                try
                {
                    // Throws if the column isn't in a grid yet or the grid isn't a
                    // DataGridViewCustom; the empty catch then leaves the name empty, so no check
                    // is made.
                    tmpPanelName = ((DataGridViewCustom)DataGridView).PanelName.Trim();
                }
                catch
                {
                }
            }
            else
            {
                tmpPanelName = mstrPanelName;
            }

            if (tmpPanelName.Length > 0)
            {
                // HeaderText serves as the field checked within the panel. A result above
                // READ_WRITE clears Image and sets the mask flag, and nothing here clears the flag
                // again.
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(tmpPanelName, this.HeaderText, 0, false) > (int)AccessLevel.READ_WRITE)
                {
                    Image = null;
                    this.mblnIsMasked = true;
                }
            }
        }
        #endregion // Public or Protected Methods
    }

    /// <summary>
    /// Notes column that tells only the checkmark apart from the note icon, and uses the window and
    /// silver colors of DataGridViewResidentActivityColumn.
    /// </summary>
    public class DataGridViewResidentActivityNotesColumn : DataGridViewNotesColumn
    {
        #region Private Fields
        private int mintCurrentEpisodeID = int.MinValue;
        private int mintContextEpisodeID = int.MinValue;
        #endregion // Private Fields

        #region Properties
        public int CurrentEpisodeID
        {
            get { return mintCurrentEpisodeID; }
            set { mintCurrentEpisodeID = value; }
        }

        public int ContextEpisodeID
        {
            get { return mintContextEpisodeID; }
            set { mintContextEpisodeID = value; }
        }

        public override int ImageIndex
        {
            get
            {
                return base.ImageIndex;
            }
            set
            {
                if (mblnIsMasked == true) return;
                this.midxImage = value;
                System.Drawing.Icon tmpIcon;

                // Only Checkmark gets its own icon; RedX, Clip, Dollar and every other value show
                // NOTE03.
                switch (midxImage)
                {
                    case ((int)DataGridViewNotesIcons.Checkmark):

                        tmpIcon = new System.Drawing.Icon(System.Reflection.Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Velreto.Client.Common.CHECKMRK.ICO"), 8, 8);
                        break;

                    default:

                        tmpIcon = new System.Drawing.Icon(System.Reflection.Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Velreto.Client.Common.NOTE03.ICO"), 8, 8);
                        break;
                }

                this.mImageAtIndex = tmpIcon.ToBitmap();
            }
        }
        #endregion // Properties

        #region Constructors
        /// <summary>
        /// The base constructor runs first and has already loaded the note icon through this
        /// class's override; the episode field initializers ran before that.
        /// </summary>
        public DataGridViewResidentActivityNotesColumn(
            int pCurrentEpisodeID,
            int pContextEpisodeID)
        {
            DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Silver;
            CellTemplate.Style.BackColor = System.Drawing.SystemColors.Window;
            CellTemplate.Style.SelectionBackColor = System.Drawing.Color.Silver;
            mintCurrentEpisodeID = pCurrentEpisodeID;
            mintContextEpisodeID = pContextEpisodeID;
        }
        #endregion // Constructors
    }

	/// <summary>
	/// Grid whose constructor fixes all of its look and behavior settings, so an instance needs no
	/// further setup to be read-only with single full-row selection.
	/// </summary>
	public class DataGridViewTouch : DataGridViewCustom
	{

		public DataGridViewTouch() : base()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			Anchor = (AnchorStyles) (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			BackgroundColor = System.Drawing.Color.White ;
			BorderStyle = System.Windows.Forms.BorderStyle.None;
			ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			// Header style: control-colored, Verdana 9.75pt, wrapping, with 3px top and bottom
			// padding. EnableHeadersVisualStyles is turned off below so these colors are used
			// instead of the theme.
			ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			Cursor = System.Windows.Forms.Cursors.Hand;
			dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte) (1)), ((System.Byte) (86)), ((System.Byte) (149)));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			DefaultCellStyle = dataGridViewCellStyle2;
			EnableHeadersVisualStyles = false;
			// These base-class properties are reset to empty or false. An empty PanelName means
			// notes columns in this grid skip their security check unless they carry their own
			// name.
			EpisodeNumber = "" ;
			GridColor = System.Drawing.SystemColors.ControlLight;
			IsKeyStrokeEnabled = false;
			KeyStrokeSearchField = "";
			MultipleEpisodes = false;
			MultiSelect = false;
			PanelName = "" ;
			ReadOnly = true;
			RowHeadersVisible = false;
			dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
			RowsDefaultCellStyle = dataGridViewCellStyle3;
			RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			// 18 is only the starting height; AutoSizeRowsMode DisplayedCells lets displayed rows
			// grow to fit their content.
			RowTemplate.Height = 18;
			SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			ShowRowErrors = false;
		}
	}

}
