namespace Velreto.Client.EMROrders {
	using System;
	using System.Data;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Xml;
	using System.Xml.XPath;

	/// <summary>
	/// Summary description for CtrlInstructionSetItem.
	/// </summary>
	public class CtrlInstructionSetItem : CtrlDocumentSetItemBase {

		private const string DATE_FORMAT = "MM/dd/yyyy hh:mm:ss tt";
		private System.ComponentModel.IContainer components;

		#region Constructor/Destructor
		public CtrlInstructionSetItem() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region Initialization
		/// <summary>
		/// Initializes the conditional control with the EMRDocumentSet that
		/// this item represents.
		/// </summary>
		/// <param name="pintEpisodeID">The EpisodeID of the currently active patient</param>
		/// <param name="pintSetID">The SetID that is used to associate items in the same set.</param>
		/// <param name="prowSet">The DataRow containing the documentSet information.</param>
		/// <param name="prowConditions">The DataRow array containing associated conditions (if any)</param>
		/// <param name="pintDocID">The DocumentID that has been assigned to this document if it has been instantiated before (0 if no DocumentID yet)</param>
		/// <param name="prowDoc">The DataRow containing the salient information about the associated document (if any)</param>
		/// <param name="htRoundsCharts">Hashtable containing the xmlDoms for various document sets that need to be patched into the Rounds chart.</param>
		public void Initialize(int pintEpisodeID, int pintSetID, DataRow prowSet, DataRow[] prowConditions, int pintDocID, DataRow prowDoc, ref Hashtable htRoundsCharts) {

			base.Initialize(pintEpisodeID, pintSetID, prowSet, prowConditions, pintDocID, prowDoc, ref htRoundsCharts);
			// Initialize from the base class must run first so that mxdSetInfo exists before this
			// attribute is set.
			mxdSetInfo.DocumentElement.Attributes["isConditional"].Value = "true";


			// Int32.MinValue marks a document that has not been created yet; the conditions are
			// tested only when one exists.
			if (pintDocID > Int32.MinValue) {
				this.SetState = this.TestDocumentAgainstConditions(prowSet, prowConditions, prowDoc);
			}
		}
		#endregion

