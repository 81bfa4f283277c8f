/*
 * Validates and reformats user-entered values such as dates, NPI, SSN, ZIP, time, phone, email,
 * names, Medicaid and Medicare numbers and federal tax IDs, and escapes text for XML and SQL. Most
 * Check* methods strip separator characters and then match against the regex constants declared at
 * the top. The paired Text* method strips the same characters, calls its Check*, and inserts
 * separators only when the check passes; otherwise it returns the stripped input. Failure shows up
 * as false, the string "Error", or a non-empty message, depending on the method. The only shared
 * state is the public static format string that VelretoDateTimeFormat reads on every call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Velreto.Client.Common
{
	/// <summary>
	/// Summary description for Format.
	/// </summary>
	public abstract partial class Format
	{
        /// <summary>
        /// Public and not readonly, so a change anywhere alters VelretoDateTimeFormat output for
        /// the whole process; "hh" with "tt" gives a 12-hour clock with an AM/PM designator.
        /// </summary>
        public static string VELRETO_DATETIME_FORMAT = "MM/dd/yyyy hh:mm tt";

		/// <summary>
		/// Accepts an hour 1-12 with an optional leading zero, an optional colon and optional
		/// minutes 00-59, or an empty string: "930", "9:30" and "12" match, "13" does not.
		/// </summary>
		private const string strTimeMatch = "(^((0?[1-9])|(1[0-2])):?([0-5][0-9])?$)|(^$)";
		/// <summary>
		/// Callers strip dashes and spaces before matching, so the all-dash and all-space
		/// alternatives reach this pattern as the empty string.
		/// </summary>
		private const string strSSNMatch = "(^---------$)|(^         $)|(^[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]$)|(^$)";
		/// <summary>
		/// Checked before strSSNMatch, so these nine-digit values fail even though they have the
		/// right shape.
		/// </summary>
		private const string strBadSSNMatch = "(^000[0-9]+$)|(^111111111$)|(^333333333$)|(^123456789$)";
		/// <summary>
		/// Five digits with an optional four more, tested after separators are removed, so
		/// "12345-6789" is matched as "123456789".
		/// </summary>
		private const string strZIPMatch = "(^[0-9][0-9][0-9][0-9][0-9]([0-9][0-9][0-9][0-9])?$)|(^$)";
		/// <summary>
		/// Anchored only at the start, so trailing characters never cause a failure: any input
		/// beginning with 01 or 10 followed by a digit passes, as does one beginning with seven
		/// digits, optionally preceded by a three-digit or 1-plus-three-digit prefix.
		/// </summary>
		private const string strPhoneMatch = "(^01[0-9]+)|(^10[0-9]+)|(^(1?[0-9][0-9][0-9])?[0-9][0-9][0-9][0-9][0-9][0-9][0-9])|(^$)";
		/// <summary>
		/// Same shape and rejection rules as the SSN patterns, used only by CheckFederalTaxID.
		/// </summary>
		private const string strFedTaxIDMatch = "(^---------$)|(^         $)|(^[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]$)|(^$)";
		private const string strBadFedTaxIDMatch = "(^000[0-9]+$)|(^111111111$)|(^333333333$)|(^123456789$)";

		public Format()
		{
		}

		#region General Utility Functions

		/// <summary>
		/// Turns month, day and year separated by '/', space, '.' or '-' into MM/dd/yyyy, or
		/// returns "Error". For "1/5/99", the month is padded to "01/5/99", the day to "01/05/99",
		/// stripped to "010599", and expanded to "01/05/1999".
		/// </summary>
		public static string TextDate(string strDate)
		{
			try
			{
				if(strDate.IndexOf("/")==1 || strDate.IndexOf(" ")==1 || strDate.IndexOf(".")==1 || strDate.IndexOf("-")==1)
				{
					strDate = "0" + strDate;
				}
				// The search starts at 4, so it fires only when the month is already two digits
				// and the day is one; IndexOf throws if the text is shorter than four characters,
				// and null throws at the first check; the catch turns both into "Error".
				if(strDate.IndexOf("/",4)==4 || strDate.IndexOf(" ",4)==4 || strDate.IndexOf(".",4)==4 || strDate.IndexOf("-",4)==4)
				{
					strDate = strDate.Insert(3,"0");
				}
			}
			catch
			{
				return "Error";
			}

			strDate = strDate.Replace("/","");
			strDate = strDate.Replace(" ","");
			strDate = strDate.Replace(".","");
			strDate = strDate.Replace("-","");

			int intTemp=0;
			if(strDate.Length == 8)
			{
				// Inserting at 4 first keeps index 2 pointing at the original digits: "01052020"
				// becomes "0105/2020" and then "01/05/2020".
				strDate = strDate.Insert(4,"/");
				strDate = strDate.Insert(2,"/");
			}
			else if(strDate.Length == 6)
			{
				try
				{
					// Non-digit year characters make the conversion throw, which is reported as
					// "Error".
					intTemp = Convert.ToInt16(strDate.Substring(4,2));
				}
				catch
				{
					return "Error";
				}

				// Two-digit years above 40 go to the 1900s and the rest to the 2000s: "41" gives
				// 1941, "40" gives 2040.
				if(intTemp > 40)
				{
					strDate = strDate.Insert(4,"/19");
					strDate = strDate.Insert(2,"/");
				}
				else
				{
					strDate = strDate.Insert(4,"/20");
					strDate = strDate.Insert(2,"/");
				}
			}
			else
			{
				return "Error";
			}

			try
			{
				// The parsed value is discarded; this only rejects impossible dates, and it parses
				// by the current culture's date order.
				Convert.ToDateTime(strDate);
			}
			catch
			{
				return "Error";
			}

			return strDate;
		}

		/// <summary>
		/// Requires exactly ten characters accepted by StringNumeric and compares the last digit
		/// with a check digit from the first nine: digits at even positions are doubled and their
		/// tens and units added, digits at odd positions are added as they are, all on top of a
		/// starting sum of 24.
		/// </summary>
		public static bool CheckNPI(string NPI)
		{
			if(NPI.Length != 10 || !Format.StringNumeric(NPI)) // Invalid number
				return false;


			int[] iNpi = new int[5];
			int[] iNpi2 = new int[4];
			int iSum = 24;

			for(int cntr=0;cntr<iNpi.GetLength(0);cntr++)
				iNpi[cntr] = System.Convert.ToInt32(NPI.Substring(cntr*2,1)) * 2;

			for(int cntr=0;cntr<iNpi2.GetLength(0);cntr++)
				iNpi2[cntr] = System.Convert.ToInt32(NPI.Substring(cntr*2+1,1));

			for(int cntr=0;cntr<iNpi.GetLength(0);cntr++)
			{
				iSum += iNpi[cntr] / 10;
				iSum += iNpi[cntr] % 10;
			}
			for(int cntr=0;cntr<iNpi2.GetLength(0);cntr++)
			{
				iSum += iNpi2[cntr];
			}

			// Worked example for "1234567893": the doubled digits 2,6,10,14,18 add 2+6+1+5+9=23,
			// the odd-position digits add 2+4+6+8=20, so the sum is 24+23+20=67 and the check
			// digit is 10-7=3, which matches.
			int nCheckDigit = 10 - (iSum % 10);
			if(nCheckDigit == 10)
				nCheckDigit = 0;

			if(nCheckDigit == System.Convert.ToInt32(NPI.Substring(9,1)))
				return true;
			return false;
		}

		#endregion

		#region SSN Functions

		/// <summary>
		/// Empty input, or input made only of separators, returns true; a null argument throws.
		/// </summary>
		public static bool CheckSSN(string strSSN)
		{
			strSSN = strSSN.Replace("/","");
			strSSN = strSSN.Replace(" ","");
			strSSN = strSSN.Replace(".","");
			strSSN = strSSN.Replace("-","");

			Regex myBadMatch = new Regex(strBadSSNMatch);
			if(myBadMatch.Match(strSSN).Success)
			{
				return false;
			}

			Regex myMatch = new Regex(strSSNMatch);
			if(myMatch.Match(strSSN).Success)
			{
				return true;
			}

			return false;
		}

		public static string TextSSN(string strSSN)
		{
			strSSN = strSSN.Replace("/","");
			strSSN = strSSN.Replace(" ","");
			strSSN = strSSN.Replace(".","");
			strSSN = strSSN.Replace("-","");
			if(CheckSSN(strSSN))
			{
				try
				{
					// Inserting at 5 before 3 keeps the second index valid: "987654320" becomes
					// "98765-4320" and then "987-65-4320". An empty value passes CheckSSN, but
					// Insert throws on it, so the catch falls through and "" is returned.
					return strSSN.Insert(5,"-").Insert(3,"-");
				}
				catch
				{
				}
			}

			return strSSN;
		}

		#endregion

		#region ZIP Functions

		/// <summary>
		/// Separators are removed first, so "12345-6789" and "12345 6789" both pass, and an empty
		/// value passes too.
		/// </summary>
		public static bool CheckZIP(string strZIP)
		{
			strZIP = strZIP.Replace("/","");
			strZIP = strZIP.Replace(" ","");
			strZIP = strZIP.Replace(".","");
			strZIP = strZIP.Replace("-","");

			Regex myMatch = new Regex(strZIPMatch);
			if(myMatch.Match(strZIP).Success)
			{
				return true;
			}

			return false;
		}

		public static string TextZIP(string strZIP)
		{
			strZIP = strZIP.Replace("/","");
			strZIP = strZIP.Replace(" ","");
			strZIP = strZIP.Replace(".","");
			strZIP = strZIP.Replace("-","");
			// Only nine-digit values get a dash; valid five-digit values, empty values and invalid
			// input come back stripped of separators.
			if(CheckZIP(strZIP) && strZIP.Length == 9)
			{
				return strZIP.Insert(5,"-");
			}

			return strZIP;
		}

		#endregion

		#region Time Functions

		/// <summary>
		/// Matches the raw text without stripping anything, so surrounding spaces or an AM/PM
		/// suffix fail the pattern.
		/// </summary>
		public static bool CheckTime(string strTime)
		{
			Regex myMatch = new Regex(strTimeMatch);
			if(myMatch.Match(strTime).Success)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// First parses the text as a time of day today; if that throws, digit-only forms are
		/// padded into h:mm and parsed again. For example, a length-3 input such as "930" becomes
		/// "9:30" and a length-1 input such as "7" becomes "07:00". The result is always 12-hour
		/// "hh:mm" with no AM/PM, so "14:00" returns "02:00". Exceptions from the second parse
		/// reach the caller.
		/// </summary>
		public static string TextTime(string strTime)
		{
			DateTime dtReturn;
			try
			{
				dtReturn = System.DateTime.Today;
				dtReturn = System.DateTime.Parse(dtReturn.ToShortDateString() + " " + strTime);
				return dtReturn.ToString("hh:mm");
			}
			catch
			{
				if(strTime.Trim().Length == 4)
					strTime = strTime.Insert(2,":");
				else if(strTime.Trim().Length == 3)
					strTime = strTime.Insert(1,":");
				else if(strTime.Trim().Length == 2)
					strTime = strTime + ":00";
				else if(strTime.Trim().Length == 1)
					strTime = "0" + strTime + ":00";

				dtReturn = System.DateTime.Today;
				dtReturn = System.DateTime.Parse(dtReturn.ToShortDateString() + " " + strTime);
				return dtReturn.ToString("hh:mm");
			}
		}

		#endregion
		#region Phone Functions

		/// <summary>
		/// Strips the same separators as the other checks plus parentheses, then applies the
		/// start-anchored strPhoneMatch.
		/// </summary>
		public static bool CheckPhone(string strPhone)
		{
			strPhone = strPhone.Replace("/","");
			strPhone = strPhone.Replace(" ","");
			strPhone = strPhone.Replace(".","");
			strPhone = strPhone.Replace("-","");
			strPhone = strPhone.Replace("(","");
			strPhone = strPhone.Replace(")","");

			Regex myMatch = new Regex(strPhoneMatch);
			if(myMatch.Match(strPhone).Success)
			{
				return true;
			}

			return false;
		}

		public static string TextPhone(string strPhone)
		{
			strPhone = strPhone.Trim();

			// Stops before any separator stripping, so an email address stored in a phone field is
			// returned unchanged.
			if(strPhone.IndexOf("@") >= 0)
			{
				//This is really an email address. Bail Out now
				return strPhone;
			}

			if(strPhone.StartsWith("01") || strPhone.StartsWith("10") || strPhone.Length == 0)
			{
				return strPhone;
			}

			// The digit count is taken before a leading "1" is removed, so "15551234" (8 digits)
			// takes the short branch.
			if(strPhone.Replace("/","").Replace(" ","").Replace(".","").Replace("-","").Replace("(","").Replace(")","").Length>9)
			{
				//long distance
				strPhone = strPhone.Replace("/","");
				strPhone = strPhone.Replace(" ","");
				strPhone = strPhone.Replace(".","");
				strPhone = strPhone.Replace("-","");
				strPhone = strPhone.Replace("(","");
				strPhone = strPhone.Replace(")","");
				if(strPhone.StartsWith("1"))
				{
					strPhone = strPhone.Remove(0,1);
				}
				// Digits past the tenth are set off by a space: "1-555-123-4567 89" becomes
				// "5551234567 89" and then "(555) 123-4567 89".
				if(strPhone.Length>10)
				{
					strPhone = strPhone.Insert(10," ");
				}
				// Inserting from right to left keeps each earlier index pointing at the original
				// digits.
				strPhone = strPhone.Insert(6,"-");
				strPhone = strPhone.Insert(3,") ");
				strPhone = strPhone.Insert(0,"(");
				return strPhone;
			}
			else
			{
				strPhone = strPhone.Replace("/","");
				strPhone = strPhone.Replace(" ","");
				strPhone = strPhone.Replace(".","");
				strPhone = strPhone.Replace("-","");
				strPhone = strPhone.Replace("(","");
				strPhone = strPhone.Replace(")","");
				if(strPhone.StartsWith("1"))
				{
					strPhone = strPhone.Remove(0,1);
				}
				// Short numbers get one dash after the third digit: "5551234" becomes "555-1234".
				if(strPhone.Length >= 3)
				{
					strPhone = strPhone.Insert(3,"-");
				}
				return strPhone;
			}
		}
		#endregion

		#region Email functions

		/// <summary>
		/// Checks an email address with a simple string reading method.
		/// An email must (presuming the index of the '@' is i):
		/// 		Have at least 1 character in front of the '@' (i>0)
		/// 		Have a '.' that follows it somehow (j>i+1, where the index of the '.' is j).
		/// 		Have only 1 '@', or cannot have more than 1 '@'
		/// 		Not end in a '.'
		/// </summary>
		/// <param name="strEmail">
		/// The email string to be checked
		/// </param>
		/// <returns>
		/// Returns a string of the email in question or Error
		/// </returns>
		public static string TextEmail(string strEmail)
		{
			int intAt = strEmail.IndexOf("@");
			if(intAt < 1)
			{
				return "Error";
			}

			// Searching from the '@' position ignores dots in the local part; "a@.com" fails
			// because the dot sits right after the '@'.
			int intDot = strEmail.IndexOf(".", intAt);
			if(intDot <= intAt + 1)
			{
				return "Error";
			}

			// A second '@' makes the first and last positions differ, so no counting loop is
			// needed.
			int intLastAt = strEmail.LastIndexOf("@");
			if(intAt != intLastAt)
			{
				return "Error";
			}

			if(strEmail.EndsWith("."))
			{
				return "Error";
			}

			return strEmail;
		}

		#endregion

		#region Validation of Type String

		/// <summary>
		/// Checks whether a string is made up only of numeric characters
		/// </summary>
		/// <param name="strIn"></param>
		/// <returns>True or False depending on if it is a numeric string value</returns>
		public static bool StringNumeric(string strIn)
		{
			// char.IsNumber accepts any Unicode numeric character, not only 0-9.
			if(strIn.Length == 0)
			{
				return false;
			}
			System.String myString = System.Convert.ToString(strIn);

			foreach(System.Char myChar in myString)
			{
				if(!char.IsNumber(myChar))
				{
					return false;
				}
			}

			return true;
		}
		#endregion

		#region Name Functions

		/// <summary>
		/// Returns three strings. Without a comma, "John Smith" gives ["Smith","John",""], "John Q
		/// Smith" puts "Q" (everything between the first and last space) in slot 2, and a single
		/// word goes to slot 0. With a comma, "Smith, John Jr" gives ["Smith","John","Jr"], where
		/// slot 2 gets the text after the first space that follows the comma.
		/// </summary>
		public static string[] ParseName(string strFull)
		{
			string[] strRet = new string[3];

			int intLen =0;
			int intIndex=0, intIndex2=0;
			int intSubLen=0;

			intIndex = strFull.IndexOf(",");
			intLen = strFull.Trim().Length;

			if(intIndex == -1) //there is no comma-space format
			{
				intIndex = strFull.Trim().IndexOf(" ");
				if(intIndex == -1) //there is no space, we only have a first name
				{
					strRet[0] = strFull;
					strRet[1] = "";
					strRet[2] = "";
				}
				else //either First Last or First Last Suffix
				{
					intIndex2 = strFull.Trim().LastIndexOf(" ");
					if(intIndex == intIndex2) //First Last
					{
						intSubLen = intLen - intIndex;
						strRet[0] = strFull.Substring(intIndex,intSubLen).Trim();
						strRet[1] = strFull.Substring(0,intIndex).Trim();
						strRet[2] = "";
					}
					else //First Last Suffix
					{
						intSubLen = intLen - intIndex2;
						strRet[0] = strFull.Substring(intIndex2,intSubLen).Trim();
						strRet[1] = strFull.Substring(0,intIndex).Trim();
						strRet[2] = strFull.Substring(intIndex,intIndex2-intIndex).Trim();
					}
				}
			}
			else //there is a comma-space
			{
				intSubLen = intLen -intIndex;
				strRet[1] = strFull.Substring(intIndex+1,intSubLen-1).Trim();
				strRet[0] = strFull.Substring(0,intIndex).Trim();

				intLen = strRet[1].Trim().Length;
				intIndex2 = strRet[1].Trim().IndexOf(" ");
				if(intIndex2 == -1) //there is no suffix
				{
					strRet[2] = "";
				}
				else
				{
					strRet[2] = strRet[1].Trim().Substring(intIndex2).Trim();
					strRet[1] = strRet[1].Trim().Substring(0,intLen-strRet[2].Length).Trim();
				}
			}

			return strRet;
		}

		#endregion

		#region Medicaid Validations
		public static string CheckMCDNum(string strMcdNum)
		{
			char[] chMCDNum;
			int nIndepStatus = 0;
			int nNeedStatus = 0;
			// Check_MCD returns 23 minus a remainder mod 23, so a non-negative sum gives 1..23;
			// the letters at those indexes exclude I, L and O.
			char[] chStatusAssign =
				new char[]{' ', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K','M', 'N', 'P','Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y','Z' };
			int FIndepNeeds = 1625;
			int FNeeds = 633;
			bool bInvalidNumber = false;

			if(strMcdNum.Trim() != "")
			{
				if(strMcdNum.Trim().Length == 8)
				{
					chMCDNum = strMcdNum.Trim().ToUpper().ToCharArray();
					for(int i = 0; i<chMCDNum.Length; i++)
					{
						if(char.IsLetter(chMCDNum[i]) || char.IsNumber(chMCDNum[i]))
						{
							if(chMCDNum[i]=='I' || chMCDNum[i]=='O')
							{
								bInvalidNumber = true;
								// Setting i past the length ends the loop after this pass, like a
								// break.
								i = 99;
							}
							else if(i==0 || i==1 || i==7)
							{
								if(!char.IsLetter(chMCDNum[i]))
								{
									bInvalidNumber = true;
									i = 99;
								}
							}
							else
							{
								if(!char.IsNumber(chMCDNum[i]))
								{
									bInvalidNumber = true;
									i = 99;
								}
							}
						}
						else
						{
							bInvalidNumber = true;
							i = 99;
						}
					}
					if(bInvalidNumber)
					{
						return "Invalid Medicaid number. Please enter a valid number.";
					}
					else
					{
						//Check that the last character is right
						try
						{
							// The two constants differ only in the value given to an 'L'; with no
							// 'L' among the first seven characters, both calls give the same
							// result.
							nIndepStatus = Check_MCD(chMCDNum,FIndepNeeds);
							//The letter should be capitalized already
							if (chStatusAssign[nIndepStatus] != chMCDNum[chMCDNum.Length-1])
							{
								nNeedStatus= Check_MCD(chMCDNum,FNeeds);
								if (chStatusAssign[nNeedStatus] != chMCDNum[chMCDNum.Length-1])
								{
									return "Invalid Medicaid number. Please enter a valid number.";
								}
							}
						}
						catch
						{
							nNeedStatus= Check_MCD(chMCDNum,FNeeds);
							if (chStatusAssign[nNeedStatus] != chMCDNum[chMCDNum.Length-1])
							{
								return "Invalid Medicaid number. Please enter a valid number.";
							}
						}
					}
				}
				else
				{
					return "Invalid Medicaid number. Please enter a valid number.";
				}
			}
			return "";
		}

		/// <summary>
		/// Builds a weighted sum over the first seven characters, with weights halving from 128
		/// down to 2. Digits count at face value, A-H count 1-8, J and K 9-10, M and N 11-12, P-Z
		/// 13-23, and L counts as LNum.
		/// </summary>
		private static int Check_MCD(char[] mcdnum, int LNum)
		{
			int Scale = 128;
			int Sum = 0;
			int I = 0;
			int mod_;
			for (int i = 0; (i < mcdnum.Length - 1); i++) // less the one so that it ignores the code letter at the end
			{
				//if it is a number
				if ((mcdnum[i] >= '0') && (mcdnum[i] <= '9'))
				{
					Sum = (Sum + (int.Parse(mcdnum[i].ToString()) * Scale));
				}
					//A-H map to 1-8
				else if ((mcdnum[i] >= 'A') & (mcdnum[i] <= 'H'))
				{
					I = mcdnum[i] - 64;
					Sum = (Sum + (I * Scale));
				}
					//P-Z map to 13-23
				else if ((mcdnum[i] >= 'P') & (mcdnum[i] <= 'Z'))
				{
					I = mcdnum[i] - 67;
					Sum = (Sum + (I * Scale));
				}
					//L uses the value passed in
				else if (mcdnum[i] == 'L')
				{
					I = LNum;
					Sum = (Sum + (I * Scale));
				}
					//J and K map to 9-10
				else if ((mcdnum[i] == 'J') || (mcdnum[i] == 'K'))
				{
					I = mcdnum[i] - 65;
					Sum = (Sum + (I * Scale));
				}
					//the rest (M and N) map to 11-12
				else
				{
					I = mcdnum[i] - 66;
					Sum = (Sum + (I * Scale));
				}
				Scale = (Scale >> 1);
			}
			// Worked example for "AB12345X": 1*128+2*64+1*32+2*16+3*8+4*4+5*2=370 and 370%23=2, so
			// the result is 21, and chStatusAssign[21] is 'X'.
			mod_ = 23 - (Sum % 23);
			return mod_;
		}

		/// <summary>
		/// Returns "" when the value is empty or passes, or else an error message. A trimmed length
		/// over 12 fails. If the value contains a dash or space, it fails unless the trimmed text
		/// has twelve or more dashes and spaces. A value starting with a digit needs digits in its
		/// first nine positions. One starting with 'C' needs a letter second, if there is a second
		/// character. Any other first letter fails, while other first characters fall through to
		/// "".
		/// </summary>
		public static string CheckMCENum(string strMceNum)
		{
			char[] chMCENum;
			char[] separator = new char[3];
			separator[0] = System.Convert.ToChar("-");
			separator[1] = System.Convert.ToChar(" ");
			int intBlanks = 0;
			int intLettersNumbers = 0;

			if(strMceNum != "")
			{
				chMCENum = strMceNum.Trim().ToUpper().ToCharArray();
				if(strMceNum.Trim().Length > 12)
				{
					return "Invalid Medicare number. Please enter a valid number.";
				}
				if(strMceNum.IndexOfAny(separator) > -1)
				{
					for(int i=0; i<chMCENum.Length; i++)
					{
						//If the character is a dash OR space, increment the blanks by 1
						if(chMCENum[i] == ' ' || chMCENum[i] == '-')
							intBlanks++;
						//If the character is a letter OR digit, increment the valid chars by 1
						if(char.IsLetterOrDigit(chMCENum[i]))
							intLettersNumbers++;
					}
					if(intBlanks < 12 && intLettersNumbers == 0)
					{
						return "Invalid Medicare number. Please enter a valid number.";
					}
					else if(intBlanks < 12)
					{
						return "Invalid Medicare number. Please enter a valid number.";
					}
				}
				else if((chMCENum[0] >= '0' && chMCENum[0] <= '9'))
				{
					for(int i=0; i<strMceNum.Length; i++)
					{
						if(!char.IsNumber(chMCENum[i]) && i < 9)
						{
							return "Invalid Medicare number. Please enter a valid number.";
						}
					}
				}
				else if(chMCENum[0] == 'C')
				{
					if(chMCENum.Length > 1 && !char.IsLetter(chMCENum[1]))
					{
						return "Invalid Medicare number. Please enter a valid number.";
					}
				}
					//If it begins with a letter other than C (because we don't want them to enter 00000-A)
				else if(char.IsLetter(chMCENum[0]) && chMCENum[0].ToString() != "C")
				{
					return "Invalid Medicare number. Please enter a valid number.";
				}
			}

			return "";
		}
		#endregion

		#region Federal Tax ID Functions

		/// <summary>
		/// Same stripping, rejection list and shape test as CheckSSN, so an empty value is
		/// accepted.
		/// </summary>
		public static bool CheckFederalTaxID(string strFedTaxID)
		{
			strFedTaxID = strFedTaxID.Replace("/","");
			strFedTaxID = strFedTaxID.Replace(" ","");
			strFedTaxID = strFedTaxID.Replace(".","");
			strFedTaxID = strFedTaxID.Replace("-","");

			Regex myBadMatch = new Regex(strBadFedTaxIDMatch);
			if(myBadMatch.Match(strFedTaxID).Success)
			{
				return false;
			}

			Regex myMatch = new Regex(strFedTaxIDMatch);
			if(myMatch.Match(strFedTaxID).Success)
			{
				return true;
			}

			return false;
		}

		public static string TextFederalTaxID(string strFedTaxID)
		{
			strFedTaxID = strFedTaxID.Replace("/","");
			strFedTaxID = strFedTaxID.Replace(" ","");
			strFedTaxID = strFedTaxID.Replace(".","");
			strFedTaxID = strFedTaxID.Replace("-","");
			if(CheckFederalTaxID(strFedTaxID))
			{
				try
				{
					// Gives the "12-3456789" form; an empty value passes the check but makes
					// Insert throw, so the stripped value is returned.
					return strFedTaxID.Insert(2,"-");
				}
				catch
				{
				}
			}

			return strFedTaxID;
		}

		#endregion

		/// <summary>
		/// '&amp;' is replaced first so the ampersands in the later entities are not escaped again:
		/// "a&lt;b" becomes "a&amp;lt;b", not "a&amp;amp;lt;b".
		/// </summary>
		public static string XMLAddSpecialChar(string strText)
		{
			if(strText.IndexOf("&") >= 0)
				strText = strText.Replace("&","&amp;");
			if(strText.IndexOf("<") >= 0)
				strText = strText.Replace("<","&lt;");
			if(strText.IndexOf(">") >= 0)
				strText = strText.Replace(">","&gt;");
			if(strText.IndexOf("\"") >= 0)
				strText = strText.Replace("\"","&quot;");
			if(strText.IndexOf("'") >= 0)
				strText = strText.Replace("'","&apos;");

			return strText;
		}
		
		// site oriented but generic enough to be fine implemented here than in multiple locations.
        public static string SQLEscapeString(string value)
        {
            // Doubles single quotes and wraps '*', '[' and ']' in brackets, one character at a
            // time: "O'Brien*" becomes "O''Brien[*]". A null value throws.
            StringBuilder newString = new StringBuilder(value.Length);

            for (int i = 0; i < value.Length; i++)
            {
                char originalChar = value[i];

                // handle different characters here
                switch (originalChar)
                {

                    case '*':
                    case '[':
                    case ']':
                        newString.Append("[").Append(originalChar).Append("]");
                        break;

                    case '\'':
                        newString.Append("''");
                        break;

                    default:
                        newString.Append(originalChar);
                        break;
                }
            }
            return newString.ToString();
        }

        /// <summary>
        /// A DateTime is formatted directly; any other object goes through Convert.ToString and a
        /// current-culture TryParse. Null or unparsable values give an empty string. The '/' and
        /// AM/PM designator follow the current culture, and a time of 15:04 renders as "03:04 PM".
        /// </summary>
        static public string VelretoDateTimeFormat(object ObjectToConvert)
        {
            DateTime dt = DateTime.MinValue;
            bool b = false;

            try
            {
                if (ObjectToConvert is DateTime)
                {
                    dt = (DateTime)ObjectToConvert;
                    b = true;
                }
                else
                {
                    b = DateTime.TryParse(Convert.ToString(ObjectToConvert), out dt);
                }
            }
            catch { }

            if (b)
            {
                return dt.ToString(VELRETO_DATETIME_FORMAT);
            }
            return string.Empty;
        }

	}
}
