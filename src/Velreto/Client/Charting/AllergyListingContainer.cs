/*
 * A list container for allergies that adds an allergy type to the base list settings and keeps it
 * in step with them. GetSettings copies the current type into the settings object it returns, and
 * SetSettings applies the base settings before taking the type. LoadAdditionalSettings reads the
 * type back from an XML list definition.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Velreto.Client.Charting;
using Velreto.Client.Charting.Admin;

namespace Velreto.Client.Charting {
    public class AllergyListingContainer : ListingContainer {
        private AllergyTypes _allergyType;
        private IContainer components;
        public AllergyTypes AllergyType {
            get { return _allergyType; }
            set { _allergyType = value; }
        }
        public override ListingTypes ListType {
            get { return ListingTypes.AllergyList; }
        }
        /// <summary>
        /// Builds the control with no owning container, so the caller must dispose it.
        /// </summary>
        public AllergyListingContainer() {
            InitializeComponent();
        }

        /// <summary>
        /// Adds itself to the container before layout so that disposing the container also disposes
        /// this control.
        /// </summary>
        public AllergyListingContainer(IContainer container) {
            container.Add(this);
            InitializeComponent();
        }

        internal AllergyListingSettings GetSettings() {
            // The cast throws InvalidCastException unless the base settings object is an
            // AllergyListingSettings.
            AllergyListingSettings settings = (AllergyListingSettings)base.GetSettings();
            settings.AllergyType = AllergyType;
            return settings;
        }

        internal void SetSettings(AllergyListingSettings settings) {
            base.SetSettings(settings);
            _allergyType = settings.AllergyType;
        }

        protected override ListContainerSettings GetEmptySettings() {
            return new AllergyListingSettings();
        }

        protected override void LoadAdditionalSettings(ListContainerSettings settings, XmlDocument doc) {
            if (settings is AllergyListingSettings) {
                try {
                    // A missing allergytype attribute makes SelectSingleNode return null, so
                    // .Value throws. That error, like an Enum.Parse failure on an unknown name, is
                    // swallowed and leaves the type unchanged.
                    string value = doc.SelectSingleNode("//List/@allergytype").Value;
                    ((AllergyListingSettings)settings).AllergyType = (AllergyTypes)Enum.Parse(typeof(AllergyTypes), value);
                }
                catch { }
            }
        }

        protected override void Dispose(bool disposing) {
            // The component container is disposed only when managed disposal is requested and it
            // exists.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.DoubleBuffered = true;
            this.Name = "AllergyListingContainer";
            this.ResumeLayout(false);
        }
    }
}
