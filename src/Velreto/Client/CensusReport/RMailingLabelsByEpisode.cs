/*
 * Produces mailing labels by episode as a string array. GetReport pulls twelve integer options out
 * of the XML parameter string and sends them, together with the raw XML, to the server's
 * GetMailingLabelsByEpisode. It returns "NOROWS" when the first result table is empty. Otherwise
 * SetMailingLabelsByEpisode turns the data, with the facility ID and name, into the returned
 * strings.
 */
using System;
using System.Xml;
using System.Data;

namespace Velreto.Client.CensusReport
{
    public class RMailingLabelsByEpisode
    {
        public RMailingLabelsByEpisode()
        {
        }

        public string[] GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument xmlParams = new XmlDocument();
            xmlParams.LoadXml(Params);

            Velreto.ServerProxy.CensusReport objCensusReport = new Velreto.Server.CensusReport();

            // The six "Print Label For" values are attributes of one Parameter element; each must
            // be present and numeric, or the .Value access or int.Parse throws.
            int ResidentAddress = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@residentaddressvalue").Value.ToString());
            int ResidentAddressType = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@residentaddresstypevalue").Value.ToString());
            int FirstRankedContact = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@firstrankedcontactvalue").Value.ToString());
            int ContactAddress = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@contactaddressvalue").Value.ToString());
            int ContactAddressType = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@contactaddresstypevalue").Value.ToString());
            int ContactType = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@contacttypevalue").Value.ToString());
            int stickerLabelType = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Label Type']/@value").Value.ToString());
            int FacilityID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int SortOrder = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // These three flags sit in named Choice children of their Parameter elements rather
            // than in attributes.
            int PrintResNumber = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Resident']/Choice[@name='Print Resident Number on Label']/@value").Value.ToString());
            int PrintResName = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Resident']/Choice[@name='Print Resident Name on Label']/@value").Value.ToString());
            int PrintLocation = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Location']/Choice[@name='Print Location on Label']/@value").Value.ToString());

            DataSet dsProgressReport = new DataSet();
            // The server gets both the unparsed Params XML and the values parsed from it, in a
            // different order from the declarations above: contact address, type and contact type
            // come before first-ranked contact, and SortOrder is last before the key.
            dsProgressReport = objCensusReport.GetMailingLabelsByEpisode(Params, ResidentAddress, ResidentAddressType, ContactAddress, ContactAddressType, ContactType, FirstRankedContact, stickerLabelType, FacilityID, PrintResNumber, PrintResName, PrintLocation, SortOrder, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Tables[0] must exist in the result; the one-element "NOROWS" array tells the caller
            // there is nothing to print.
            if (dsProgressReport.Tables[0].Rows.Count == 0)
            {
                return new string[] { "NOROWS" };
            }
            return objCensusReport.SetMailingLabelsByEpisode(dsProgressReport, Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString()), xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString(),((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

        }

    }
}
