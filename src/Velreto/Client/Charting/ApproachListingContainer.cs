/*
 * A WinForms listing container for approach lists that adds a discipline list to the settings
 * handled by ListingContainer. GetSettings casts the base result to ApproachListingSettings, which
 * GetEmptySettings supplies, then attaches the disciplines; SetSettings applies the base settings
 * and then replaces the list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Charting.Admin;

namespace Velreto.Client.Charting
{
    public class ApproachListingContainer : ListingContainer
    {
        private List<ApproachDiscipline> _disciplines;

        private IContainer components = null;

        public List<ApproachDiscipline> Disciplines
        {
            get
            {
                // A null list, including one set by SetSettings, is rebuilt as a single default
                // entry, discipline 0 named "All".
                if (_disciplines == null)
                {
                    _disciplines = new List<ApproachDiscipline>();
                    _disciplines.Add(new ApproachDiscipline(0, "All"));
                }
                return _disciplines;
            }
            set
            {
                _disciplines = value;
            }
        }

        public override ListingTypes ListType
        {
            get { return ListingTypes.ApproachList; }
        }

        public ApproachListingContainer()
        {
            InitializeComponent();
        }

        internal ApproachListingSettings GetSettings()
        {
            ApproachListingSettings settings = (ApproachListingSettings)base.GetSettings();
            // Reading the property rather than the field means a null list is saved as the default
            // list; the same list reference is shared, not copied.
            settings.Disciplines = this.Disciplines;
            return settings;
        }

        internal void SetSettings(ApproachListingSettings settings)
        {
            base.SetSettings(settings);
            // Writes the field directly, so a null here becomes the default list on the next read.
            _disciplines = settings.Disciplines;
        }

        protected override ListContainerSettings GetEmptySettings()
        {
            return new ApproachListingSettings();
        }

        protected override void Dispose(bool disposing)
        {
            // components is only non-null if designer code creates it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ApproachListingContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "ApproachListingContainer";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
