/*
 * Turns an order template string into a tree of literal text, field tokens and optional groups,
 * then renders it as an order sentence from the ORD_MED and FULL_ORDER rows loaded with the
 * template. Load fetches the template and data through the server proxy, reads TEMPLATE_TEXT from
 * the first Template row and parses it into MainGroup. SetValue then edits the first row of either
 * data table, and GetOrderSentence walks the tree against those rows. Square brackets mark groups
 * shown only when their own fields have values, and angle brackets name a field. Backslash escapes
 * survive parsing and are decoded only at render time.
 */
using System;
using System.Data;
using System.Text;

namespace Velreto.Client.EMROrders
{
	internal class OrderTemplateProcess
	{
		/// <summary>
		/// Holds the Template, ORD_MED and FULL_ORDER tables returned by the server; only the first
		/// row of each data table is read or written.
		/// </summary>
		private DataSet dsTemplate;
		private TemplateGroup MainGroup;
        private int OVVersion;

		private string strTemplate = "";

		/// <summary>
		/// UseTM and TemplateType are passed to OrderTemplateSelect, so set them before calling
		/// Load.
		/// </summary>
		public int UseTM = 1;
		public int TemplateType = 1;

		public OrderTemplateProcess()
		{
		}

		public void Load(int FULL_ORDER_ID, int ORD_MED_ID)
		{
            // Requires a SecurityContext in the cache; its OVVersion and a fresh key go with the
            // template request.
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            OVVersion = sc.OVVersion;

			Velreto.Server.FDB xFDB = new Velreto.Server.FDB();
			dsTemplate = xFDB.OrderTemplateSelect(ORD_MED_ID, FULL_ORDER_ID, UseTM, TemplateType, OVVersion, sc.GenerateKey());
			// An empty Template table raises an exception instead of leaving the parser with no
			// text.
			if (dsTemplate.Tables["Template"].Rows.Count == 0)
			{
				throw (new Exception("Order Template not found!"));
			}
			strTemplate = dsTemplate.Tables["Template"].Rows[0]["TEMPLATE_TEXT"].ToString();

			ParseTemplate();
		}

		/// <summary>
		/// Builds a fresh non-conditional root on every call, so a second call replaces the
		/// previous tree; an empty template leaves the root empty and the sentence blank.
		/// </summary>
		public void ParseTemplate()
		{
			MainGroup = new TemplateGroup(false);

			int iPos = 0;
			if (iPos < strTemplate.Length)
			{
				ParseGroup(MainGroup, iPos);
			}
		}

		/// <summary>
		/// Writes to ORD_MED when it has the column, otherwise to FULL_ORDER; a name found in
		/// neither table is ignored. Rendering uses the same lookup order, so a column present in
		/// both tables always resolves to ORD_MED.
		/// </summary>
		public void SetValue(string FieldName, object Value)
		{
			if (dsTemplate.Tables["ORD_MED"].Columns.Contains(FieldName))
			{
				dsTemplate.Tables["ORD_MED"].Rows[0][FieldName] = Value;
			}
			else
			{
				if (dsTemplate.Tables["FULL_ORDER"].Columns.Contains(FieldName))
				{
					dsTemplate.Tables["FULL_ORDER"].Rows[0][FieldName] = Value;
				}
			}
		}

