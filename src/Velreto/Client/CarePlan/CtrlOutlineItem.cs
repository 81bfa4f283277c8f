using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// One goal or approach in the care plan outline (PanelCPOutline): its status icon, its
	/// description and an edit button. Clicking the item raises OnSelect, the button raises OnEdit.
	/// The icon comes from the worksheet's image list, laid out as CareplanNode uses it: three
	/// images a type (problem 0-2, goal 3-5, approach 6-8), status 1 adds 1 and status 99 adds 2.
	/// </summary>
	public class CtrlOutlineItem : Velreto.Client.Common.CustomUserControl
	{
		public delegate void SelectHandler(object ControlField, EventArgs SelectArgs);
		public delegate void EditHandler(object ControlField, EventArgs EditArgs);

		public event SelectHandler OnSelect;
		public event EditHandler OnEdit;

		public int CPSetID;
		public int Type;

		private PictureBox picStatus;
		private RichTextBox rtfText;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private bool bFirst;

		private const int MIN_HEIGHT = 40;

		public CtrlOutlineItem()
		{
			InitializeComponent();
		}

		public void Initialize(ImageList imgs, int CPSetID, string DescriptionRTF, int Type, int xCPStatusID, bool bFirst)
		{
			this.CPSetID = CPSetID;
			this.Type = Type;
			this.bFirst = bFirst;
			SetStatus(imgs, xCPStatusID);
			SetText(DescriptionRTF);
		}

		/// <summary>Shows the icon of the item's type and status (a closed item's, 99, once it is closed).</summary>
		public void SetStatus(ImageList imgs, int xCPStatusID)
		{
			int image = (Type - 1) * 3 + (xCPStatusID == 99 ? 2 : (xCPStatusID == 1 ? 1 : 0));
			if (imgs != null && image >= 0 && image < imgs.Images.Count)
				picStatus.Image = imgs.Images[image];
		}

		/// <summary>Shows the RTF (plain text is shown as it is) and fits the height to it.</summary>
		public void SetText(string DescriptionRTF)
		{
			if (DescriptionRTF.TrimStart().StartsWith(@"{\rtf"))
				rtfText.Rtf = DescriptionRTF;
			else
				rtfText.Text = DescriptionRTF;
			int lines = Math.Max(1, rtfText.GetLineFromCharIndex(Math.Max(0, rtfText.TextLength - 1)) + 1);
			Height = Math.Max(MIN_HEIGHT, lines * (rtfText.Font.Height + 2) + 10);
		}

		public void SelectItem(bool Selected)
		{
			BackColor = Selected ? Color.LightSteelBlue : Color.White;
			rtfText.BackColor = BackColor;
		}

		private void Item_Click(object sender, EventArgs e)
		{
			if (OnSelect != null)
				OnSelect(this, e);
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (OnEdit != null)
				OnEdit(this, e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Items are stacked; each but the first draws the line that parts it from the one above.
			if (!bFirst)
				e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
		}

		private void InitializeComponent()
		{
			this.picStatus = new PictureBox();
			this.rtfText = new RichTextBox();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			this.picStatus.Location = new Point(4, 4);
			this.picStatus.Size = new Size(16, 16);
			this.picStatus.Name = "picStatus";
			this.picStatus.Click += new EventHandler(this.Item_Click);
			this.rtfText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.rtfText.BackColor = Color.White;
			this.rtfText.BorderStyle = BorderStyle.None;
			this.rtfText.Location = new Point(24, 4);
			this.rtfText.Name = "rtfText";
			this.rtfText.ReadOnly = true;
			this.rtfText.ScrollBars = RichTextBoxScrollBars.None;
			this.rtfText.Size = new Size(216, 32);
			this.rtfText.Click += new EventHandler(this.Item_Click);
			this.btnEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnEdit.Location = new Point(244, 4);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new Size(34, 24);
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			this.BackColor = Color.White;
			this.Controls.Add(this.picStatus);
			this.Controls.Add(this.rtfText);
			this.Controls.Add(this.btnEdit);
			this.Name = "CtrlOutlineItem";
			this.Size = new Size(281, MIN_HEIGHT);
			this.Click += new EventHandler(this.Item_Click);
			this.ResumeLayout(false);
		}
	}
}
