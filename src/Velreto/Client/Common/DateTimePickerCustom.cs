/*
 * A date entry control made of a TextBox and a calendar picture. Clicking the picture opens a
 * CustomCalendar seeded from the typed date or the current time, and the calendar's OnUpdateDate
 * writes the chosen date back as MM/dd/yyyy. Leaving the control parses the text, including bare
 * six- or eight-character digit entries, and rewrites it in that format. Text changes raise
 * DateChanged, and key events from the TextBox are re-raised as this control's own.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// This class serves as a replacement calendar control.
    /// </summary>
	public class DateTimePickerCustom : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// This control event fires it caller when the date is changed
        /// </summary>
        public event EventHandler DateChanged;


		private System.Windows.Forms.TextBox txtDate;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox pictureBox1;


		public DateTimePickerCustom()
		{
			InitializeComponent();
		}
		
		private bool mMonthOnly = false;
				
		/// <summary>
		/// Picks where the calendar opens relative to the picture: 1, 2, 3 or any other value, as
		/// laid out in pictureBox1_Click.
		/// </summary>
		private int mLowCalendar = 0;

		/// <summary>
		/// Reads and writes the inner TextBox directly, so setting Text also raises DateChanged.
		/// </summary>
		public override string Text
		{
			get
			{
				return txtDate.Text;
			}
			set
			{
				txtDate.Text = value;
			}
		}

		public int LowCalendar
		{
			get { return mLowCalendar; }
			set { mLowCalendar = value; }
		}

		
		public bool MonthOnly
		{

			get { return mMonthOnly; }
			set { mMonthOnly = value; }
		}


		/// <summary>
		/// Removes any text that was originally in the User Control when the form is loaded.
		/// </summary>
		public void ClearDate()
		{
			txtDate.Text = "";
		}
		public void SetSelectionLength(int i)
		{
			txtDate.SelectionLength = i;
		}
		/// <summary>
		/// Checks the value of the date in the User Control and ensures that it is a valid date.
		/// </summary>
		/// <returns></returns>
		public bool CheckValidDate()
		{
			try
			{
				// SqlDateTime.Parse also rejects dates outside SqlDateTime's range, which
				// DateTime.Parse alone would accept.
				SqlDateTime.Parse(txtDate.Text);
				return true;
			}
			catch
			{
				return false;
			}
		}

        /// <summary>
        /// Checks the value of the date in the User Control and determines if it is a future date.
        /// </summary>
        /// <returns></returns>
		public bool IsFuture()
		{
            if (CheckValidDate())
            {
                // A date equal to or later than now counts as future. A date-only entry parses to
                // midnight, so today's date returns false once the day has begun.
                if (DateTime.Compare(DateTime.Parse(txtDate.Text), DateTime.Now) < 0) return false;
                else return true;
            }
            else return false;
		}

        public void SetReadOnly(bool pblnIsReadOnly)
        {
            this.txtDate.ReadOnly = pblnIsReadOnly;
            this.pictureBox1.Enabled = !pblnIsReadOnly;
            this.txtDate.TabStop = !pblnIsReadOnly;
        }
		public void SetSecurityLevel(int SecurityLevel)
		{
			// Only levels 1 and 3 change anything, and neither is undone here; level 3 also shows
			// the text as asterisks.
			switch (SecurityLevel)
			{
				case 1:
					txtDate.ReadOnly = true;
					pictureBox1.Enabled = false;
                    txtDate.TabStop = false;
					break;

				case 3:
					txtDate.ReadOnly = true;
					txtDate.PasswordChar = '*';
					pictureBox1.Enabled = false;
                    txtDate.TabStop = false;
					break;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimePickerCustom));
			this.txtDate = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// txtDate
			// 
			this.txtDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDate.Location = new System.Drawing.Point(0, 0);
			this.txtDate.MaxLength = 10;
			this.txtDate.Name = "txtDate";
			this.txtDate.Size = new System.Drawing.Size(60, 20);
			this.txtDate.TabIndex = 0;
			this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
			this.txtDate.KeyDown += new KeyEventHandler(this.txtDate_KeyDown);
			this.txtDate.KeyPress += new KeyPressEventHandler(this.txtDate_KeyPress);
			this.txtDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyUp);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(62, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// DateTimePickerCustom
			// 
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.txtDate);
			this.DoubleBuffered = true;
			this.Name = "DateTimePickerCustom";
			this.Size = new System.Drawing.Size(85, 24);
			this.Leave += new System.EventHandler(this.txtDate_Leave);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			this.Focus();

			DateTime CalendarDate;
			
			// set the calendar date to show
			if (!DateTime.TryParse(txtDate.Text , out CalendarDate))
			{
				CalendarDate = DateTime.Now;
			}
			
			CustomCalendar cal = new CustomCalendar(CalendarDate);
			cal.OnUpdateDate += new System.EventHandler(GetNewDate);
			cal.Show();			
			
			// set the location for the calendar control
			if (this.mLowCalendar == 1)
			{
				// Case 1: the calendar opens one control-width left of the picture's screen point,
				// just below the control.
				cal.Location = new Point(this.pictureBox1.PointToScreen(this.pictureBox1.Location).X-this.Width, this.pictureBox1.PointToScreen(this.pictureBox1.Location).Y+this.Height);
			}
			else if (this.mLowCalendar == 2)
			{
				// Case 2: a further calendar-width to the left, with its bottom edge at the
				// picture's screen point.
				cal.Location = new Point(this.pictureBox1.PointToScreen(this.pictureBox1.Location).X-this.Width-cal.Width, this.pictureBox1.PointToScreen(this.pictureBox1.Location).Y-cal.Height);
			}
			else if (this.mLowCalendar == 3)
			{
				// Case 3: the same horizontal shift as case 2, but below the control.
				cal.Location = new Point(this.pictureBox1.PointToScreen(this.pictureBox1.Location).X-this.Width-cal.Width, this.pictureBox1.PointToScreen(this.pictureBox1.Location).Y+this.Height);
			}
			else
			{
				// Any other value, including the default 0: aligned as in case 1 but above the
				// control.
				cal.Location = new Point(this.pictureBox1.PointToScreen(this.pictureBox1.Location).X-this.Width, this.pictureBox1.PointToScreen(this.pictureBox1.Location).Y-cal.Height);
			}
		}

		private void GetNewDate(object sender , System.EventArgs e)
		{
			DateTime t = ((CustomCalendar) sender).MyDate;
			// Writing Text fires TextChanged, so the calendar choice reaches DateChanged
			// subscribers.
			txtDate.Text = t.ToString("MM/dd/yyyy");
		}

		private void txtDate_Leave(object sender, System.EventArgs e)
		{
			bool gFlg = false;
			DateTime CheckDate;
			// Empty text is left alone; this handler is wired to the UserControl's Leave event,
			// not the TextBox's.
			if (txtDate.Text.Length > 0)
			{
				CheckDate = DateTime.Parse("1/1/1900");
				try
				{
					CheckDate = DateTime.Parse(txtDate.Text);
					gFlg = true;
				}
				catch
				{
					string dateString = "";
					// Six- or eight-character text gets slashes after its second and fourth
					// characters. Any other length leaves dateString empty, the parse below fails
					// and the text stays as typed.
					if (txtDate.Text.Length == 6 || txtDate.Text.Length == 8)
					{
						dateString = txtDate.Text.Substring(0,2) + "/" +
							txtDate.Text.Substring(2,2) + "/" +
							txtDate.Text.Substring(4);
					}					
					try
					{
						CheckDate = DateTime.Parse(dateString);
						gFlg = true;
					}
					catch
					{}
				}
				if (gFlg)
				{
					// A parsed date is rewritten as MM/dd/yyyy; parsing follows the current
					// culture, so a day-first culture can read the same digits differently.
					txtDate.Text = CheckDate.ToString("MM/dd/yyyy");
				}
			}
		}

        private void txtDate_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // With no subscribers the event is null and Invoke throws; the empty catch absorbs
                // that and any exception a handler throws. The TextBox, not this control, is
                // passed as sender.
                DateChanged.Invoke(sender, e);
            }
            catch
            {
            }
        }
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Re-raising through OnKeyDown, OnKeyPress and OnKeyUp lets this control's key
            // subscribers see keys typed in the TextBox. They share the TextBox's event args, so
            // setting Handled affects it too.
            OnKeyDown(e);
        }
        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }
        private void txtDate_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e);
        }
	}
}