		/// <summary>
		/// Recursive descent over strTemplate: reads items into Group starting at Position and
		/// returns the index just past this group's closing bracket, or the string length if there
		/// is none. For "a[b&lt;X&gt;]c" the root gets text a, then a conditional group holding
		/// text b and token X, then text c. A stray ] at the root stops parsing, and the rest of
		/// the template is dropped.
		/// </summary>
		private int ParseGroup(TemplateGroup Group, int Position)
		{
			while (Position < strTemplate.Length)
			{
				if (strTemplate.Substring(Position, 1) == "[")
				{
					TemplateGroup newGroup = new TemplateGroup(true);
					// The recursive call consumes the nested group and its closing bracket, so
					// parsing here resumes after it.
					Position = ParseGroup(newGroup, Position + 1);

					Group.Add(newGroup);
				}
				else if (strTemplate.Substring(Position, 1) == "]")
				{
					//Going Up a level
					Position++;
					break;
				}
				else if (strTemplate.Substring(Position, 1) == "<")
				{
					//Substitution
					string value = "";

					Position++;
					// Everything up to > becomes the field name; without a closing > the rest of
					// the template becomes the name.
					while (Position < strTemplate.Length)
					{
						if (strTemplate.Substring(Position, 1) == ">")
						{
							Position++;
							break;
						}
						else
						{
							value += strTemplate.Substring(Position, 1);
						}

						Position++;
					}

					TemplateToken newToken = new TemplateToken(value);
					Group.Add(newToken);
				}
				else
				{
					string TextString = "";

					while (Position < strTemplate.Length)
					{
						if (strTemplate.Substring(Position, 1) == "<" || strTemplate.Substring(Position, 1) == "[" || strTemplate.Substring(Position, 1) == "]")
						{
							break;
						}
						else if (strTemplate.Substring(Position, 1) == "\\")
						{
							TextString += strTemplate.Substring(Position, 2);
							Position += 2;
						}
						else
						{
							TextString += strTemplate.Substring(Position, 1);
							Position++;
						}
					}

					TemplateText newText = new TemplateText(TextString);
					Group.Add(newText);
				}
			}

			return Position;
		}

		public string GetOrderSentence()
		{
			return MainGroup.DisplaySentence(dsTemplate);
		}
	}

	/// <summary>
	/// Render node: an ordered list of TemplateGroup, TemplateToken and TemplateText items, with
	/// mConditional marking a bracketed group.
	/// </summary>
	internal class TemplateGroup
	{
		private bool mConditional;

		private System.Collections.ArrayList alItems = new System.Collections.ArrayList();

		public TemplateGroup(bool Conditional)
		{
			mConditional = Conditional;
		}

		public void Add(object Item)
		{
			alItems.Add(Item);
		}

		public string DisplaySentence(DataSet dsTemplate)
		{
			string DisplayStr = "";

			bool ShowGroup = true;
			// A conditional group is hidden if any token directly inside it names a null value, or
			// a field missing from both tables. Tokens in nested groups don't count, since each
			// nested group makes its own decision.
			if (mConditional)
			{
				//Determine whether this group should be displayed
				foreach (object o in alItems)
				{
					if (o is TemplateToken)
					{
						if (dsTemplate.Tables["ORD_MED"].Columns.Contains(((TemplateToken)o).GetName()))
						{
							if (dsTemplate.Tables["ORD_MED"].Rows[0][((TemplateToken)o).GetName()] == DBNull.Value)
							{
								ShowGroup = false;
							}
						}
						else
						{
							if (dsTemplate.Tables["FULL_ORDER"].Columns.Contains(((TemplateToken)o).GetName()))
							{
								if (dsTemplate.Tables["FULL_ORDER"].Rows[0][((TemplateToken)o).GetName()] == DBNull.Value)
								{
									ShowGroup = false;
								}
							}
							else
							{
								//Invalid field name
								ShowGroup = false;
							}
						}
					}
				}
			}

			if (ShowGroup)
			{
				foreach (object o in alItems)
				{
					if (o is TemplateGroup)
					{
						DisplayStr += ((TemplateGroup)o).DisplaySentence(dsTemplate);
					}
					else if (o is TemplateToken)
					{
						if (dsTemplate.Tables["ORD_MED"].Columns.Contains(((TemplateToken)o).GetName()))
						{
							// Decimal columns use the format 0.######## so trailing zeros drop:
							// 2.50 shows as 2.5, and at most eight decimals are kept.
							if (dsTemplate.Tables["ORD_MED"].Columns[((TemplateToken)o).GetName()].DataType == typeof(decimal))
							{
								DisplayStr += Convert.ToDecimal(dsTemplate.Tables["ORD_MED"].Rows[0][((TemplateToken)o).GetName()].ToString()).ToString("0.########");
							}
							else
							{
								DisplayStr += dsTemplate.Tables["ORD_MED"].Rows[0][((TemplateToken)o).GetName()].ToString();
							}
						}
						else
						{
							// A token naming a column in neither table adds nothing to the
							// sentence.
							if (dsTemplate.Tables["FULL_ORDER"].Columns.Contains(((TemplateToken)o).GetName()))
							{
								if (dsTemplate.Tables["FULL_ORDER"].Columns[((TemplateToken)o).GetName()].DataType == typeof(decimal))
								{
									DisplayStr += Convert.ToDecimal(dsTemplate.Tables["FULL_ORDER"].Rows[0][((TemplateToken)o).GetName()].ToString()).ToString("0.########");
								}
								else
								{
									DisplayStr += dsTemplate.Tables["FULL_ORDER"].Rows[0][((TemplateToken)o).GetName()].ToString();
								}
							}
						}
					}
					else if (o is TemplateText)
					{
						DisplayStr += ((TemplateText)o).GetParsedText();
					}
				}
			}

			return DisplayStr;
		}
	}