		#region Condition Testing
		public EMRDocumentSetState TestDocumentAgainstConditions(DataRow prowSet, DataRow[] prowConditions, DataRow prowDoc) {

			// If something goes wrong while testing the conditions, just consider the conditions failed
			try {

				// If we haven't been passed in a DocumentSetXml string, we'll have to generate one off the document itself
				if (this.mxdSetInfo == null || this.mxdSetInfo.OuterXml == string.Empty) {
					// The set XML is built from the document only when none was provided, so the
					// condition elements below have a document to attach to.
					this.CreateSetInfoXml(prowDoc);
				}

				// Determine what to do with the results of the conditions
				// if true, administer the document if the condition passes
				// if false, dont't administer the document if the condition passes
				bool lbolAdminister = Convert.ToBoolean(prowSet["IsCriteriaToAdminister"]);


				XmlDocument docTemp = new XmlDocument();
				docTemp.LoadXml(Convert.ToString(prowDoc["DocumentXml"]));

				string strJoinType = string.Empty;
				bool allPassed = true;

				foreach (DataRow lrowCondition in prowConditions) {

					XmlElement lxeCondition = null;

					// test the result of each condition
					bool conditionPassed = true;
					bool isDateTag = false;
					try {

						//get fieldname
						string strFieldName = Convert.ToString(lrowCondition["FieldName"]).Trim();

						//get operator
						string strOperator = Convert.ToString(lrowCondition["OperatorType"]).Trim();

						//get value
						string strValue = Convert.ToString(lrowCondition["ResponseValue"]).Trim();
						string strConditionType = Convert.ToString(lrowCondition["ResponseType"]).Trim();

						lxeCondition = this.mxdSetInfo.CreateElement("condition");
						lxeCondition.Attributes.Append(this.mxdSetInfo.CreateAttribute("field"));
						lxeCondition.Attributes.Append(this.mxdSetInfo.CreateAttribute("fieldDisplay"));
						lxeCondition.Attributes.Append(this.mxdSetInfo.CreateAttribute("operator"));
						lxeCondition.Attributes.Append(this.mxdSetInfo.CreateAttribute("value"));
						lxeCondition.Attributes.Append(this.mxdSetInfo.CreateAttribute("valueDisplay"));
						lxeCondition.Attributes.Append(this.mxdSetInfo.CreateAttribute("type"));
						lxeCondition.Attributes.Append(this.mxdSetInfo.CreateAttribute("actual"));
						lxeCondition.Attributes.Append(this.mxdSetInfo.CreateAttribute("actualDisplay"));
						lxeCondition.Attributes.Append(this.mxdSetInfo.CreateAttribute("isFailed"));
						lxeCondition.Attributes["field"].Value = strFieldName;
						lxeCondition.Attributes["fieldDisplay"].Value = Convert.ToString(lrowCondition["FieldDisplay"]).Trim();
						lxeCondition.Attributes["operator"].Value = strOperator;
						lxeCondition.Attributes["valueDisplay"].Value = Convert.ToString(lrowCondition["ResponseDisplay"]).Trim();
						lxeCondition.Attributes["type"].Value = strConditionType;

						string[] strActual = { string.Empty };
						bool isDate = (strConditionType == "datefx");
						string[] dateFunct = new string[1];

						if (isDate) {
							// A datefx value with a comma is split on commas; the part at index 1
							// names the reference date ("now", "today" or another field's name),
							// and when there are more than three parts, parts 2 and 3 give a unit
							// and an amount that shift the document's date, e.g. "x,today,dd,-7"
							// compares the field plus -7 days with today.
							if (strValue.IndexOf(',') > 0) {
								dateFunct = strValue.Split(',');
								switch (dateFunct[1]) {
									case "now":
										// Cache.tsOffset is added to the local clock before any
										// relative date is formed, so "now" and "today" follow
										// that offset rather than the machine time alone.
										strValue = DateTime.Now.Add(Cache.tsOffset).ToString(DATE_FORMAT);
										break;
									case "today":
										// "today" uses the short date format on both sides, so the
										// time of day is ignored when comparing.
										isDateTag = true;
										strValue = DateTime.Now.Add(Cache.tsOffset).ToShortDateString();
										break;
									default:
										// When the named field is absent, strValue keeps the raw
										// comma-separated text, which later fails to parse as a
										// date so the condition fails.
										XmlNode datefx = docTemp.DocumentElement.SelectSingleNode(String.Format("Field [ @Name='{0}' ]", dateFunct[1]));
										if (datefx == null) {
											break;
										}
										string strValue2 = datefx.Attributes["Value"].Value.Trim();
										try {
											strValue = DateTime.Parse(strValue2).ToString(DATE_FORMAT);
										}
										catch {
											// Fallback for compact dates such as 202401151430,
											// read as yyyyMMddHHmm with seconds set to zero; a
											// shorter string throws and fails the condition.
											strValue = new DateTime(
												Convert.ToInt32(strValue2.Substring(0, 4)),
												Convert.ToInt32(strValue2.Substring(4, 2)),
												Convert.ToInt32(strValue2.Substring(6, 2)),
												Convert.ToInt32(strValue2.Substring(8, 2)),
												Convert.ToInt32(strValue2.Substring(10, 2)), 0)
												.ToString(DATE_FORMAT);
										}
										break;
								} // switch
							} // if
							else if (strValue == "today") {
								isDateTag = true;
								strValue = DateTime.Now.Add(Cache.tsOffset).ToShortDateString();
							} // else if
							else
								strValue = DateTime.Now.Add(Cache.tsOffset).ToString(DATE_FORMAT);
						} // if

						lxeCondition.Attributes["value"].Value = strValue;

						XmlNode docNode = docTemp.DocumentElement.SelectSingleNode(String.Format("Field [ @Name='{0}' ]", strFieldName));
						if (docNode != null) {

							if (docNode.ChildNodes.Count > 0) {
								strActual = new string[docNode.ChildNodes.Count];
								for (int i = 0; i < docNode.ChildNodes.Count; i++) {
									strActual[i] = docNode.ChildNodes[i].Attributes["Value"].Value.Trim();
								}

							} else {
								strActual[0] = docNode.Attributes["Value"].Value.Trim();
							}
							// A field that exists but whose values are all empty fails the
							// condition; a field that is absent from the document leaves
							// conditionPassed true.
							if (String.Join("", strActual).Length > 0) {

								if (isDate) {
									//regular <Field> format is different for date fields
									if (docNode.Attributes["TextValue"] != null) {
										strActual[0] = docNode.Attributes["TextValue"].Value.Trim();
									}
									try {
										DateTime dtResponse = DateTime.Parse(strActual[0]);
										//decorator datefx functions - process date addition/substraction
										switch (dateFunct.Length > 3 ? dateFunct[2] : string.Empty) {
											case "hh":
												dtResponse = dtResponse.AddHours(Convert.ToDouble(dateFunct[3]));
												break;
											case "dd":
												dtResponse = dtResponse.AddDays(Convert.ToDouble(dateFunct[3]));
												break;
											case "mm":
												dtResponse = dtResponse.AddMonths(Convert.ToInt32(dateFunct[3]));
												break;
											case "yy":
												dtResponse = dtResponse.AddYears(Convert.ToInt32(dateFunct[3]));
												break;
										}
										if (isDateTag) {
											strActual[0] = dtResponse.ToShortDateString();
										} else {
											strActual[0] = dtResponse.ToString(DATE_FORMAT);
										}
									}
									catch {
										// Same compact yyyyMMddHHmm fallback as for the reference
										// value, followed by the same date shift.
										DateTime dtResponse = new DateTime(
											Convert.ToInt32(strActual[0].Substring(0, 4)),
											Convert.ToInt32(strActual[0].Substring(4, 2)),
											Convert.ToInt32(strActual[0].Substring(6, 2)),
											Convert.ToInt32(strActual[0].Substring(8, 2)),
											Convert.ToInt32(strActual[0].Substring(10, 2)), 0);
										//decorator datefx functions - process date addition/substraction
										switch (dateFunct.Length > 3 ? dateFunct[2] : string.Empty) {
											case "hh":
												dtResponse = dtResponse.AddHours(Convert.ToDouble(dateFunct[3]));
												break;
											case "dd":
												dtResponse = dtResponse.AddDays(Convert.ToDouble(dateFunct[3]));
												break;
											case "mm":
												dtResponse = dtResponse.AddMonths(Convert.ToInt32(dateFunct[3]));
												break;
											case "yy":
												dtResponse = dtResponse.AddYears(Convert.ToInt32(dateFunct[3]));
												break;
										}
										if (isDateTag) {
											strActual[0] = dtResponse.ToShortDateString();
										} else {
											strActual[0] = dtResponse.ToString(DATE_FORMAT);
										}
									}
								}

								//data for audit purpose
								lxeCondition.Attributes["actual"].Value = String.Join(",", strActual);
								string strActualDisplay = String.Join(",", strActual);
								if (docNode.Attributes["TextValue"] != null) {
									strActualDisplay = docNode.Attributes["TextValue"].Value.Trim();
								}
								else if (docNode.ChildNodes.Count > 0) {
									strActualDisplay = string.Empty;
									foreach (XmlNode subNode in docNode.ChildNodes) {
										if (subNode.Attributes["TextValue"] != null) {
											strActualDisplay += subNode.Attributes["TextValue"].Value.Trim() + ", ";
										}
										else {
											strActualDisplay += subNode.Attributes["Value"].Value.Trim() + ", ";
										}
									}
									// Removes the trailing ", " left after the last child value.
									strActualDisplay = strActualDisplay.TrimEnd(',', ' ');
								}
								lxeCondition.Attributes["actualDisplay"].Value = strActualDisplay;
							
								// For a multi-value field the condition passes as soon as any one
								// value passes; the last value tested decides the result if none
								// pass.
								for (int i = 0; i < strActual.Length; i++) {
									switch (strOperator) {
										case "=":
											if (isDate)
												conditionPassed = (DateTime.Compare(DateTime.Parse(strValue), DateTime.Parse(strActual[i])) == 0);
											else
												conditionPassed = (strValue.Trim() == strActual[i]);
											break;
										case "!=":
											// != and LIKE compare text even for datefx conditions,
											// so both sides must have been formatted the same way
											// above.
											conditionPassed = (strValue.Trim() != strActual[i]);
											break;
										case "LIKE":
											conditionPassed = (strActual[i].Contains(strValue.Trim()));
											break;
										case ">":
										case ">=":
										case "<":
										case "<=":
											try {
												DateTime dateValue = DateTime.Parse(strValue);
												DateTime dateActual = DateTime.Parse(strActual[i]);
												switch (strOperator) {
													case ">":
														conditionPassed = DateTime.Compare(dateActual, dateValue) > 0;
														break;
													case ">=":
														conditionPassed = DateTime.Compare(dateActual, dateValue) >= 0;
														break;
													case "<":
														conditionPassed = DateTime.Compare(dateActual, dateValue) < 0;
														break;
													case "<=":
														conditionPassed = DateTime.Compare(dateActual, dateValue) <= 0;
														break;
												} // switch
											}
											catch {
												double dblValue = Convert.ToDouble(strValue);
												double dblActual = Convert.ToDouble(strActual[i]);
												switch (strOperator) {
													case ">":
														conditionPassed = dblActual > dblValue;
														break;
													case ">=":
														conditionPassed = dblActual >= dblValue;
														break;
													case "<":
														conditionPassed = dblActual < dblValue;
														break;
													case "<=":
														conditionPassed = dblActual <= dblValue;
														break;
												} // switch
											}
											break;
									} // switch
									if (conditionPassed == true) {
										break;
									}
								} // for
							}
							else
								conditionPassed = false;
						} // if (docNode != null)
					} catch {
						// Any error while testing one condition fails only that condition; the
						// loop continues with the rest.
						conditionPassed = false;
					} // try

					//group the results according to joinType
					bool joinType = false;
					// An empty strJoinType means no earlier row, so the first condition is
					// combined by AND.
					if (strJoinType.Length > 0) {
						joinType = Convert.ToBoolean(strJoinType);
					}
					if (joinType) { //OR
						// OR and AND fold left to right with no precedence: A AND B OR C is
						// evaluated as (A AND B) OR C.
						allPassed |= conditionPassed;
					} else { //AND
						allPassed &= conditionPassed;
					}

					// The join flag read from this row is applied when the next row is combined,
					// so each row's xEMRDataJoinID links it to the condition after it; the first
					// condition always combines by AND with the starting true, and the last row's
					// flag is never used.
					strJoinType = Convert.ToString(Convert.ToBoolean(Convert.ToInt32(lrowCondition["xEMRDataJoinID"])));

					//Audit condition data
					if (lxeCondition != null) {
						lxeCondition.Attributes["isFailed"].Value = Convert.ToString(!conditionPassed);
						this.mxdSetInfo.DocumentElement.AppendChild(lxeCondition);

						if (this.mxdSetInfo.DocumentElement.Attributes["isFailed"] == null) {
							this.mxdSetInfo.DocumentElement.Attributes.Append(this.mxdSetInfo.CreateAttribute("isFailed"));
						}
						// The set-level isFailed holds the running combined result before any
						// IsCriteriaToAdminister inversion, so it reflects whether the conditions
						// matched.
						this.mxdSetInfo.DocumentElement.Attributes["isFailed"].Value = Convert.ToString(!allPassed);
					}
				} // foreach (DataRow lrowCondition in prowConditions)

				// With IsCriteriaToAdminister false the combined result is inverted, so conditions
				// that match mean the document is not administered.
				if (lbolAdminister == false)
					allPassed = !allPassed;

				// set call must be completed, regardless of conditions
				bool bIsComplete = Convert.ToBoolean(this.mxdSetInfo.DocumentElement.SelectSingleNode("@isComplete").Value);
				// An incomplete set returns Incomplete whatever the conditions gave, but the
				// condition elements and isFailed attribute have already been written for audit.
				if (bIsComplete == false) {
					return EMRDocumentSetState.Incomplete;
				} // if

				if (allPassed)
					return EMRDocumentSetState.Passed; // conditions passed, document can be administered
				else
					return EMRDocumentSetState.Failed; // conditions failed, document does not need to be administered

			} catch { // if something goes wrong, we've got to quit, and conditions failed
				// Any error outside a single condition, such as unparsable DocumentXml or a
				// missing isComplete attribute, reports the whole set as Failed.
				return EMRDocumentSetState.Failed;
			} // try
		} // TestDocumentAgainstConditions

		#endregion Condition Testing
		#region Dispose
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// CtrlInstructionSetItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "CtrlInstructionSetItem";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
