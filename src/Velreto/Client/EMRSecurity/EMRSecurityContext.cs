/*
 * Answers permission questions for the EMR client by turning security data fetched from the server
 * into in-memory tables and an XML tree, then querying them. LoadFunctionality fills the lookup
 * tables and builds one SecurityAccess element per functionality, section and SectionSub, each
 * holding merged Option values. It runs on the first check made while the app is online, and again
 * after FlushSecurityInfo. The string checks resolve names to IDs through the tables and pass them
 * to the numeric check, which applies per-resident restrictions before it reads the XML. Field
 * checks reuse the section check to get a document type's default level, and cache a merged field
 * list for each document type, keeping the last one used in LastDocument.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;


namespace Velreto.Client.EMRSecurity
{
	public class EMRSecurityContext
	{
		/// <summary>
		/// Set only at the end of a LoadFunctionality that completes, so an exception during
		/// loading leaves it false and the next check tries the load again; FlushSecurityInfo
		/// clears it.
		/// </summary>
		private bool Loaded = false;
		private DataTable dtSection = new DataTable();
		private DataTable dtFunctionality = new DataTable();
		private DataTable dtOptions = new DataTable();
		/// <summary>
		/// Rows restricting the user to listed units or clients; the first row's RestrictType
		/// decides for the whole table whether RestrictID values are compared with unit IDs (type
		/// 2) or client IDs (any other type).
		/// </summary>
		private DataTable dtResident = new DataTable();
		/// <summary>
		/// Root Functional element with one SecurityAccess child per distinct functionality,
		/// section and SectionSub, each carrying a SecurityLevel attribute and Option children with
		/// Value and Default attributes.
		/// </summary>
		private XmlDocument xdFunctional = new XmlDocument();
		


		
		/// <summary>
		/// Returns an empty string when the user is not logged in or no restriction rows exist.
		/// When the app is not online nothing is loaded here, so whatever the table already holds
		/// is used, which is empty before any load.
		/// </summary>
		public string GetResidentFilter()
		{
			string strFilter = "";
			if(!((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).LoggedIn)
			{
				return "";
			}

			if( ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
			{
				if(!Loaded)
				{
					LoadFunctionality();
				}
			}

			if(dtResident.Rows.Count > 0)
			{

				int nType = (int)dtResident.Rows[0]["RestrictType"];
				if (nType == 2)
				{
					// With RestrictType 2 and RestrictIDs 5 and 7 the result is UnitID IN (5,7);
					// any other type gives ClientID IN (...) instead.
					strFilter = "UnitID IN (";
				}
				else
				{
					strFilter = "ClientID IN (";
				}
				// Despite its name this becomes true once the first value is written, so a comma
				// goes before every value except the first.
				bool first = false;
				foreach(DataRow dr in dtResident.Rows)
				{
					if(first)
					{
						strFilter += ",";
					}

					strFilter += dr["RestrictID"].ToString();
					first = true;
				}
				strFilter += ")";

			}
			return strFilter;
		}


		public int CheckOption(string Functionality, string Section, string Option)
		{
			// Both sub-qualifiers are empty, so only the SecurityAccess element and Option entries
			// whose sub attributes are empty can match.
			return CheckFunctionalSecurity(Functionality, Section, "" , Option , "");
		}

		public int CheckSection(string Functionality, string Section)
		{
			// Without an option ID the numeric overload reads the section's SecurityLevel, and its
			// not-found default is 3 rather than 0.
			return CheckFunctionalSecurity(Functionality, Section, "" , "" , "");
		}

		/// <summary>
		/// Resolves descriptions to IDs in order: functionality, then the section within it, then
		/// the option within that section; any name not found becomes ID 0. Functionality 0 never
		/// matches an element, because LoadFunctionality writes only IDs above 0. An unknown option
		/// name leaves nOpt at 0, which the numeric overload treats as a section check, so the
		/// section's level comes back. Offline every check returns 1.
		/// </summary>
		public int CheckFunctionalSecurity(string Functionality, string Section, string SectionSub, string Option, string OptionSub)
		{
			if(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
			{
				if(!Loaded)
				{
					LoadFunctionality();
				}

				int nFunc = 0;
				int nSect = 0;
				int nOpt = 0;

				DataRow[] drFunc = dtFunctionality.Select("Description='" + EscapeFilterValue(Functionality) + "'");
				if(drFunc.GetLength(0) > 0)
				{
					nFunc = (int)drFunc[0]["xEMRSecurityFunctionalityID"];
				}
			
				DataRow[] drSect = dtSection.Select("xEMRSecurityFunctionalityID=" + nFunc.ToString() + "and Description='" + EscapeFilterValue(Section) + "'");
				if(drSect.GetLength(0) > 0)
				{
					nSect = (int)drSect[0]["xEMRSecuritySectionID"];
				}

				DataRow[] drOpt = dtOptions.Select("xEMRSecuritySectionID=" + nSect.ToString() + " and Description='" + EscapeFilterValue(Option) + "'");
				if(drOpt.GetLength(0) > 0)
				{
					nOpt = (int)drOpt[0]["xEMRSecurityOptionID"];
				}

			
				return CheckFunctionalSecurity(nFunc, nSect, SectionSub ,nOpt, OptionSub);
			}
			return 1;
		}

		/// <summary>
		/// Doubles single quotes so a value such as O'Brien stays inside the quoted DataTable
		/// filter literal as O''Brien; null is returned unchanged.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? value : value.Replace("'", "''");
		}

		
		/// <summary>
		/// For sections it returns the SecurityLevel stored in the XML (3 when absent), for options
		/// the stored Value (0 when absent), and 1 whenever the app is not online.
		/// </summary>
		public int CheckFunctionalSecurity( int xEMRSecurityFunctionalityID, int xEMRSecuritySectionID, string SectionSub, int xEMRSecurityOptionID, string OptionSub )
		{
			// These defaults are also what is returned when a resident restriction excludes the
			// current client: 3 for a section check, 0 for an option check.
			int nRet = 3;
			int nResident = 0;

			if(xEMRSecurityOptionID > 0)
			{
				nRet = 0;
			}

			if(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
			{
				if(!Loaded)
				{
					LoadFunctionality();
				}


				// Restrictions apply only when some are loaded and a client is selected (ID above
				// 0). The first matching row decides: read-only rows give 1 and the others give 4,
				// while no match returns the default at once.
				if(dtResident.Rows.Count > 0  && ((ClientContext)Cache.GetCacheObject("ClientContext")).ID > 0)
				{
					int HasClient = 0;
					int nType = (int)dtResident.Rows[0]["RestrictType"];
					if (nType == 2)
					{
						foreach(DataRow dr in dtResident.Rows) 
						{
							if((int)dr["RestrictID"] == ((ClientContext)Cache.GetCacheObject("ClientContext")).UnitID)
							{
								HasClient = 1;
								if((int)dr["ReadOnly"] == 1)
								{
									nResident = 1;
								}
								else
								{
									nResident = 4;
								}
								break;
							}
						}
					}
					else
					{
						foreach(DataRow dr in dtResident.Rows) 
						{
							if((int)dr["RestrictID"] == ((ClientContext)Cache.GetCacheObject("ClientContext")).ID)
							{
								HasClient = 1;
								if((int)dr["ReadOnly"] == 1)
								{
									nResident = 1;
								}
								else
								{
									nResident = 4;
								}
								break;
							}
						}
					}

					if(nResident == 0)
					{
						return nRet;
					}
				}


				// Finds the element LoadFunctionality built for this exact functionality, section
				// and SectionSub; a missing element gives the same defaults as above.
				XmlNode xnSec = xdFunctional.SelectSingleNode("Functional/SecurityAccess[@xEMRSecurityFunctionalityID='" + xEMRSecurityFunctionalityID.ToString() + "' and @xEMRSecuritySectionID='" + xEMRSecuritySectionID.ToString() + "' and @SectionSub='" + SectionSub + "']");
				if(xnSec == null)
				{
					if(xEMRSecurityOptionID > 0)
					{
						nRet = 0;
					}
					else
					{
						nRet = 3;
					}
				}
				else
				{
					if(xEMRSecurityOptionID > 0)
					{
						nRet = 0;
						try
						{
							// A missing Option node makes .Value throw, and the catch turns that
							// into a second lookup with an empty OptionSub, the sub the default
							// options carry; if that also fails the value stays 0.
							nRet = Convert.ToInt32(xnSec.SelectSingleNode("Option[@xEMRSecurityOptionID='" + xEMRSecurityOptionID.ToString() + "' and @OptionSub='" + OptionSub + "']/@Value").Value.ToString());
						}
						catch
						{
							//not default option
							try
							{
								nRet = Convert.ToInt32(xnSec.SelectSingleNode("Option[@xEMRSecurityOptionID='" + xEMRSecurityOptionID.ToString() + "' and @OptionSub='']/@Value").Value);
							}
							catch
							{
								//bad option id
							}
						}
					}
					else
					{
						try
						{
							// A failure here keeps the earlier default of 3.
							nRet = Convert.ToInt32(xnSec.SelectSingleNode("@SecurityLevel").Value.ToString());
						}
						catch
						{
						}
					}
				}


				if(nResident == 1) //only read only if from restrictions
				{
					// Under a read-only restriction an option worth 1 is replaced by that option
					// row's DefaultReadonly column, and a section level of 2 becomes 1; a
					// restriction marked 4 leaves the result unchanged.
					if(xEMRSecurityOptionID > 0)
					{
						if(nRet == 1)
						{
							DataRow[] drOptions = dtOptions.Select("xEMRSecurityOptionID=" + xEMRSecurityOptionID.ToString());
							if(drOptions.GetLength(0) > 0)
							{
								nRet = (int)drOptions[0]["DefaultReadonly"];
							}
						}
					}
					else
					{
						if(nRet == 2)
						{
							nRet = 1;
						}
					}
				}
				return nRet;

			}
			return 1;
		}

		/// <summary>
		/// Fetches security data for the cached user and org unit, copies four lookup tables, then
		/// rebuilds xdFunctional from the EMRSecurityAccess rows. Rows are walked in key order and
		/// grouped by functionality, section and SectionSub; each group is written out when the key
		/// changes, and once more after the loop for the last group.
		/// </summary>
		private void LoadFunctionality()
		{
			Velreto.Server.EMR oEMR = new Velreto.Server.EMR();
			
			DataSet ds = oEMR.SecurityFunctionalitySelect(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			dtSection = ds.Tables["xEMRSecuritySection"].Copy();
			dtFunctionality = ds.Tables["xEMRSecurityFunctionality"].Copy();
			dtOptions = ds.Tables["xEMRSecurityOption"].Copy();
			dtResident = ds.Tables["EMRSecurityResident"].Copy();

			
			xdFunctional = new XmlDocument();
			xdFunctional.LoadXml("<Functional></Functional>");

			// Sorting SecurityLevel in descending order puts the numerically highest level first
			// in each group, so the group's first row sets the group's level.
			DataView dv = new DataView(ds.Tables["EMRSecurityAccess"],"","xEMRSecurityFunctionalityID, xEMRSecuritySectionID, SectionSub, SecurityLevel DESC",DataViewRowState.CurrentRows);

			// The -1 sentinel makes the first row always start a new group, and together with the
			// > 0 test it stops a write before any group exists.
			int xEMRSecurityFunctionalityID = -1;
			int xEMRSecuritySectionID = -1;
			string SectionSub = "";
			int SecurityLevel = 0;

			// Holds the Options XML strings from the current group's rows; it is cleared at each
			// group change.
			DataTable dtOptionString = new DataTable("OptionTab");
			dtOptionString.Columns.Add(new DataColumn("Options", typeof(string)));

			foreach(DataRowView drv in dv)
			{
				if( xEMRSecurityFunctionalityID == (int)drv["xEMRSecurityFunctionalityID"] &&
					xEMRSecuritySectionID == (int)drv["xEMRSecuritySectionID"] &&
					SectionSub == drv["SectionSub"].ToString() )
				{
					// Rows below the group's top level are skipped, so only Options from rows tied
					// at that level are merged. Example: levels 3, 3, 1 in one group keep the
					// options of the two level-3 rows.
					if((int)drv["SecurityLevel"] < SecurityLevel)
					{
						continue;
					}

					if(drv["Options"].ToString().Length > 0)
					{
						dtOptionString.Rows.Add(new object[]{drv["Options"].ToString()});
					}
				}
				else
				{
					//write existing
					if(xEMRSecurityFunctionalityID > 0)
					{

						// A level of 0 is stored as 3, the same value a section check returns when
						// no element is found.
						if(SecurityLevel == 0)
						{
							SecurityLevel = 3;
						}
						XmlElement xeAccess = xdFunctional.CreateElement("SecurityAccess");

						XmlAttribute xaAccess_FunID = xdFunctional.CreateAttribute("xEMRSecurityFunctionalityID");
						xaAccess_FunID.Value = xEMRSecurityFunctionalityID.ToString();
						xeAccess.Attributes.Append(xaAccess_FunID);

						XmlAttribute xaAccess_SecID = xdFunctional.CreateAttribute("xEMRSecuritySectionID");
						xaAccess_SecID.Value = xEMRSecuritySectionID.ToString();
						xeAccess.Attributes.Append(xaAccess_SecID);

						XmlAttribute xaAccess_Sub = xdFunctional.CreateAttribute("SectionSub");
						xaAccess_Sub.Value = SectionSub;
						xeAccess.Attributes.Append(xaAccess_Sub);

						XmlAttribute xaAccess_Sec = xdFunctional.CreateAttribute("SecurityLevel");
						xaAccess_Sec.Value = SecurityLevel.ToString();
						xeAccess.Attributes.Append(xaAccess_Sec);

						// Like the final group below, this pass adds default options only of
						// xEMRSecurityOptionType 0.
						DataView dvOptions = new DataView(dtOptions,"xEMRSecuritySectionID=" + xEMRSecuritySectionID.ToString(),"",DataViewRowState.CurrentRows);
						foreach(DataRowView drvO in dvOptions)
						{
							if((int)drvO["xEMRSecurityOptionType"] != 0)
							{
								continue;
							}

							XmlElement xeOption = xdFunctional.CreateElement("Option");

							XmlAttribute xaOption_ID = xdFunctional.CreateAttribute("xEMRSecurityOptionID");
							xaOption_ID.Value = drvO["xEMRSecurityOptionID"].ToString();
							xeOption.Attributes.Append(xaOption_ID);

							XmlAttribute xaOption_Sub = xdFunctional.CreateAttribute("OptionSub");
							// The OptionSub attribute is left empty, which is what the fallback
							// lookup with OptionSub='' in the numeric check matches.
							xeOption.Attributes.Append(xaOption_Sub);

							// The default value comes from the option row: level 2 picks
							// DefaultReadWrite, 1 picks DefaultReadonly, and any other level, 3
							// included, picks DefaultNoAccess.
							int intValue = 0;
							if( SecurityLevel == 2)
							{
								intValue = (int)drvO["DefaultReadWrite"];
							}
							else if( SecurityLevel == 1)
							{
								intValue = (int)drvO["DefaultReadonly"];
							}
							else
							{
								intValue = (int)drvO["DefaultNoAccess"];
							}

							XmlAttribute xaOption_Value = xdFunctional.CreateAttribute("Value");
							xaOption_Value.Value = intValue.ToString();
							xeOption.Attributes.Append(xaOption_Value);

							XmlAttribute xaOption_Default = xdFunctional.CreateAttribute("Default");
							xaOption_Default.Value = "1";
							xeOption.Attributes.Append(xaOption_Default);

							xeAccess.AppendChild(xeOption);
						}

						// Merges explicit option values from the group's Options strings on top of
						// the defaults; a malformed string makes LoadXml throw out of this method,
						// leaving Loaded false.
						foreach(DataRow drOpts in dtOptionString.Rows)
						{
							XmlDocument xdOpts = new XmlDocument();
							xdOpts.LoadXml(drOpts["Options"].ToString());

							foreach(XmlNode xn in xdOpts.SelectNodes("Options/Option"))
							{
								string OptionID = "";
								string OptionSub = "";
								string OptionValue = "0";
								// A missing attribute makes .Value throw; the empty catches keep
								// the initial values, so the ID and sub stay empty and the value
								// stays 0.
								try
								{
									OptionID = xn.SelectSingleNode("@xEMRSecurityOptionID").Value.ToString();
								}
								catch{}

								try
								{
									OptionSub = xn.SelectSingleNode("@OptionSub").Value.ToString();
								}
								catch{}

								try
								{
									OptionValue = xn.SelectSingleNode("@Value").Value.ToString();
								}
								catch{}

								XmlNode xnDefault = xeAccess.SelectSingleNode("Option[@xEMRSecurityOptionID='" + OptionID + "' and @OptionSub='" + OptionSub + "']");

								if(xnDefault == null)
								{

									XmlElement xeOption = xdFunctional.CreateElement("Option");

									XmlAttribute xaOption_ID = xdFunctional.CreateAttribute("xEMRSecurityOptionID");
									xaOption_ID.Value = OptionID;
									xeOption.Attributes.Append(xaOption_ID);

									XmlAttribute xaOption_Sub = xdFunctional.CreateAttribute("OptionSub");
									xaOption_Sub.Value = OptionSub;
									xeOption.Attributes.Append(xaOption_Sub);

									XmlAttribute xaOption_Value = xdFunctional.CreateAttribute("Value");
									xaOption_Value.Value = OptionValue;
									xeOption.Attributes.Append(xaOption_Value);

									XmlAttribute xaOption_Default = xdFunctional.CreateAttribute("Default");
									xaOption_Default.Value = "0";
									xeOption.Attributes.Append(xaOption_Default);

									xeAccess.AppendChild(xeOption);
								}
								else
								{
									string CurrentValue = xnDefault.SelectSingleNode("@Value").Value.ToString();
									string CurrentDefault = xnDefault.SelectSingleNode("@Default").Value.ToString();

									// An explicit value always replaces a default, and among
									// explicit values the largest wins. Example: default Value 0
									// with Default 1, then explicit 2 gives Value 2 with Default
									// 0, and a later explicit 1 leaves it at 2.
									if( CurrentDefault == "1" || Convert.ToInt32(CurrentValue) < Convert.ToInt32(OptionValue) )
									{
										xnDefault.SelectSingleNode("@Default").Value = "0";
										xnDefault.SelectSingleNode("@Value").Value = OptionValue;
									}
								}
							}
						}

						xdFunctional.ChildNodes[0].AppendChild(xeAccess);
					}



					//reset variables
					dtOptionString.Clear();

					// Starts the new group from the current row, whose level is the group's
					// highest because of the sort.
					xEMRSecurityFunctionalityID = (int)drv["xEMRSecurityFunctionalityID"];
					xEMRSecuritySectionID = (int)drv["xEMRSecuritySectionID"];
					SectionSub = drv["SectionSub"].ToString();
					SecurityLevel = (int)drv["SecurityLevel"];


					if(drv["Options"].ToString().Length > 0)
					{
						dtOptionString.Rows.Add(new object[]{drv["Options"].ToString()});
					}
				}
			}

			//add last
			if(xEMRSecurityFunctionalityID > 0)
			{
				// Writes the final group, which never reached a key change in the loop, using the
				// same steps as inside the loop; an empty access table leaves the ID at -1 and
				// nothing is written.
				if(SecurityLevel == 0)
				{
					SecurityLevel = 3;
				}
				XmlElement xeAccess = xdFunctional.CreateElement("SecurityAccess");

				XmlAttribute xaAccess_FunID = xdFunctional.CreateAttribute("xEMRSecurityFunctionalityID");
				xaAccess_FunID.Value = xEMRSecurityFunctionalityID.ToString();
				xeAccess.Attributes.Append(xaAccess_FunID);

				XmlAttribute xaAccess_SecID = xdFunctional.CreateAttribute("xEMRSecuritySectionID");
				xaAccess_SecID.Value = xEMRSecuritySectionID.ToString();
				xeAccess.Attributes.Append(xaAccess_SecID);

				XmlAttribute xaAccess_Sub = xdFunctional.CreateAttribute("SectionSub");
				xaAccess_Sub.Value = SectionSub;
				xeAccess.Attributes.Append(xaAccess_Sub);

				XmlAttribute xaAccess_Sec = xdFunctional.CreateAttribute("SecurityLevel");
				xaAccess_Sec.Value = SecurityLevel.ToString();
				xeAccess.Attributes.Append(xaAccess_Sec);

				DataView dvOptions = new DataView(dtOptions,"xEMRSecuritySectionID=" + xEMRSecuritySectionID.ToString(),"",DataViewRowState.CurrentRows);
				foreach(DataRowView drvO in dvOptions)
				{

					if((int)drvO["xEMRSecurityOptionType"] == 0)
					{
						XmlElement xeOption = xdFunctional.CreateElement("Option");

						XmlAttribute xaOption_ID = xdFunctional.CreateAttribute("xEMRSecurityOptionID");
						xaOption_ID.Value = drvO["xEMRSecurityOptionID"].ToString();
						xeOption.Attributes.Append(xaOption_ID);

						XmlAttribute xaOption_Sub = xdFunctional.CreateAttribute("OptionSub");
						xeOption.Attributes.Append(xaOption_Sub);

						int intValue = 0;
						if( SecurityLevel == 2)
						{
							intValue = (int)drvO["DefaultReadWrite"];
						}
						else if( SecurityLevel == 1)
						{
							intValue = (int)drvO["DefaultReadonly"];
						}
						else
						{
							intValue = (int)drvO["DefaultNoAccess"];
						}

						XmlAttribute xaOption_Value = xdFunctional.CreateAttribute("Value");
						xaOption_Value.Value = intValue.ToString();
						xeOption.Attributes.Append(xaOption_Value);

						XmlAttribute xaOption_Default = xdFunctional.CreateAttribute("Default");
						xaOption_Default.Value = "1";
						xeOption.Attributes.Append(xaOption_Default);

						xeAccess.AppendChild(xeOption);
					}
				}

				foreach(DataRow drOpts in dtOptionString.Rows)
				{
					XmlDocument xdOpts = new XmlDocument();
					xdOpts.LoadXml(drOpts["Options"].ToString());

					foreach(XmlNode xn in xdOpts.SelectNodes("Options/Option"))
					{
						string OptionID = "";
						string OptionSub = "";
						string OptionValue = "0";
						try
						{
							OptionID = xn.SelectSingleNode("@xEMRSecurityOptionID").Value.ToString();
						}
						catch{}

						try
						{
							OptionSub = xn.SelectSingleNode("@OptionSub").Value.ToString();
						}
						catch{}

						try
						{
							OptionValue = xn.SelectSingleNode("@Value").Value.ToString();
						}
						catch{}

						XmlNode xnDefault = xeAccess.SelectSingleNode("Option[@xEMRSecurityOptionID='" + OptionID + "' and @OptionSub='" + OptionSub + "']");

						if(xnDefault == null)
						{

							XmlElement xeOption = xdFunctional.CreateElement("Option");

							XmlAttribute xaOption_ID = xdFunctional.CreateAttribute("xEMRSecurityOptionID");
							xaOption_ID.Value = OptionID;
							xeOption.Attributes.Append(xaOption_ID);

							XmlAttribute xaOption_Sub = xdFunctional.CreateAttribute("OptionSub");
							xaOption_Sub.Value = OptionSub;
							xeOption.Attributes.Append(xaOption_Sub);

							XmlAttribute xaOption_Value = xdFunctional.CreateAttribute("Value");
							xaOption_Value.Value = OptionValue;
							xeOption.Attributes.Append(xaOption_Value);

							XmlAttribute xaOption_Default = xdFunctional.CreateAttribute("Default");
							xaOption_Default.Value = "0";
							xeOption.Attributes.Append(xaOption_Default);

							xeAccess.AppendChild(xeOption);
						}
						else
						{

							string CurrentValue = xnDefault.SelectSingleNode("@Value").Value.ToString();
							string CurrentDefault = xnDefault.SelectSingleNode("@Default").Value.ToString();

							// Same rule as in the loop: explicit values replace defaults, and
							// otherwise the larger value is kept.
							if( CurrentDefault == "1" || Convert.ToInt32(CurrentValue) < Convert.ToInt32(OptionValue) )
							{
								xnDefault.SelectSingleNode("@Default").Value = "0";
								xnDefault.SelectSingleNode("@Value").Value = OptionValue;
							}
						}
					}
				}

				xdFunctional.ChildNodes[0].AppendChild(xeAccess);

			}

			Loaded = true;
		}


		/// <summary>
		/// Cache of the most recently checked document type: its ID, the level the section check
		/// gave it, and its merged field list. htDoc keeps each document type's field list, keyed
		/// by the ID as a string, until FlushSecurityInfo.
		/// </summary>
		private int LastDocumentTypeID = -1;
		private int LastDefaultLevel = -1;
		private XmlDocument LastDocument = new XmlDocument();
		private Hashtable htDoc = new Hashtable();

		/// <summary>
		/// Returns the field's SecurityLevel limited by the document type's level; a field that is
		/// not listed gets the document type's level.
		/// </summary>
		public int CheckFieldSecurity(int xEMRDocumentTypeID, string FieldName)
		{
			int nRet = 0;

			SetLastDocument(xEMRDocumentTypeID);

			XmlNode xnField = LastDocument.SelectSingleNode("Fields/Field[@Name='" + FieldName + "']");
			if(xnField == null)
			{
				nRet = LastDefaultLevel;
			}
			else
			{
				int nAccess = Convert.ToInt32(xnField.SelectSingleNode("@SecurityLevel").Value.ToString());
				// Taking levels in the order 2, 1, 3, a field may only stay at or move past the
				// document type's level. Example: field 2 with type 1 gives 1, field 1 with type 3
				// gives 3, and field 3 with type 2 gives 3.
				if((nAccess == 2 && (LastDefaultLevel != 2)) || (nAccess == 1 && (LastDefaultLevel == 3)))
				{
					nRet = LastDefaultLevel;
				}
				else
				{
					nRet = nAccess;
				}

			}

			return nRet;
		}

		/// <summary>
		/// Loads functionality if needed. Only when the document type changes does it recompute the
		/// default level and switch LastDocument to the cached or freshly loaded field list.
		/// </summary>
		private void SetLastDocument(int xEMRDocumentTypeID)
		{
			if(!Loaded)
			{
				LoadFunctionality();
			}

			if(LastDocumentTypeID != xEMRDocumentTypeID)
			{
				// The document type ID is passed as SectionSub, so each type is matched against
				// its own SecurityAccess element under the Document Types functionality's Document
				// Type section.
				LastDefaultLevel = CheckFunctionalSecurity("Document Types", "Document Type", xEMRDocumentTypeID.ToString(),"","");
				LastDocumentTypeID = xEMRDocumentTypeID;


				if(htDoc.ContainsKey(xEMRDocumentTypeID.ToString()))
				{
					LastDocument = (XmlDocument)htDoc[xEMRDocumentTypeID.ToString()];
				}
				else
				{
					LoadDocumentType(xEMRDocumentTypeID); 
				}

			}
		}

		/// <summary>
		/// Returns a ShowSummary flag for the field; an unlisted field gets 1 when the document
		/// type's level is below 3 and 0 otherwise.
		/// </summary>
		public int CheckFieldSummarySecurity(int xEMRDocumentTypeID, string fieldName)
		{
			int nRet = 0;

			SetLastDocument(xEMRDocumentTypeID);

			XmlNode xnField = LastDocument.SelectSingleNode("Fields/Field[@Name='" + fieldName + "']");
			if(xnField == null)
			{
				nRet = (LastDefaultLevel < 3 ? 1 : 0);
			}
			else
			{
				try
				{
					// LoadDocumentType always writes ShowSummary, so the fallbacks below run only
					// when that value is missing or is not a number. They first derive 1 for a
					// level below 3 and 0 otherwise, and only as a last resort return the type's
					// level.
					nRet = Convert.ToInt32(xnField.SelectSingleNode("@ShowSummary").Value);
				}
				catch
				{
					//backward compatibility
					try
					{
						int nAccess = Convert.ToInt32(xnField.SelectSingleNode("@SecurityLevel").Value);
						if(nAccess >= 3)
						{
							nRet = 0;
						}
						else
						{
							nRet = 1;
						}
					}
					catch
					{
						//errors must show, do not hide if security messed up
						nRet = LastDefaultLevel;
					}
				}

			}

			return nRet;
		}


		/// <summary>
		/// Fetches the document type's field security rows and merges each row's Fields XML into
		/// one Fields document keyed by field name, then caches it in htDoc and makes it
		/// LastDocument.
		/// </summary>
		private void LoadDocumentType(int xEMRDocumentTypeID)
		{
			Velreto.Server.EMR oEMR = new Velreto.Server.EMR();
			
			DataSet ds = oEMR.SecurityDocumentSelect(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, xEMRDocumentTypeID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			XmlDocument xd = new XmlDocument();
			xd.LoadXml("<Fields></Fields>"); 

			foreach(DataRow dr in ds.Tables["EMRSecurityDocument"].Rows)
			{
				if(dr["FieldSecurity"].ToString().Length > 0)
				{
					XmlDocument xdNewDoc = new XmlDocument();
					xdNewDoc.LoadXml(dr["FieldSecurity"].ToString());

					foreach(XmlNode xn in xdNewDoc.SelectNodes("Fields/Field"))
					{
						string FieldName = xn.SelectSingleNode("@Name").Value.ToString();
						string SecurityLevel = xn.SelectSingleNode("@SecurityLevel").Value.ToString();
						// Without a ShowSummary attribute the flag is derived from the level: 0
						// when SecurityLevel is 3 or more, otherwise 1.
						string ShowSummary = xn.SelectSingleNode("@ShowSummary") == null ? (Convert.ToInt32(SecurityLevel) >= 3 ? "0" : "1") : xn.SelectSingleNode("@ShowSummary").Value.ToString();

						XmlNode xnExisting = xd.SelectSingleNode("Fields/Field[@Name='" + FieldName + "']");

						if(xnExisting == null)
						{
							XmlElement xeField = xd.CreateElement("Field");

							XmlAttribute xaField_Name = xd.CreateAttribute("Name");
							xaField_Name.Value = FieldName;
							xeField.Attributes.Append(xaField_Name);

							XmlAttribute xaField_SecurityLevel = xd.CreateAttribute("SecurityLevel");
							xaField_SecurityLevel.Value = SecurityLevel;
							xeField.Attributes.Append(xaField_SecurityLevel);

							XmlAttribute xaField_ShowSummary = xd.CreateAttribute("ShowSummary");
							xaField_ShowSummary.Value = ShowSummary;
							xeField.Attributes.Append(xaField_ShowSummary);

							xd.ChildNodes[0].AppendChild(xeField);
						}
						else
						{
							string ExistingSecurityLevel = xnExisting.SelectSingleNode("@SecurityLevel").Value.ToString();
							string ExistingSummary = xnExisting.SelectSingleNode("@ShowSummary").Value.ToString();

							// For a name seen before, the numerically higher level wins along with
							// its flag, and on equal levels the larger flag wins. Example: rows
							// (1,0), then (1,1), then (3,0) end as level 3 with flag 0.
							if( Convert.ToInt32(ExistingSecurityLevel) < Convert.ToInt32(SecurityLevel))
							{
								xnExisting.SelectSingleNode("@SecurityLevel").Value = SecurityLevel;
								xnExisting.SelectSingleNode("@ShowSummary").Value = ShowSummary;
							}
							else if(Convert.ToInt32(ExistingSecurityLevel) == Convert.ToInt32(SecurityLevel))
							{
								if(Convert.ToInt32(ExistingSummary) < Convert.ToInt32(ShowSummary))
								{
									xnExisting.SelectSingleNode("@ShowSummary").Value = ShowSummary;
								}
							}
						}
					}
				
				}
			}

			// Add throws on a duplicate key, but this runs only when SetLastDocument found no
			// entry for the ID.
			htDoc.Add(xEMRDocumentTypeID.ToString(), xd);

			LastDocument = xd;
		}

		/// <summary>
		/// Makes the next check reload everything. Loaded goes false, and the document type ID is
		/// reset to -1 so SetLastDocument recomputes the level and field list, which it must fetch
		/// again because htDoc is cleared.
		/// </summary>
		public void FlushSecurityInfo()
		{
			Loaded = false;
			dtSection.Clear();
			dtFunctionality.Clear();
			dtOptions.Clear();
			dtResident.Clear();
			xdFunctional = new XmlDocument();
			LastDocumentTypeID = -1;
			htDoc.Clear();
		}
		
	}
}
