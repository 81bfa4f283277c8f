/*
 * Supplies list settings that restrict allergy rows by type: the chosen type is written out as an
 * allergytype attribute and turned into a filter expression on the TypeText column.
 */
using System;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Velreto.Client.Charting.Admin
{
	class AllergyListingSettings : ListContainerSettings
	{
		private AllergyTypes _allergyType;
		[Category("Advanced Settings")]
		[XmlAttribute("allergytype")]
		public AllergyTypes AllergyType
		{
			get { return _allergyType; }
			set { _allergyType = value; }
		}

		protected override string GetInheritedProperties()
		{
			return String.Format(" allergytype=\"{0}\"", _allergyType);
		}

		internal override string GetFilter(DataSet data)
		{
            // All means no restriction, so an empty filter string is returned instead of a
            // comparison.
            if (AllergyType == AllergyTypes.All)
            {
                return "";
            }

            return String.Format("[TypeText]='{0}'", AllergyType.ToString());
		}
	}
}
