/*
 * Turns the assessment reason answers into an item subset code string through a chain of
 * if/else-if tests, where the first test that accepts all answers sets the result and "--" stays
 * when none does. Both public methods first check every answer against its exact list of allowed
 * codes through IsCode, so a null, empty or unlisted answer returns "--" before any branch runs.
 * The five-argument method also needs A0310H to be "0" or "1", rejects A0310B "06", groups A0310F
 * codes 10, 11 and 99 into shared tests and can return "NPE". Both methods are static and keep no
 * state.
 */
using System;


namespace Velreto.Client.MDS3
{
	/// <summary>
	/// Derives the item subset code (ISC) from the assessment reason answers A0310A, A0310B, A0310C
	/// and A0310F, plus A0310H in the later overload.
	/// </summary>
	public class CMS_Functions
	{
		/// <summary>
        /// Original:  GetISC
		/// </summary>
        /// 
        /// <param name="pA0310A">A0310A-01</param>
        /// <param name="pA0310B">A0310B-07</param>
        /// <param name="pA0310C">A0310C-04</param>
        /// <param name="pA0310F">A0310F-11,12</param>
        /// <returns></returns>
        public static string GetISC(string pA0310A, string pA0310B, string pA0310C, string pA0310F)
		{
			// Returned unchanged when no branch matches.
			string mstrISC = "--"; 

            // When there isn't enough information the ISC stays empty ("--").

            if (!IsCode(pA0310A, "01,02,03,04,05,06,99") ||
                !IsCode(pA0310B, "01,02,03,04,05,06,07,99") ||
                !IsCode(pA0310C, "0,1,2,3,4") ||
                !IsCode(pA0310F, "01,10,11,12,99"))
                return mstrISC;

            // After this first test, the four-answer chain is grouped by A0310F (10 or 11 first,
            // then 99) and, within each group, by A0310C. This first test is the only one that
            // accepts A0310F "01" or "12", so those codes with any other answers fall through to
            // "--". Trace: A0310A "02", A0310B "03", A0310C "1" and A0310F "11" fail every test
            // until the one for A0310A 02,06 with A0310C 1, which gives "NQ". A0310A "01", A0310B
            // "03", A0310C "0" and A0310F "10" pass validation, but no test lists A0310B "03" for
            // A0310A "01", so "--" is returned.
            if ("99".Contains(pA0310A) &&
                "99".Contains(pA0310B) && 
                "0".Contains(pA0310C) && 
                "01,12".Contains(pA0310F))
            {
                // The branches are tested in order and the first match wins, so moving a branch
                // can change the result for answers that more than one branch accepts. Each test
                // checks that the answer occurs in a comma-separated list of codes.
                mstrISC = "NT";
            }
        
			else if  
				("01".Contains(pA0310A) && 
				"01,02,06,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) && 
				"10,11".Contains(pA0310F)
				)  mstrISC = "NC";
			
			else if 
				("03".Contains(pA0310A) && 
				"01,02,03,04,05,06,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) && 
				"10,11".Contains(pA0310F)
				) mstrISC = "NC";

			else if
				("04,05".Contains(pA0310A) && 
				"01,02,03,04,05,06,07,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) && 
				"10,11".Contains(pA0310F)
				) mstrISC = "NC";	
			
			else if 
				("02,06".Contains(pA0310A) && 
				"01,02,03,04,05,06,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) && 
				"10,11".Contains(pA0310F)
				) mstrISC = "NQ";	
			
			else if 
				("99".Contains(pA0310A) && 
				"01,02,03,04,05,06".Contains(pA0310B) && 
				"0".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NP";

			else if 
				("99".Contains(pA0310A) && 
				"99".Contains(pA0310B) && 
				"0".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "ND";
			
			else if 
				("01".Contains(pA0310A) && 
				"01,02,06,07".Contains(pA0310B) && 
				"1".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NC";

			else if 
				("03,04,05".Contains(pA0310A) && 
				"01,02,03,04,05,06,07".Contains(pA0310B) && 
				"1".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NC";
			
			else if 
				("02,06".Contains(pA0310A) && 
				"01,02,03,04,05,06,07".Contains(pA0310B) && 
				"1".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NQ";

			else if 
				("99".Contains(pA0310A) && 
				"01,02,03,04,05,06".Contains(pA0310B) && 
				"1".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NP";
			
			else if 
				("99".Contains(pA0310A) && 
				"07".Contains(pA0310B) && 
				"1".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NSD";

			else if 
				("01".Contains(pA0310A) && 
				"01,02,06,07".Contains(pA0310B) && 
				"2,3".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NC";

			else if 
				("03,04,05".Contains(pA0310A) && 
				"01,02,03,04,05,06,07".Contains(pA0310B) && 
				"2,3".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NC";

			else if 
				("02,06".Contains(pA0310A) && 
				"01,02,03,04,05,06,07".Contains(pA0310B) && 
				"2,3".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NQ";

			else if 
				("99".Contains(pA0310A) && 
				"01,02,03,04,05,06".Contains(pA0310B) && 
				"2,3".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NP";

			else if 
				("99".Contains(pA0310A) && 
				"07".Contains(pA0310B) && 
				"2,3".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NOD";

			else if 
				("01".Contains(pA0310A) && 
				"02,07".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NC";

			else if 
				("03,04,05".Contains(pA0310A) && 
				"02,03,04,05,07".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NC";
			
			else if 
				("02,06".Contains(pA0310A) && 
				"02,03,04,05,07".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NQ";

			else if 
				("99".Contains(pA0310A) && 
				"02,03,04,05".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NP";
			
			else if 
				("99".Contains(pA0310A) && 
				"07".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"10,11".Contains(pA0310F)
				) mstrISC = "NOD";
			else if 
				("01".Contains(pA0310A) && 
				"01,02,06,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NC";

			else if 
				("03".Contains(pA0310A) && 
				"01,02,03,04,05,06,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NC";

			else if 
				("04,05".Contains(pA0310A) && 
				"01,02,03,04,05,06,07,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NC";

			else if 
				("02,06".Contains(pA0310A) && 
				"01,02,03,04,05,06,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NQ";

			else if 
				("99".Contains(pA0310A) && 
				"01,02,03,04,05,06".Contains(pA0310B) && 
				"0".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NP";
			
			else if 
				("01".Contains(pA0310A) && 
				"01,02,06,07".Contains(pA0310B) && 
				"1".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NC";

			else if 
				("03,04,05".Contains(pA0310A) && 
				"01,02,03,04,05,06,07".Contains(pA0310B) && 
				"1".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NC";
			
			else if 
				("02,06".Contains(pA0310A) && 
				"01,02,03,04,05,06,07".Contains(pA0310B) && 
				"1".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NQ";

			else if 
				("99".Contains(pA0310A) && 
				"01,02,03,04,05,06".Contains(pA0310B) && 
				"1".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NP";
			
			else if 
				("99".Contains(pA0310A) && 
				"07".Contains(pA0310B) && 
				"1".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NS";

			else if 
				("01".Contains(pA0310A) && 
				"01,02,06,07".Contains(pA0310B) && 
				"2,3".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NC";

			else if 
				("03,04,05".Contains(pA0310A) && 
				"01,02,03,04,05,06,07".Contains(pA0310B) && 
				"2,3".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NC";

			else if 
				("02,06".Contains(pA0310A) && 
				"01,02,03,04,05,06,07".Contains(pA0310B) && 
				"2,3".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NQ";

			else if 
				("99".Contains(pA0310A) && 
				"01,02,03,04,05,06".Contains(pA0310B) && 
				"2,3".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NP";

			else if 
				("99".Contains(pA0310A) && 
				"07".Contains(pA0310B) && 
				"2,3".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NO";

			else if 
				("01".Contains(pA0310A) && 
				"02,07".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NC";

			else if 
				("03,04,05".Contains(pA0310A) && 
				"02,03,04,05,07".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NC";
			
			else if 
				("02,06".Contains(pA0310A) && 
				"02,03,04,05,07".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NQ";

			else if 
				("99".Contains(pA0310A) && 
				"02,03,04,05".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NP";
			
			else if 
				("99".Contains(pA0310A) && 
				"07".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"99".Contains(pA0310F)
				) mstrISC = "NO";
	
			// Example: A0310A "01", A0310B "01", A0310C "0" and A0310F "10" match the second
			// branch and give "NC". A0310A "99", A0310B "07", A0310C "1" and A0310F "99" give
			// "NS".
			return mstrISC;
		}

		 
		/// <summary>
		/// Reports whether code equals one entry of a comma-separated list. The public methods call
		/// it once per answer before their branch chains, and the || chain returns "--" at the
		/// first false.
		/// </summary>
		private static bool IsCode(string code, string list)
		{
			// Array.IndexOf compares whole elements for equality and gives -1 when none matches,
			// so the test is exact. "1" fails against "01,02,03", "01" fails against "0,1,2,3,4",
			// and a null or empty code never matches because Split yields no null or empty entry
			// from these lists. Example: IsCode("06", "01,02,03,04,05,07,99") splits the list into
			// seven entries, finds no "06", gets -1 and returns false.
			return Array.IndexOf(list.Split(','), code) >= 0;
		}

		/// <summary>
        /// Updated GetISC that also takes A0310H into account.
		/// </summary>
        /// 
        /// <param name="pA0310A">A0310A</param>
        /// <param name="pA0310B">A0310B</param>
        /// <param name="pA0310C">A0310C</param>
        /// <param name="pA0310F">A0310F</param> 
        /// <param name="pA0310H">A0310H</param>
        /// <returns></returns>
        public static string GetISC_10012016(string pA0310A, string pA0310B, string pA0310C, string pA0310F, string pA0310H)
		{
          // Initialize to "--".
			string mstrISC = "--"; 
            
            // Unlike the four-answer check, this one does not accept A0310B "06", so any answer
            // set with it returns "--". A0310H must be exactly "0" or "1". Trace: A0310A "99",
            // A0310B "99", A0310C "0", A0310F "99" and A0310H "1" miss every earlier test. The
            // "NP" tests list A0310B only up to "05", "ND" needs A0310F 10 or 11, and "NT" needs
            // 01 or 12, so the answers reach the last test and give "NPE". With A0310H "0"
            // instead, no test matches and "--" is returned.
            if (!IsCode(pA0310A, "01,02,03,04,05,06,99") ||
                !IsCode(pA0310B, "01,02,03,04,05,07,99") ||
                !IsCode(pA0310C, "0,1,2,3,4") ||
                !IsCode(pA0310F, "01,10,11,12,99") ||
                !IsCode(pA0310H, "0,1"))
                return mstrISC;

          //  Medicare(01), A0310C 0
            if  
				("01".Contains(pA0310A) && 
				"01,02,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) && 
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				)  mstrISC = "NC";
           
           // Medicare (01), A0310C 1,2,3
              else if 
				("01".Contains(pA0310A) && 
				"01,02,07".Contains(pA0310B) && 
				"1,2,3".Contains(pA0310C) && 
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				)  mstrISC = "NC";
             // Medicare (01), A0310C 4
              else if  
				("01".Contains(pA0310A) && 
				"02,07".Contains(pA0310B) && 
				"4".Contains(pA0310C) && 
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				)  mstrISC = "NC";
           
           // A0310A 03, A0310C 0
			else if 
				("03".Contains(pA0310A) && 
				"01,02,03,04,05,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) && 
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "NC";
            
           // A0310A 03,04,05, A0310C 1,2,3
			else if 
				("03,04,05".Contains(pA0310A) && 
				"01,02,03,04,05,07".Contains(pA0310B) && 
				"1,2,3".Contains(pA0310C) && 
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "NC";
            
            // A0310A 03,04,05, A0310C 4
				else if 
				("03,04,05".Contains(pA0310A) && 
				"02,03,04,05,07".Contains(pA0310B) && 
				"4".Contains(pA0310C) && 
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "NC";

             // A0310A 04,05, A0310C 0
				else if
				("04,05".Contains(pA0310A) && 
				"01,02,03,04,05,07,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) && 
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "NC";	
			
            // A0310A 02,06, A0310C 0
			else if 
				("02,06".Contains(pA0310A) && 
				"01,02,03,04,05,99".Contains(pA0310B) && 
				"0".Contains(pA0310C) && 
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "NQ";	
            
            // A0310A 02,06, A0310C 1,2,3
			else if 
				("02,06".Contains(pA0310A) && 
				"01,02,03,04,05,07".Contains(pA0310B) && 
				"1,2,3".Contains(pA0310C) && 
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "NQ";
            
             // A0310A 02,06, A0310C 4
				else if 
				("02,06".Contains(pA0310A) && 
				"02,03,04,05,07".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "NQ";	
            
            // A0310A 99, A0310C 0,1,2,3
			else if 
				("99".Contains(pA0310A) && 
				"01,02,03,04,05".Contains(pA0310B) && 
				"0,1,2,3".Contains(pA0310C) &&
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "NP";
			
            // A0310A 99, A0310C 4
				else if 
				("99".Contains(pA0310A) && 
				"02,03,04,05".Contains(pA0310B) && 
				"4".Contains(pA0310C) &&
				"10,11,99".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "NP";
            
             // A0310B 07, A0310C 1, A0310F 99
              else if 
				("99".Contains(pA0310A) && 
				pA0310B == "07" && 
				pA0310C == "1" &&
				pA0310F == "99" && pA0310H == "0"
				) mstrISC = "NS";
            
             // A0310B 07, A0310C 1, A0310F 10,11
              else if 
				(pA0310A == "99" && 
				pA0310B == "07" && 
				pA0310C == "1" &&
				"10,11".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "NSD";
            
             // A0310B 07, A0310C 2,3,4, A0310F 99
				else if 
				(pA0310A == "99" && 
				pA0310B == "07" && 
				"2,3,4".Contains(pA0310C) &&
				pA0310F == "99" && pA0310H == "0"
				) mstrISC = "NO";
            
             // A0310B 07, A0310C 2,3,4, A0310F 10,11
				else if 
				(pA0310A == "99" && 
				pA0310B == "07" && 
				"2,3,4".Contains(pA0310C) &&
				"10,11".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "NOD";
            
             // A0310B 99, A0310C 0, A0310F 10,11
              else if 
				(pA0310A == "99" && 
				pA0310B == "99" && 
				pA0310C == "0" &&
				"10,11".Contains(pA0310F) && "0,1".Contains(pA0310H)
				) mstrISC = "ND";
            
              // A0310B 99, A0310C 0, A0310F 01,12
              else if 
				(pA0310A == "99" && 
				pA0310B == "99" && 
				pA0310C == "0" && 
				"01,12".Contains(pA0310F) && pA0310H == "0" 
				) mstrISC = "NT";
            
             // A0310B 99, A0310C 0, A0310F 99, A0310H 1
               else if 
				(pA0310A == "99" && 
				pA0310B == "99" && 
				pA0310C == "0" && 
				pA0310F == "99" && pA0310H == "1"
				) mstrISC = "NPE";
            
			// Example: A0310A "99", A0310B "99", A0310C "0", A0310F "12" and A0310H "0" give "NT".
			// A0310B "07", A0310C "3", A0310F "10" and A0310H "1" give "NOD".
			return mstrISC;
		}
        
	}
}