	internal class TemplateToken
	{
		private string mTokenName = "";

		public TemplateToken(string TokenName)
		{
			mTokenName = TokenName;
		}

		public string GetName()
		{
			return mTokenName;
		}
	}

	internal class TemplateText
	{
		private string mText = "";

		public TemplateText(string Text)
		{
			mText = Text;
		}

        //figure out special characters
        public string GetParsedText()
        {
            // Decodes backslash escapes: f, n, r and t give the matching control characters, and a
            // backslash, <, >, [ or ] after the backslash gives that character itself.
            string s = "";
            int strPosn = 0;

            while (strPosn < mText.Length)
            {
                if (mText.Substring(strPosn, 1) == "\\")
                {
                    strPosn++;

                    // A lone trailing backslash is dropped, because continue exits the loop with
                    // nothing appended.
                    if (strPosn >= mText.Length)
                    {
                        // in case of slash is last character
                        continue;
                    }

                    //parse
                    switch (mText.Substring(strPosn, 1))
                    {
                        case "f":
                            s += "\f";
                            strPosn++;
                            break;
                        case "n":
                            s += "\n";
                            strPosn++;
                            break;
                        case "r":
                            s += "\r";
                            strPosn++;
                            break;
                        case "t":
                            s += "\t";
                            strPosn++;
                            break;
                        case "\\":
                            s += "\\";
                            strPosn++;
                            break;
                        case "<":
                            s += "<";
                            strPosn++;
                            break;
                        case ">":
                            s += ">";
                            strPosn++;
                            break;
                        case "[":
                            s += "[";
                            strPosn++;
                            break;
                        case "]":
                            s += "]";
                            strPosn++;
                            break;
                        case "u":
                            try
                            {
                                // Unicode #
                                strPosn++;
                                int iValue = Convert.ToInt32(mText.Substring(strPosn, 2), 16);
                                int jValue = Convert.ToInt32(mText.Substring(strPosn + 2, 2), 16);

                                byte[] myByte = new byte[2];
                                myByte[0] = Convert.ToByte(jValue);
                                myByte[1] = Convert.ToByte(iValue);

                                UnicodeEncoding uniEncoding = new UnicodeEncoding();
                                s += uniEncoding.GetString(myByte);
                                strPosn += 4;
                            }
                            catch
                            {
                                s += "\\u";
                            }
                            break;
                        default:
                            try
                            {
                                //ASCII #
                                byte[] myByte = new byte[1];
                                // Three octal digits give one ASCII byte, so \101 gives A. A value
                                // above 377 overflows the byte and falls to the catch, which emits
                                // the backslash and leaves the next character to be copied as
                                // plain text.
                                myByte[0] = Convert.ToByte(Convert.ToInt32(mText.Substring(strPosn, 3), 8));
                                s += System.Text.Encoding.ASCII.GetString(myByte);
                                strPosn += 3;
                            }
                            catch
                            {
                                s += "\\";
                            }
                            break;
                    }
                }
                else
                {
                    s += mText.Substring(strPosn, 1);
                    strPosn++;
                }
            }

            return s;
        }
	}

}
