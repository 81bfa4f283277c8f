using System;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3
{
    /// <summary>
    /// The MDS 3.0 assessment screen: the section tabs across the top, the assessment reference
    /// and completion dates beside them, and the current section's pages below. Each section
    /// locks, edits, validates and saves itself (MDS3SectionBase); this form only hosts them.
    /// </summary>
    public class pnlFormBase : MDS3FormBase, iMDS3Form
    {
        private Panel pnlHeader;
        private Label lblARD;
        private Label lblCompletion;
        private Button btnEdit;
        private Button btnSave;
        private Button btnClose;
        protected pnlResidentMDSHistory mHistory;

        public pnlFormBase()
        {
            lblARD = new Label();
            lblARD.AutoSize = true;
            lblARD.Dock = DockStyle.Left;
            lblCompletion = new Label();
            lblCompletion.AutoSize = true;
            lblCompletion.Dock = DockStyle.Left;
            btnEdit = NewButton("btnEdit", "Edit", new EventHandler(btnEdit_Click));
            btnSave = NewButton("btnSave", "Save", new EventHandler(btnSave_Click));
            btnSave.Enabled = false;
            btnClose = NewButton("btnClose", "Close", new EventHandler(btnClose_Click));
            pnlHeader = new Panel();
            pnlHeader.Height = 24;
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Controls.Add(lblCompletion);
            pnlHeader.Controls.Add(lblARD);
            pnlHeader.Controls.Add(btnEdit);
            pnlHeader.Controls.Add(btnSave);
            pnlHeader.Controls.Add(btnClose);
            this.Controls.Add(pnlHeader);
            this.Controls.Add(m);
            m.SectionChanging += new SectionChangeEventHandler(Section_LoadSpecific);
        }

        private static Button NewButton(string pName, string pText, EventHandler pClick)
        {
            Button b = new Button();
            b.Name = pName;
            b.Text = pText;
            b.AutoSize = true;
            b.Dock = DockStyle.Right;
            b.Click += pClick;
            return b;
        }

        // Edit takes the current section's lock (Section_Lock asks before taking another user's)
        // and opens its pages; Save stores the section, releases the lock and closes the pages.
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (CurrentSection == null || !Section_Lock())
                return;
            CurrentSection.EnablePages(true);
            btnEdit.Enabled = false;
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CurrentSection == null || !CurrentSection.SaveSection())
                return;
            Section_LockRelease();
            CurrentSection.EnablePages(false);
            btnEdit.Enabled = true;
            btnSave.Enabled = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Section_LockRelease();
            if (mHistory != null)
                mHistory.CloseScreen();
        }

        public string ARD_Label
        {
            set { lblARD.Text = value.Length > 0 ? "ARD: " + value + "   " : string.Empty; }
        }

        public string MDSCompletionDate_Label
        {
            set { lblCompletion.Text = value.Length > 0 ? "Completed: " + value : string.Empty; }
        }

        public bool Initialize(int pMDSID, int pCorrectionOfID, int pFormTypeID, int pStateID, pnlResidentMDSHistory pHistory)
        {
            mHistory = pHistory;
            return Initialize(pMDSID, pCorrectionOfID, pFormTypeID, pStateID);
        }

        public override void OnSectionSelected(string pSection, int pPageIndex)
        {
            base.OnSectionSelected(pSection, pPageIndex);
            // The section is placed below the tabs and header, filling the rest of the screen.
            mCurrentSection.Dock = DockStyle.Fill;
            mCurrentSection.BringToFront();
        }

        protected override void Section_LoadNext(object sender, EventArgs e)
        {
            int i = Sections.IndexOf(mCurrentSection);
            if (i >= 0 && i < Sections.Count - 1)
                SelectSection(Sections[i + 1].SectionName, 0);
        }

        protected override void Section_LoadPrev(object sender, EventArgs e)
        {
            int i = Sections.IndexOf(mCurrentSection);
            if (i > 0)
                SelectSection(Sections[i - 1].SectionName, 0);
        }

        // A section being edited is saved (or closed) before another is opened.
        protected override void Section_LoadSpecific(object sender, SectionChangeEventArgs e)
        {
            if (CheckEditMode())
            {
                e.Cancel = true;
                return;
            }
            SelectSection(e.SectionName, 0);
        }
    }
}
