/*
 * A list container for diagnoses that adds a status filter, which starts at All, to the base list
 * settings. GetAdditionalAttributes writes the status as an attribute of the list definition and
 * LoadAdditionalSettings reads it back, so saved lists keep their status. GetSettings and
 * SetSettings copy the status between this control and a settings object.
 */
using System;
using System.Collections.Generic;
using Velreto.Client.Charting;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using Velreto.Client.Charting.Admin;

namespace Velreto.Client.Charting {
    public class DiagnosisListingContainer : ListingContainer {
        private System.ComponentModel.IContainer components;
        private DiagnosisStatus _status = DiagnosisStatus.All;
        public DiagnosisStatus Status {
            get { return _status; }
            set { _status = value; }
        }
        public override ListingTypes ListType {
            get { return ListingTypes.DiagnosisList; }
        }

        public DiagnosisListingContainer() {
            InitializeComponent();
        }

        internal DiagnosisListingSettings GetSettings() {
            // The cast throws unless the base returns a DiagnosisListingSettings, as
            // GetEmptySettings supplies.
            DiagnosisListingSettings settings = (DiagnosisListingSettings)base.GetSettings();
            settings.Status = Status;
            return settings;
        }

        internal void SetSettings(DiagnosisListingSettings settings) {
            base.SetSettings(settings);
            _status = settings.Status;
        }

        /// <summary>
        /// Reads the status from the settings object rather than from the Status property. All
        /// becomes status="All" followed by a space, which keeps it apart from any attribute
        /// written next.
        /// </summary>
        protected override string GetAdditionalAttributes() {
            return String.Format("status=\"{0}\" ", ((DiagnosisListingSettings)settings).Status.ToString());
        }

        protected override ListContainerSettings GetEmptySettings() {
            return new DiagnosisListingSettings();
        }

        protected override void LoadAdditionalSettings(ListContainerSettings settings, XmlDocument doc) {
            if (settings is DiagnosisListingSettings) {
                try {
                    // Reads the same attribute written by GetAdditionalAttributes. A missing
                    // attribute or an unknown name is caught and ignored, which leaves the
                    // existing status unchanged.
                    string value = doc.SelectSingleNode("//List/@status").Value;
                    ((DiagnosisListingSettings)settings).Status = (DiagnosisStatus)Enum.Parse(typeof(DiagnosisStatus), value);
                }
                catch { }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
