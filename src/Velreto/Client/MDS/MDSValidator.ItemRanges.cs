/*
 * Checks one assessment record against range and consistency rules and returns every failure as a
 * row, rather than stopping at the first. The record and its facility's attribute row come from
 * one GetMDSValidation_One call and are only read after that. Each block is gated by RecordType,
 * and some also by xMDSFormID or the facility's MDSEnableMPAF; each adds ("Fatal Error", text)
 * rows. Blocks share local flags: two group flags for bitmask items, and blnWasChecked, whose
 * meaning moves from B1 to J2A to K5 and back to B1. The order of the blocks therefore matters.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using Velreto.Server;
using Velreto.Client.Common;
using Velreto.Client.MDS;
using Velreto.Client;

namespace Velreto.Client.MDS {
    public partial class MDSValidator {
        //*******************************************************************************
        /// <summary>
        /// CMS Item Range  Validations.
        /// </summary>
        /// CMS SPECIFICATION 2008
        /// 
        /// Returns a table (Type, Description) holding every error found.
        ///  
        public static DataTable CheckItemRanges_Submission(int MDSID) {
            // Set up error table
            DataTable dtError;
            // Both columns are strings. Callers read "Type" and "Description" by name.
            dtError = new DataTable("Errors");
            dtError.Columns.Add(new DataColumn("Type", typeof(string)));
            dtError.Columns.Add(new DataColumn("Description", typeof(string)));

            // get data
            Velreto.Server.MDS oMDS;
            DataSet ds;
            DataRow drMDS;
            DataRow drFacilityAttribute;
            oMDS = new Velreto.Server.MDS();
            // The call is made with a key from the cached SecurityContext. Rows[0] throws if
            // either table comes back empty, so the record must exist.
            ds = oMDS.GetMDSValidation_One(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            drMDS = ds.Tables["MDS"].Rows[0];
            // Only MDSEnableMPAF is read from the facility row, and only inside the record-type
            // gates that let extra 'M' record types through.
            drFacilityAttribute = ds.Tables["FacilityAttribute"].Rows[0];


            //*******************************************************************************
            // START OF CHECKS
            //*******************************************************************************

            bool blnOneOfAt3or4IsSet;
            // One Regex and one Match variable serve every pattern below. The AA5A Match is read
            // again after the first test, so no other pattern may be assigned between the two AA5A
            // tests.
            System.Text.RegularExpressions.Regex oRegex;
            System.Text.RegularExpressions.Match oMatch;
            bool blnAA5BIsSet;

            // dtBirthDate receives casts whose only job is to throw on a bad value (AB1, AB11,
            // A3A, A4A, R2B and R4). Its value is never used.
            DateTime dtBirthDate;
            // The two group flags record whether any option bit is set in an item and in its N
            // companion. Loops only ever set them to true, so every block that sets them clears
            // them again before its gate ends. Each group therefore starts with both flags false.
            bool blnOneOfdxIsSet;
            bool blnOneOfdxNIsSet;
            int intCnt;
            // blnxNIsSet is used only by the whole-section AC1 check.
            bool blnxNIsSet;
            // blnWasChecked is assigned in four places, and each check that reads it depends on
            // the assignment that comes before it in block order.
            bool blnWasChecked;

            // intDx is the AB5 loop index, and also the throwaway target of the Convert.ToInt32
            // checks on K2A, K2B, O1 and P5 to P8.
            int intDx;
            XmlDocument xmlDoc;
            XmlNode nSection;
            // dtTmp1 holds the W-section reference date, and dtTmp2 holds the fixed cutoff it is
            // compared with.
            DateTime dtTmp1, dtTmp2;
            //*******************************************************************************
            // ANSWERS - FLAGGING
            if ((drMDS["AT2"] != DBNull.Value) && ((int)drMDS["AT2"] == 1)) {
                // Integer items are read with (int) unboxing, so each such column must hold an
                // Int32 whenever it is non-null. AT2 = 1 needs AT3 to be non-null and non-zero;
                // for example, AT2 = 1 with AT3 = 0 adds "AT3 Invalid". A null AT2 skips both AT3
                // and AT4.
                if (((drMDS["AT3"] == DBNull.Value)) || ((int)drMDS["AT3"] == 0)) {
                    dtError.Rows.Add(new object[] { "Fatal Error", "AT3 Invalid" });
                }
            }

            // CMS 2008 SPECS
            if ((drMDS["AT2"] != DBNull.Value) && ((int)drMDS["AT2"] == 2)) {
                // AT2 = 2 is the companion case: AT4 must then be non-null and non-zero, and AT3
                // is not examined.
                if (((drMDS["AT4"] == DBNull.Value)) || ((int)drMDS["AT4"] == 0)) {
                    dtError.Rows.Add(new object[] { "Fatal Error", "AT4 Invalid" });
                }
            }

            // CMS 2008 SPECS
            if (drMDS["AT2"] != DBNull.Value) {
                // Every non-null AT2 requires AT5A. The test trims, so a value of spaces only
                // counts as blank.
                if (((drMDS["AT5A"] == DBNull.Value)) || ((drMDS["AT5A"].ToString().Trim() == ""))) {
                    dtError.Rows.Add(new object[] { "Fatal Error", "AT5A Invalid" });
                }
            }

            // CMS 2008 SPECS
            if (drMDS["AT2"] != DBNull.Value) {
                // AT5B follows the same non-blank rule as AT5A, under the same non-null AT2
                // condition.
                if (((drMDS["AT5B"] == DBNull.Value)) || ((drMDS["AT5B"].ToString().Trim() == ""))) {
                    dtError.Rows.Add(new object[] { "Fatal Error", "AT5B Invalid" });
                }
            }

            // CMS 2008 SPECS
            if (drMDS["AT2"] != DBNull.Value) {
                // AT6 only has to be non-null; any value passes.
                if (((drMDS["AT6"] == DBNull.Value))) {
                    dtError.Rows.Add(new object[] { "Fatal Error", "AT6 Invalid" });
                }
            }

            // Record type "X" skips every check from here down to the end; only the AT items above
            // run for it.
            if (drMDS["RecordType"].ToString() != "X") {
                // CMS 2008 SPECS
                if (((drMDS["AA1C"] == DBNull.Value)) || ((drMDS["AA1C"].ToString().Trim() == ""))) {
                    // AA1C must be non-blank after trimming; a null reads as an empty string and
                    // fails.
                    dtError.Rows.Add(new object[] { "Fatal Error", "AA1C Invalid" });
                }

                // CMS 2008 SPECS
                if (((drMDS["AA2"] == DBNull.Value)) || ((int)drMDS["AA2"] == 0)) {
                    // AA2 fails when null or zero; any other value passes.
                    dtError.Rows.Add(new object[] { "Fatal Error", "AA2 Invalid" });
                }

                // CMS 2008 SPECS
                if (((drMDS["AA3"] == DBNull.Value))) {
                    // AA3 only needs to be non-null.
                    dtError.Rows.Add(new object[] { "Fatal Error", "AA3 Invalid" });
                }

                // CMS 2008 SPECS
                if (((drMDS["AA4"] == DBNull.Value)) || ((int)drMDS["AA4"] == 0)) {
                    // AA4, like AA2, fails on null or zero.
                    dtError.Rows.Add(new object[] { "Fatal Error", "AA4 Invalid" });
                }

                // CMS 2008 SPECS
                // EDIT CHECK 11: Medicare (HIC) #
                blnOneOfAt3or4IsSet = true;

                // The flag starts true and is cleared when AA5A is blank (a null reads as an empty
                // string here) or is rejected below; it feeds the AA5A/AA5B consistency check. A
                // blank AA5A adds no AA5A row of its own.
                if ((drMDS["AA5A"].ToString().Trim().Length == 0)) {
                    blnOneOfAt3or4IsSet = false;
                }

                // The pattern accepts exactly nine digits or an empty string. A value of eleven
                // dashes is let through separately and does not clear the flag.
                oRegex = new System.Text.RegularExpressions.Regex(@"(^[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]$)|(^$)");
                oMatch = oRegex.Match(drMDS["AA5A"].ToString());
                // The pattern is matched against the untrimmed text, so "123456789 " with a
                // trailing space fails it. The dash exemption below compares the trimmed text.
                if ((!oMatch.Success)) {
                    if ((drMDS["AA5A"].ToString().Trim() != "-----------")) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "AA5A Invalid" });
                        blnOneOfAt3or4IsSet = false;
                    }
                }

                // oMatch still holds the nine-digit test. An empty string also matches, but the
                // Length > 2 guard stops Substring(0, 3) from throwing on it.
                if (oMatch.Success) {
                    // Some nine-digit values are still rejected: four fixed values, and any value
                    // starting with "000". For example, "000123456" fails, while "100123456"
                    // passes this test.
                    if (((drMDS["AA5A"].ToString() == "111111111")) || ((drMDS["AA5A"].ToString() == "333333333")) || ((drMDS["AA5A"].ToString() == "999999999")) || ((drMDS["AA5A"].ToString() == "123456789")) || drMDS["AA5A"].ToString().Trim().Length > 2 && drMDS["AA5A"].ToString().Substring(0, 3) == "000") {
                        dtError.Rows.Add(new object[] { "Fatal Error", "AA5A Invalid" });
                        blnOneOfAt3or4IsSet = false;
                    }
                }

                // EDIT CHECK 16: Medicaid # (AA5B) 
                blnAA5BIsSet = true;
                // As with AA5A, a blank or null AA5B only clears the flag; no AA5B row is added
                // for it.
                if ((drMDS["AA5B"].ToString().Trim().Length == 0)) {
                    blnAA5BIsSet = false;
                }

                // AA5B is checked along three paths, chosen by its first character; twelve dashes
                // skip all checks. A digit first needs nine leading digits, and longer values also
                // pass because the pattern has no end anchor. A 'C' or 'c' first only needs two or
                // more characters. Anything else must be one to three letters followed by six or
                // nine digits, so "AB123456" passes and "AB12345" fails.
                if (drMDS["AA5B"].ToString().Trim().Length > 0) {
                    // The dash exemption compares the untrimmed text, unlike the blank test above
                    // it.
                    if (drMDS["AA5B"].ToString() != "------------") {
                        // If first character in medicaid # is an integer
                        oRegex = new System.Text.RegularExpressions.Regex("^[0-9]");
                        // The first-character tests also use the untrimmed text. A value starting
                        // with a space therefore falls through to the last branch, which matches
                        // the trimmed text.
                        oMatch = oRegex.Match(drMDS["AA5B"].ToString());
                        if (oMatch.Success) {
                            oRegex =
                                new System.Text.RegularExpressions.Regex("(^[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9])");
                            // For a digit-first value, "123456789" passes and "12345678" fails,
                            // since nine leading digits are needed.
                            oMatch = oRegex.Match(drMDS["AA5B"].ToString());
                            if ((!oMatch.Success)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "AA5B Invalid" });
                                blnAA5BIsSet = false;
                            }
                            // else is C
                        } else {
                            oRegex = new System.Text.RegularExpressions.Regex("^[Cc]");
                            oMatch = oRegex.Match(drMDS["AA5B"].ToString());
                            if (oMatch.Success) {
                                // A C-first value passes with two or more trimmed characters: "C1"
                                // passes and "C" alone fails.
                                if ((drMDS["AA5B"].ToString().Trim().Length < 2)) {
                                    dtError.Rows.Add(new object[] { "Fatal Error", "AA5B Invalid" });
                                    blnAA5BIsSet = false;
                                }
                            } else {
                                oRegex =
                                    new System.Text.RegularExpressions.Regex("^[A-Za-z][A-Za-z]?[A-Za-z]?[0-9][0-9][0-9][0-9][0-9][0-9]([0-9][0-9][0-9])?$");
                                // The final pattern is applied to the trimmed text and is anchored
                                // at both ends. "ABC123456789" passes, and "ABCD123456" fails
                                // because it has four letters.
                                oMatch = oRegex.Match(drMDS["AA5B"].ToString().Trim());
                                if ((!oMatch.Success)) {
                                    dtError.Rows.Add(new object[] { "Fatal Error", "AA5B Invalid" });
                                    blnAA5BIsSet = false;
                                }
                            }
                        }
                    }

                }

                // CMS 2008 SPECS
                if ((int)drMDS["xMDSAssessmentTypeID"] == 1  // osca
    || (int)drMDS["xMDSAssessmentTypeID"] == 2  // admission
    || (int)drMDS["xMDSAssessmentTypeID"] == 3  // quarterly
    || (int)drMDS["xMDSAssessmentTypeID"] == 4  // annual
    || (int)drMDS["xMDSAssessmentTypeID"] == 5  // discharge_return_anticipated
    || (int)drMDS["xMDSAssessmentTypeID"] == 7  // reentry
    || (int)drMDS["xMDSAssessmentTypeID"] == 8  // scheduled
    ) {
                    // The consistency rule needs at least one usable identifier for assessment
                    // types 1 to 5, 7 and 8; type 6 and any other value skip it. For example, a
                    // blank AA5A with AA5B "AB12345" adds "AA5B Invalid" and then this row too.
                    // The cast needs a non-null xMDSAssessmentTypeID.
                    if ((!blnOneOfAt3or4IsSet && !blnAA5BIsSet)) {
                        dtError.Rows.Add(new object[] {
    "Fatal Error", "AA5A,AA5B Consistency Invalid"
});
                    }
                }

                // EDIT CHECK 27: Name suffix (AA7) 
                if (drMDS["AA7"].ToString() != "--------------")
                {
                    // Hyphen, space and both quote characters are rejected anywhere in the trimmed
                    // suffix. A value of fourteen dashes skips both suffix checks.
                    if ((drMDS["AA7"].ToString().Trim().IndexOf("-") > -1) || (drMDS["AA7"].ToString().Trim().IndexOf(" ") > -1) || (drMDS["AA7"].ToString().Trim().IndexOf("\"") > -1) || (drMDS["AA7"].ToString().Trim().IndexOf("'") > -1))
                        dtError.Rows.Add(new object[] { "Fatal Error", "AA7 Invalid" });

                    // IndexOf > 0 allows '+' only at position 0 of the trimmed suffix. "+JR"
                    // passes; "J+R" fails.
                    if ((drMDS["AA7"].ToString().Trim().IndexOf("+") > 0)) {
                        dtError.Rows.Add(new object[] {"Fatal Error", "AA7 Invalid.  + can only be in the first space"});
                    }
                }

                // Discharge records ("D") take part only when xMDSPrimaryReasonID is 8. The cast
                // would throw if that column were DBNull.
                if ((drMDS["RecordType"].ToString() == "A") ||
                    (drMDS["RecordType"].ToString() == "AM") ||
                    (drMDS["RecordType"].ToString() == "AO") ||
                    ((drMDS["RecordType"].ToString() == "D") && ((int)drMDS["xMDSPrimaryReasonID"] == 8))) {
                    // EDIT CHECK 35: Date of birth (AB1) 
                    try {
                        // The cast throws for DBNull or a non-date value, and the catch turns that
                        // into a row. The assigned value is never read afterwards.
                        dtBirthDate = (DateTime)drMDS["AB1"];
                    } catch {
                        dtError.Rows.Add(new object[] { "Fatal Error", "AB1 Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["AB2"] == DBNull.Value)) || ((int)drMDS["AB2"] == -1)) {
                        // AB2 fails when null or -1; -1 is the value these checks treat as
                        // unanswered.
                        dtError.Rows.Add(new object[] { "Fatal Error", "AB2 Invalid" });
                    }
                }

                // EDIT CHECK 36: Current sex (AB3) 
                blnOneOfdxIsSet = false;
                blnOneOfdxNIsSet = false;
                // AB3 to AC1 are required only for A, AM and AO records. The group flags cleared
                // just above start the AB5 group at false.
                if ((drMDS["RecordType"].ToString() == "A") ||
                    (drMDS["RecordType"].ToString() == "AM") ||
                    (drMDS["RecordType"].ToString() == "AO")) {
                    // AB3 fails when null or -1.
                    if (((drMDS["AB3"] == DBNull.Value)) || ((int)drMDS["AB3"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "AB3 Invalid" });
                    }
                    // EDIT CHECK 37: Race/ethnicity (AB4) 
                    if (drMDS["AB4"].ToString() != "-----") {
                        // AB4 is validated through Format.CheckZIP. A value of five dashes skips
                        // the check.
                        if (!Velreto.Client.Common.Format.CheckZIP(drMDS["AB4"].ToString())) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AB4 Invalid" });
                        }
                    }

                    // EDIT CHECK 38: Identify hispanic ethnicity (AB5) 
                    if (!(drMDS["AB5"] == DBNull.Value)) {
                        // Bits 0 to 4 are the options of AB5 and its companion AB5N, and bit 5 is
                        // the closing bit. There are three error cases. First, an option bit is
                        // set while the closing bit is set in either field. Second, nothing is set
                        // anywhere and the closing bit is clear in AB5. Third, only AB5N options
                        // are set and AB5N lacks its closing bit. For example, AB5 = 0b100001
                        // fails the first rule.
                        for (intDx = 0; intDx <= 5 - 1; intDx++) {
                            // AB5N is read with a cast inside the same loop, so it must be
                            // non-null whenever AB5 is. The loop covers option bits 0 to 4 only.
                            if (BinaryFormat.IsSetB((int)drMDS["AB5"], intDx))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["AB5N"], intDx))
                                blnOneOfdxNIsSet = true;
                        }
                        // The else-if chain adds at most one "AB5 Invalid" row per record, even
                        // when more than one rule is broken.
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["AB5"], 5) ||
                                                BinaryFormat.IsSetB((int)drMDS["AB5N"], 5))) {
                            // An example of the first rule: AB5 with bits 0 and 1 set, together
                            // with AB5N bit 5, fails.
                            dtError.Rows.Add(new object[] { "Fatal Error", "AB5 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["AB5"], 5)) {
                            // An example of the second rule: AB5 = 0 with AB5N = 0 fails, while
                            // AB5 holding only bit 5 passes.
                            dtError.Rows.Add(new object[] { "Fatal Error", "AB5 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["AB5N"], 5)) {
                            // An example of the third rule: AB5 = 0 with AB5N = bit 0 fails, while
                            // AB5N holding bits 0 and 5 passes.
                            dtError.Rows.Add(new object[] { "Fatal Error", "AB5 Invalid" });
                        }
                    } else {
                        // A null AB5 is an error by itself, and AB5N is not read in that case.
                        dtError.Rows.Add(new object[] { "Fatal Error", "AB5 Invalid" });
                    }

                    // EDIT CHECK 39: Primary rehab diagnosis of stays (AB7) 
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // AB7 fails when null or -1.
                    if (((drMDS["AB7"] == DBNull.Value)) || ((int)drMDS["AB7"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "AB7 Invalid" });
                    }

                    // EDIT CHECK 40: Other rehab diagnosis (AB8A) 
                    if (((drMDS["AB8A"] == DBNull.Value)) || ((int)drMDS["AB8A"] == -1)) {
                        // AB8A fails when null or -1. A -1 AB8A is non-null and not 3, so it also
                        // requires a blank AB8B below.
                        dtError.Rows.Add(new object[] { "Fatal Error", "AB8A Invalid" });
                    }

                    // EDIT CHECK 41: Other rehab diagnosis (AB8B) 
                    if ((drMDS["AB8A"] != DBNull.Value) && ((int)drMDS["AB8A"] == 3)) {
                        // AB8B must be non-blank when AB8A is 3, and blank for any other non-null
                        // AB8A. A null AB8A already produced its own error above.
                        if ((drMDS["AB8B"].ToString().Trim().Length == 0)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AB8B Inconsistent (AB8A)" });
                        }
                        // EDIT CHECK 64: Other rehab diagnosis 2 (AB8B) 
                    } else if ((drMDS["AB8A"] != DBNull.Value) && ((int)drMDS["AB8A"] != 3)) {
                        // The blank test trims, so an AB8B of spaces counts as blank and passes
                        // here.
                        if (((drMDS["AB8B"].ToString().Trim().Length > 0))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AB8B Inconsistent (AB8A)" });
                        }
                    }

                    // EDIT CHECK XX: Psychiatric Care
                    if (((drMDS["AB9"] == DBNull.Value)) || ((int)drMDS["AB9"] == -1)) {
                        // AB9 fails when null or -1.
                        dtError.Rows.Add(new object[] { "Fatal Error", "AB9 Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (!(drMDS["AB10"] == DBNull.Value)) {
                        // When AB10 bit 0 is set, no other bit from 1 to 5 may be set in AB10 or
                        // AB10N. When only AB10N bit 0 is set, at least one AB10N bit from 1 to 5
                        // must be set and no AB10 bit from 1 to 5. With neither bit 0 set, no
                        // error is raised here.
                        if (BinaryFormat.IsSetB((int)drMDS["AB10"], 0)) {
                            blnOneOfdxIsSet = false;
                            blnOneOfdxNIsSet = false;
                            // Bits 1 to 5 are scanned in both AB10 and AB10N. For example, AB10
                            // with bits 0 and 1 set fails, while AB10 holding only bit 0 passes.
                            for (intCnt = 1; intCnt <= 6 - 1; intCnt++) {
                                if (BinaryFormat.IsSetB((int)drMDS["AB10"], intCnt))
                                    blnOneOfdxIsSet = true;
                                if (BinaryFormat.IsSetB((int)drMDS["AB10N"], intCnt))
                                    blnOneOfdxNIsSet = true;
                            }
                            if (blnOneOfdxIsSet || blnOneOfdxNIsSet) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "AB10 Invalid" });
                            }
                        } else if (BinaryFormat.IsSetB((int)drMDS["AB10N"], 0)) {
                            blnOneOfdxIsSet = false;
                            blnOneOfdxNIsSet = false;
                            for (intCnt = 1; intCnt <= 6 - 1; intCnt++) {
                                if (BinaryFormat.IsSetB((int)drMDS["AB10"], intCnt))
                                    blnOneOfdxIsSet = true;
                                if (BinaryFormat.IsSetB((int)drMDS["AB10N"], intCnt))
                                    blnOneOfdxNIsSet = true;
                            }
                            // For example, AB10 = 0 with AB10N = bit 0 fails because no other
                            // AB10N bit is set, while AB10N holding bits 0 and 2 passes.
                            if (!blnOneOfdxNIsSet || blnOneOfdxIsSet) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "AB10 Invalid" });
                            }
                        }
                    } else {
                        // A null AB10 is an error without reading AB10N.
                        dtError.Rows.Add(new object[] { "Fatal Error", "AB10 Invalid" });
                    }

                    //EDIT CHECK 40 (DISABILITY)
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // CMS 2008 SPECS
                    try {
                        // AB11 gets the same cast-only date test as AB1.
                        dtBirthDate = (DateTime)drMDS["AB11"];
                    } catch {
                        dtError.Rows.Add(new object[] { "Fatal Error", "AB11 Invalid" });
                    }

                    // CMS 2008 SPECS
                    // EDIT CHECK 42: Conditions prior to stayperiod (AC1) 
                    if (!(drMDS["AC1"] == DBNull.Value)) {
                        // AC1 is split into four sub-groups that share one pair of flags: bits 0
                        // to 6 close at 7, 8 to 10 close at 11, 12 to 16 close at 17, and 18 to 22
                        // close at 23. Both flags are cleared before each sub-group; without that,
                        // earlier answers would leak into the next sub-group.
                        for (intCnt = 0; intCnt <= 7 - 1; intCnt++) {
                            // Sub-group one reads bits 0 to 6. AC1N is cast in each loop, so it
                            // must be non-null whenever AC1 is.
                            if (BinaryFormat.IsSetB((int)drMDS["AC1"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["AC1N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        // Unlike the other groups, the unanswered case in each AC1 sub-group also
                        // passes when AC1 bit 24 is set. A record whose AC1 holds only bit 24
                        // therefore clears all four sub-groups and then the whole-section check.
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["AC1"], 7) ||
                                                BinaryFormat.IsSetB((int)drMDS["AC1N"], 7))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 Cycle of Daily Events Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["AC1"], 7)
                                && !BinaryFormat.IsSetB((int)drMDS["AC1"], 24)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 Cycle of Daily Events Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["AC1N"], 7)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 cycle of Daily Events Invalid" });
                        }

                        // This reset is required. Without it, an option set in the first sub-group
                        // would make the second sub-group look answered.
                        blnOneOfdxIsSet = false;
                        blnOneOfdxNIsSet = false;
                        // Sub-group two reads bits 8 to 10 and closes at 11; for example, AC1 bit
                        // 8 together with bit 11 fails.
                        for (intCnt = 8; intCnt <= 11 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["AC1"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["AC1N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["AC1"], 11) ||
                                                BinaryFormat.IsSetB((int)drMDS["AC1N"], 11))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 Eating Patterns Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["AC1"], 11)
                                && !BinaryFormat.IsSetB((int)drMDS["AC1"], 24)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 Eating Patterns Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["AC1N"], 11)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 Eating Patterns Invalid" });
                        }

                        blnOneOfdxIsSet = false;
                        blnOneOfdxNIsSet = false;
                        // Sub-group three reads bits 12 to 16 and closes at 17; AC1 holding bit 17
                        // alone passes this group.
                        for (intCnt = 12; intCnt <= 17 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["AC1"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["AC1N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["AC1"], 17) ||
                                                BinaryFormat.IsSetB((int)drMDS["AC1N"], 17))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 ADL Patterns Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["AC1"], 17)
                                && !BinaryFormat.IsSetB((int)drMDS["AC1"], 24)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 ADL Patterns Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["AC1N"], 17)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 ADL Patterns Invalid" });
                        }

                        blnOneOfdxIsSet = false;
                        blnOneOfdxNIsSet = false;
                        // Sub-group four reads bits 18 to 22 and closes at 23.
                        for (intCnt = 18; intCnt <= 23 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["AC1"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["AC1N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["AC1"], 23) ||
                                                BinaryFormat.IsSetB((int)drMDS["AC1N"], 23))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 Involvement Patterns Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["AC1"], 23)
                                && !BinaryFormat.IsSetB((int)drMDS["AC1"], 24)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 Involvement Patterns Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["AC1N"], 23)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "AC1 Involvement Patterns Invalid" });
                        }

                        blnOneOfdxIsSet = false;
                        blnOneOfdxNIsSet = false;
                        // The whole-section check rescans all of bits 0 to 23, so its flags are
                        // cleared once more first.
                        blnxNIsSet = false;
                        // blnxNIsSet becomes true if any of bits 0 to 23 is clear in both AC1 and
                        // AC1N. It is the only flag here that tracks an unanswered position rather
                        // than a set one.
                        for (intCnt = 0; intCnt <= 24 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["AC1"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["AC1N"], intCnt))
                                blnOneOfdxNIsSet = true;
                            if ((!BinaryFormat.IsSetB((int)drMDS["AC1"], intCnt)) &&
                                (!BinaryFormat.IsSetB((int)drMDS["AC1N"], intCnt)))
                                blnxNIsSet = true;
                        }
                        // Bit 24 of AC1 is the section-wide closing bit. It may not coexist with
                        // any set option bit in AC1, and it may never be set in AC1N.
                        if (blnOneOfdxIsSet && BinaryFormat.IsSetB((int)drMDS["AC1"], 24)) {
                            // The scan covers bits 0 to 23, which includes the sub-group closing
                            // bits 7, 11, 17 and 23. AC1 with both bit 7 and bit 24 set therefore
                            // lands here.
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "AC1y Invalid"
                            });
                        } else if (!blnOneOfdxIsSet
                                && !blnxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["AC1"], 24)
                                && !BinaryFormat.IsSetB((int)drMDS["AC1N"], 24)) {
                            // Reached when AC1 has none of bits 0 to 23 set, every one of those
                            // positions is set in AC1N, and bit 24 is clear in both. For example,
                            // AC1 = 0 with AC1N holding bits 0 to 23 fails.
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "AC1y Invalid"
                            });
                        } else if (BinaryFormat.IsSetB((int)drMDS["AC1N"], 24)) {
                            // AC1N bit 24 fails even when nothing else does, for example AC1 = bit
                            // 24 with AC1N = bit 24.
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "AC1y Invalid"
                            });
                        }
                    } else {
                        // A null AC1 adds one row and skips every sub-group.
                        dtError.Rows.Add(new object[] { "Fatal Error", "AC1 Invalid" });
                    }

                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }
                //X's do not answer these.
                if ((drMDS["RecordType"].ToString() == "A") ||
                    (drMDS["RecordType"].ToString() == "AM") |
                    (drMDS["RecordType"].ToString() == "AO") |
                    (drMDS["RecordType"].ToString() == "Y") |
                    (drMDS["RecordType"].ToString() == "YM") |
                    (drMDS["RecordType"].ToString() == "YO") |
                    (drMDS["RecordType"].ToString() == "Q") |
                    (drMDS["RecordType"].ToString() == "QM") |
                    (drMDS["RecordType"].ToString() == "QO") |
                    (drMDS["RecordType"].ToString() == "OM")) {
                    // CMS 2008 SPECS
                    if ((drMDS["A2"].ToString().Trim().Length == 0)) {
                        // ToString turns a null A2 into an empty string, so null and blank both
                        // fail.
                        dtError.Rows.Add(new object[] { "Fatal Error", "A2 Invalid" });
                    }

                    // CMS 2008 SPECS
                    try {
                        // A3A gets a cast-only date test. The NY section S checks and the W checks
                        // read A3A again later.
                        dtBirthDate = (DateTime)drMDS["A3A"];
                    } catch {
                        dtError.Rows.Add(new object[] { "Fatal Error", "A3A Invalid" });
                    }
                }

                // The A4A gate adds R to the ten record types above.
                if (drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM" |
                    drMDS["RecordType"].ToString() == "R") {
                    // A4A is checked only when its text is non-blank, so an empty A4A passes.
                    if (((drMDS["A4A"].ToString().Trim().Length > 0))) {
                        try {
                            dtBirthDate = (DateTime)drMDS["A4A"];
                        } catch {
                            dtError.Rows.Add(new object[] { "Fatal Error", "A4A Invalid" });
                        }
                    }
                }

                if ((drMDS["RecordType"].ToString() == "R")) {
                    // A4B applies only to "R" records, and -1 counts as unanswered.
                    if (((drMDS["A4B"] == DBNull.Value)) || ((int)drMDS["A4B"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "A4B Invalid" });
                    }
                }

                // A5 applies to A, AM, AO, Y, YM, YO, QM and OM; Q and QO are not in this list.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["A5"] == DBNull.Value)) || ((int)drMDS["A5"] == -1)) {
                        //Shows up before Roster
                        dtError.Rows.Add(new object[] { "Fatal Error", "A5 Invalid" });
                    }
                }

                // This condition recurs for many items. Record types A, AM, AO, Y, YM and YO
                // always qualify. Any other type qualifies only when its second character is 'M'
                // and the facility's MDSEnableMPAF is exactly 0. A null attribute turns the extra
                // clause off.
                if ((drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                      drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                      drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                     (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                      drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M"))) {
                    //FACILITY LEVEL!!!!!
                    if (((drMDS["A7"] == DBNull.Value))) {
                        // A7 only needs to be non-null here. Its bits are read again by the CT
                        // section S checks.
                        dtError.Rows.Add(new object[] { "Fatal Error", "A7 Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (!(drMDS["A9"] == DBNull.Value)) {
                        // The flags are expected to be false on entry; they were cleared at the
                        // end of the section AB block. If this block is moved, a reset must come
                        // first.
                        for (intCnt = 0; intCnt <= 6 - 1; intCnt++) {
                            // A9 uses option bits 0 to 5 with closing bit 6, and A9N is cast, so
                            // it must be non-null whenever A9 is. For example, A9 holding bit 6
                            // alone passes, while A9 with bits 0 and 6 fails.
                            if (BinaryFormat.IsSetB((int)drMDS["A9"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["A9N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["A9"], 6) ||
                                                BinaryFormat.IsSetB((int)drMDS["A9N"], 6))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "A9 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["A9"], 6)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "A9 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["A9N"], 6)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "A9 Invalid" });
                        }
                    } else {
                        // A null A9 is an error by itself.
                        dtError.Rows.Add(new object[] { "Fatal Error", "A9 Invalid" });
                    }

                    // CMS 2008 SPECS
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                    // A10 uses option bits 0 to 7 with closing bit 8, starting from the flags
                    // cleared just above.
                    if (!(drMDS["A10"] == DBNull.Value)) {
                        for (intCnt = 0; intCnt <= 8 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["A10"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["A10N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["A10"], 8) ||
                                                BinaryFormat.IsSetB((int)drMDS["A10N"], 8))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "A10 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["A10"], 8)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "A10 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["A10N"], 8)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "A10 Invalid" });
                        }
                    } else {
                        // A null A10 is an error, and A10N is not read.
                        dtError.Rows.Add(new object[] { "Fatal Error", "A10 Invalid" });
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                // blnWasChecked holds "B1 == 1" for the B, C, D and E items below. When it is
                // true, each single-value item must be -1 and each bitmask item must be 0. When it
                // is false, -1 is rejected and bitmask items follow the closing-bit rule.
                blnWasChecked = false;
                // Clearing the flag before the gate leaves it false for record types outside this
                // list. Later items that read it then treat B1 as not 1 for those records. The
                // gate covers the ten types A, AM, AO, Y, YM, YO, Q, QM, QO and OM.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["B1"] == DBNull.Value)) || ((int)drMDS["B1"] == -1)) {
                        // A null or -1 B1 leaves the flag false, so the following items are held
                        // to the normal rule.
                        dtError.Rows.Add(new object[] { "Fatal Error", "B1 Invalid" });
                    } else {

                        // Only the value 1 sets the flag; 0 and other values leave the items
                        // required.
                        if ((int)drMDS["B1"] == 1) {
                            blnWasChecked = true;
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["B2A"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "B2A Invalid" });
                    } else {
                        // With B1 = 1, a B2A of 2 adds "B2A Invalid"; with B1 = 0, a B2A of -1
                        // does. A null B2A fails either way.
                        if (blnWasChecked) {
                            if (!((int)drMDS["B2A"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B2A Invalid" });
                            }
                        } else {
                            if (((int)drMDS["B2A"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B2A Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["B2B"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "B2B Invalid" });
                    } else {
                        // B2B applies the same B1 rule, but in the B1 = 1 case it writes the
                        // "Consistency Invalid (B1)" text.
                        if (blnWasChecked) {
                            if (!((int)drMDS["B2B"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B2B Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["B2B"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B2B Invalid" });
                            }
                        }
                    }
                }

                // B3 applies to A, AM, AO, Y, YM, YO, QM and OM.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["B3"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "B3 Invalid" });
                    } else {

                        if (blnWasChecked) {
                            // With B1 == 1, any set bit in B3 is an error; otherwise the usual
                            // closing-bit rule applies with bit 4.
                            if (((int)drMDS["B3"] > 0)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B3 Consistency Invalid (B1)" });
                            }
                        } else {
                            // B3 uses option bits 0 to 3 with closing bit 4, and B3N is cast only
                            // on this path. For example, B1 = 0 with B3 holding bit 4 alone
                            // passes.
                            for (intCnt = 0; intCnt <= 4 - 1; intCnt++) {
                                if (BinaryFormat.IsSetB((int)drMDS["B3"], intCnt))
                                    blnOneOfdxIsSet = true;
                                if (BinaryFormat.IsSetB((int)drMDS["B3N"], intCnt))
                                    blnOneOfdxNIsSet = true;
                            }
                            if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["B3"], 4) ||
                                                    BinaryFormat.IsSetB((int)drMDS["B3N"], 4))) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B3 Invalid" });
                            } else if (!blnOneOfdxIsSet
                                    && !blnOneOfdxNIsSet
                                    && !BinaryFormat.IsSetB((int)drMDS["B3"], 4)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B3 Invalid" });
                            } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["B3N"], 4)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B3 Invalid" });
                            }
                        }
                    }
                    // The flags are cleared after each bitmask group so the next group starts from
                    // false.
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                // B4 and B5A to B5F use the same ten record types as B1. Each follows the B1 rule:
                // -1 is required when B1 is 1 and refused otherwise.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["B4"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "B4 Invalid" });
                    } else {
                        // For example, B1 = 1 with B4 = 0 adds "B4 Consistency Invalid (B1)".
                        if (blnWasChecked) {
                            if (!((int)drMDS["B4"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B4 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["B4"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B4 Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["B5A"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "B5A Invalid" });
                    } else {
                        // With B1 = 0, a B5A of 0 passes; only -1 is refused.
                        if (blnWasChecked) {
                            if (!((int)drMDS["B5A"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5A Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["B5A"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5A Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["B5B"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "B5B Invalid" });
                    } else {
                        // A null B5B fails whatever B1 holds, before the flag is looked at.
                        if (blnWasChecked) {
                            if (!((int)drMDS["B5B"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5B Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["B5B"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5B Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["B5C"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "B5C Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["B5C"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5C Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["B5C"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5C Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["B5D"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "B5D Invalid" });
                    } else {
                        // With B1 = 1, B5D = -1 passes and B5D = 1 fails.
                        if (blnWasChecked) {
                            if (!((int)drMDS["B5D"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5D Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["B5D"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5D Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["B5E"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "B5E Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["B5E"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5E Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["B5E"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5E Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["B5F"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "B5F Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["B5F"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5F Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["B5F"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B5F Invalid" });
                            }
                        }
                    }
                }

                // B6 to C3 use the MPAF-aware gate. With MDSEnableMPAF = 0, QM and OM records are
                // also checked; with it null or non-zero, only A, AM, AO, Y, YM and YO are.
                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["B6"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "B6 Invalid" });
                    } else {
                        // B6 follows the same B1 rule as B2B.
                        if (blnWasChecked) {
                            if (!((int)drMDS["B6"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B6 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["B6"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "B6 Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["C1"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "C1 Invalid" });
                    } else {
                        // C1 follows the same B1 rule.
                        if (blnWasChecked) {
                            if (!((int)drMDS["C1"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C1 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["C1"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C1 Invalid" });
                            }
                        }
                    }
                    // CMS 2008 SPECS
                    if (((drMDS["C2"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "C2 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            // For bitmask items, the B1 = 1 case tests the whole value: any value
                            // above 0 fails, while 0 or a negative value passes. C2N is not read
                            // on this path.
                            if (((int)drMDS["C2"] > 0)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C2 Consistency Invalid (B1)" });
                            }
                        } else {
                            // C2 uses option bits 0 to 2 with closing bit 3.
                            for (intCnt = 0; intCnt <= 3 - 1; intCnt++) {
                                if (BinaryFormat.IsSetB((int)drMDS["C2"], intCnt))
                                    blnOneOfdxIsSet = true;
                                if (BinaryFormat.IsSetB((int)drMDS["C2N"], intCnt))
                                    blnOneOfdxNIsSet = true;
                            }
                            if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["C2"], 3) ||
                                                    BinaryFormat.IsSetB((int)drMDS["C2N"], 3))) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C2 Invalid" });
                            } else if (!blnOneOfdxIsSet
                                    && !blnOneOfdxNIsSet
                                    && !BinaryFormat.IsSetB((int)drMDS["C2"], 3)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C2 Invalid" });
                            } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["C2N"], 3)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C2 Invalid" });
                            }
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // CMS 2008 SPECS
                    if (((drMDS["C3"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "C3 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (((int)drMDS["C3"] > 0)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C3 Consistency Invalid (B1)" });
                            }
                        } else {
                            // C3 uses option bits 0 to 5 with closing bit 6. For example, C3 = 0
                            // with C3N = bit 2 fails unless C3N also holds bit 6.
                            for (intCnt = 0; intCnt <= 6 - 1; intCnt++) {
                                if (BinaryFormat.IsSetB((int)drMDS["C3"], intCnt))
                                    blnOneOfdxIsSet = true;
                                if (BinaryFormat.IsSetB((int)drMDS["C3N"], intCnt))
                                    blnOneOfdxNIsSet = true;
                            }
                            if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["C3"], 6) ||
                                                    BinaryFormat.IsSetB((int)drMDS["C3N"], 6))) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C3 Invalid" });
                            } else if (!blnOneOfdxIsSet
                                    && !blnOneOfdxNIsSet
                                    && !BinaryFormat.IsSetB((int)drMDS["C3"], 6)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C3 Invalid" });
                            } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["C3N"], 6)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C3 Invalid" });
                            }
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                // C4 applies to A, AM, AO, Y, YM, Q, QM, QO and OM; YO is not in this list.
                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "Q" ||
                    drMDS["RecordType"].ToString() == "QM" || drMDS["RecordType"].ToString() == "QO" ||
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["C4"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "C4 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["C4"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C4 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["C4"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C4 Invalid" });
                            }
                        }
                    }
                }

                // C5 uses the MPAF-aware gate and the B1 rule.
                if ((drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                     drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                     drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M"))) {
                    // CMS 2008 SPECS
                    if (((drMDS["C5"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "C5 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["C5"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C5 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["C5"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C5 Invalid" });
                            }
                        }
                    }
                }

                // C6 uses the same nine record types as C4.
                if ((drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "Q" ||
                    drMDS["RecordType"].ToString() == "QM" ||
                    drMDS["RecordType"].ToString() == "QO" ||
                    drMDS["RecordType"].ToString() == "OM")) {
                    // CMS 2008 SPECS
                    if (((drMDS["C6"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "C6 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["C6"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C6 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["C6"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C6 Invalid" });
                            }
                        }
                    }
                }


                // C7 uses the MPAF-aware gate.
                if ((drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                     drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                     drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M"))) {
                    // CMS 2008 SPECS
                    if (((drMDS["C7"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "C7 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["C7"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C7 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["C7"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "C7 Invalid" });
                            }
                        }
                    }
                }

                // D1 applies only to A, AM, AO, Y, YM, QM and OM.
                if ((drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                     drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                     drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "QM" ||
                     drMDS["RecordType"].ToString() == "OM")) {
                    // CMS 2008 SPECS
                    if (((drMDS["D1"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "D1 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["D1"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "D1 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["D1"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "D1 Invalid" });
                            }
                        }
                    }
                }

                // D2 and D3 use the MPAF-aware gate.
                if (drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["D2"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "D2 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (((int)drMDS["D2"] > 0)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "D2 Consistency Invalid (B1)" });
                            }
                        } else {
                            // D2 has only option bits 0 and 1 and closes at bit 2. D2 holding bit
                            // 2 alone passes, while D2 with bits 0 and 2 fails.
                            for (intCnt = 0; intCnt <= 2 - 1; intCnt++) {
                                if (BinaryFormat.IsSetB((int)drMDS["D2"], intCnt))
                                    blnOneOfdxIsSet = true;
                                if (BinaryFormat.IsSetB((int)drMDS["D2N"], intCnt))
                                    blnOneOfdxNIsSet = true;
                            }
                            if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["D2"], 2) ||
                                                    BinaryFormat.IsSetB((int)drMDS["D2N"], 2))) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "D2 Invalid" });
                            } else if (!blnOneOfdxIsSet
                                    && !blnOneOfdxNIsSet
                                    && !BinaryFormat.IsSetB((int)drMDS["D2"], 2)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "D2 Invalid" });
                            } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["D2N"], 2)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "D2 Invalid" });
                            }
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // CMS 2008 SPECS
                    if (((drMDS["D3"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "D3 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            // D3 returns to the single-value B1 rule.
                            if (!((int)drMDS["D3"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "D3 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["D3"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "D3 Invalid" });
                            }
                        }
                    }
                }

                // E1A to E1P and E2 apply to the ten record types of the B1 gate, and each follows
                // the B1 rule.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["E1A"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1A Invalid" });
                    } else {
                        // For example, B1 = 0 with E1A = -1 adds "E1A Invalid", while B1 = 0 with
                        // E1A = 0 passes.
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1A"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1A Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1A"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1A Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1B"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1B Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1B"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1B Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1B"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1B Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1C"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1C Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1C"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1C Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1C"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1C Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1D"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1D Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1D"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1D Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1D"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1D Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1E"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1E Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1E"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1E Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1E"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1E Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1F"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1F Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1F"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1F Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1F"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1F Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1G"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1G Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1G"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1G Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1G"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1G Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1H"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1H Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1H"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1H Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1H"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1H Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1I"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1I Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1I"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1I Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1I"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1I Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1J"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1J Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1J"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1J Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1J"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1J Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1K"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1K Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1K"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1K Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1K"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1K Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1L"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1L Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1L"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1L Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1L"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1L Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1M"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1M Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1M"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1M Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1M"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1M Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1N"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1N Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1N"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1N Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1N"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1N Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1O"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1O Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1O"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1O Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1O"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1O Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E1P"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E1P Invalid" });
                    } else {
                        // E1P is the last E1 item; the E2 check below reads all sixteen E1 values
                        // again.
                        if (blnWasChecked) {
                            if (!((int)drMDS["E1P"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1P Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E1P"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E1P Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E2"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E2 Invalid" });
                    } else {
                        // E2 takes the B1 rule first and then, when it is 1 or 2, the cross-item
                        // rule below, so one record can get both rows.
                        if (blnWasChecked) {
                            if (!((int)drMDS["E2"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E2 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E2"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E2 Invalid" });
                            }
                        }
                        // E2 values 1 and 2 require at least one of E1A to E1P to be 1 or 2. The
                        // casts assume none of those columns is null. A null one already gave its
                        // own error above, but would throw here.
                        if ((int)drMDS["E2"] == 1 || (int)drMDS["E2"] == 2) {
                            // For example, E2 = 1 with every E1 item at 0 fails, while the same
                            // record with E1C = 2 passes.
                            if (((int)drMDS["E1A"] != 1 && (int)drMDS["E1A"] != 2 &&
                                 (int)drMDS["E1B"] != 1 && (int)drMDS["E1B"] != 2 &&
                                 (int)drMDS["E1C"] != 1 && (int)drMDS["E1C"] != 2 &&
                                 (int)drMDS["E1D"] != 1 && (int)drMDS["E1D"] != 2 &&
                                 (int)drMDS["E1E"] != 1 && (int)drMDS["E1E"] != 2 &&
                                 (int)drMDS["E1F"] != 1 && (int)drMDS["E1F"] != 2 &&
                                 (int)drMDS["E1G"] != 1 && (int)drMDS["E1G"] != 2 &&
                                 (int)drMDS["E1H"] != 1 && (int)drMDS["E1H"] != 2 &&
                                 (int)drMDS["E1I"] != 1 && (int)drMDS["E1I"] != 2 &&
                                 (int)drMDS["E1J"] != 1 && (int)drMDS["E1J"] != 2 &&
                                 (int)drMDS["E1K"] != 1 && (int)drMDS["E1K"] != 2 &&
                                 (int)drMDS["E1L"] != 1 && (int)drMDS["E1L"] != 2 &&
                                 (int)drMDS["E1M"] != 1 && (int)drMDS["E1M"] != 2 &&
                                 (int)drMDS["E1N"] != 1 && (int)drMDS["E1N"] != 2 &&
                                 (int)drMDS["E1O"] != 1 && (int)drMDS["E1O"] != 2 &&
                                 (int)drMDS["E1P"] != 1 && (int)drMDS["E1P"] != 2)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E2 Consistency Invalid (E1A - E1P)" });
                            }
                        }
                    }
                }

                // E3 uses the MPAF-aware gate with the B1 rule.
                if (drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["E3"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E3 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E3"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E3 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E3"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E3 Invalid" });
                            }
                        }
                    }
                }

                // E4AA to E4EB use the ten-type gate and the B1 rule, with one pair per letter.
                if (drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "YO" ||
                    drMDS["RecordType"].ToString() == "Q" ||
                    drMDS["RecordType"].ToString() == "QM" ||
                    drMDS["RecordType"].ToString() == "QO" ||
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["E4AA"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E4AA Invalid" });
                    } else {
                        // For example, B1 = 1 with E4AA = -1 passes, while B1 = 1 with E4AA = 0
                        // fails.
                        if (blnWasChecked) {
                            if (!((int)drMDS["E4AA"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4AA Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E4AA"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4AA Invalid" });
                            }
                        }
                    }
                    // CMS 2008 SPECS
                    if (((drMDS["E4AB"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E4AB Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E4AB"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4AB Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E4AB"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4AB Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["E4BA"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E4BA Invalid" });
                    } else {
                        // The B, C, D and E pairs of E4 repeat the A pair's B1 rule for both of
                        // their columns.
                        if (blnWasChecked) {
                            if (!((int)drMDS["E4BA"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4BA Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E4BA"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4BA Invalid" });
                            }
                        }
                    }
                    // CMS 2008 SPECS
                    if (((drMDS["E4BB"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E4BB Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E4BB"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4BB Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E4BB"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4BB Invalid" });
                            }
                        }
                    }
                    // CMS 2008 SPECS
                    if (((drMDS["E4CA"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E4CA Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E4CA"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4CA Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E4CA"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4CA Invalid" });
                            }
                        }
                    }
                    // CMS 2008 SPECS
                    if (((drMDS["E4CB"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E4CB Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E4CB"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4CB Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E4CB"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4CB Invalid" });
                            }
                        }
                    }
                    // CMS 2008 SPECS
                    if (((drMDS["E4DA"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E4DA Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E4DA"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4DA Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E4DA"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4DA Invalid" });
                            }
                        }
                    }
                    // CMS 2008 SPECS
                    if (((drMDS["E4DB"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E4DB Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E4DB"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4DB Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E4DB"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4DB Invalid" });
                            }
                        }
                    }
                    // CMS 2008 SPECS
                    if (((drMDS["E4EA"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E4EA Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E4EA"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4EA Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E4EA"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4EA Invalid" });
                            }
                        }
                    }
                    // CMS 2008 SPECS
                    if (((drMDS["E4EB"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E4EB Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E4EB"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4EB Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E4EB"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E4EB Invalid" });
                            }
                        }
                    }
                }

                // E5 and F1 to F3 use the MPAF-aware gate.
                if (drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["E5"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "E5 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["E5"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E5 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["E5"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "E5 Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["F1"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "F1 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            // As with C2, the B1 = 1 case accepts 0 or below and fails any
                            // positive F1.
                            if ((int)drMDS["F1"] > 0) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F1 Consistency Invalid (B1)" });
                            }
                        } else {
                            // F1 uses option bits 0 to 5 with closing bit 6.
                            for (intCnt = 0; intCnt <= 6 - 1; intCnt++) {
                                if (BinaryFormat.IsSetB((int)drMDS["F1"], intCnt))
                                    blnOneOfdxIsSet = true;
                                if (BinaryFormat.IsSetB((int)drMDS["F1N"], intCnt))
                                    blnOneOfdxNIsSet = true;
                            }
                            if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["F1"], 6) ||
                                                    BinaryFormat.IsSetB((int)drMDS["F1N"], 6))) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F1 Invalid" });
                            } else if (!blnOneOfdxIsSet
                                    && !blnOneOfdxNIsSet
                                    && !BinaryFormat.IsSetB((int)drMDS["F1"], 6)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F1 Invalid" });
                            } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["F1N"], 6)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F1 Invalid" });
                            }
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // CMS 2008 SPECS
                    if (((drMDS["F2"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "F2 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if ((int)drMDS["F2"] > 0) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F2 Consistency Invalid (B1)" });
                            }
                        } else {
                            // F2 uses option bits 0 to 6 with closing bit 7.
                            for (intCnt = 0; intCnt <= 7 - 1; intCnt++) {
                                if (BinaryFormat.IsSetB((int)drMDS["F2"], intCnt))
                                    blnOneOfdxIsSet = true;
                                if (BinaryFormat.IsSetB((int)drMDS["F2N"], intCnt))
                                    blnOneOfdxNIsSet = true;
                            }
                            if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["F2"], 7) ||
                                                    BinaryFormat.IsSetB((int)drMDS["F2N"], 7))) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F2 Invalid" });
                            } else if (!blnOneOfdxIsSet
                                    && !blnOneOfdxNIsSet
                                    && !BinaryFormat.IsSetB((int)drMDS["F2"], 7)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F2 Invalid" });
                            } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["F2N"], 7)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F2 Invalid" });
                            }
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                    // CMS 2008 SPECS
                    if (((drMDS["F3"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "F3 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if ((int)drMDS["F3"] > 0) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F3 Consistency Invalid (B1)" });
                            }
                        } else {
                            // F3 uses option bits 0 to 2 with closing bit 3; F3 holding bit 3
                            // alone passes.
                            for (intCnt = 0; intCnt <= 3 - 1; intCnt++) {
                                if (BinaryFormat.IsSetB((int)drMDS["F3"], intCnt))
                                    blnOneOfdxIsSet = true;
                                if (BinaryFormat.IsSetB((int)drMDS["F3N"], intCnt))
                                    blnOneOfdxNIsSet = true;
                            }
                            if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["F3"], 3) ||
                                                    BinaryFormat.IsSetB((int)drMDS["F3N"], 3))) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F3 Invalid" });
                            } else if (!blnOneOfdxIsSet
                                    && !blnOneOfdxNIsSet
                                    && !BinaryFormat.IsSetB((int)drMDS["F3"], 3)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F3 Invalid" });
                            } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["F3N"], 3)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "F3 Invalid" });
                            }
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                }

                // The G1 pairs apply to the ten-type list and do not depend on B1; each item fails
                // when null or -1.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["G1AA"] == DBNull.Value)) || ((int)drMDS["G1AA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1AA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1AB"] == DBNull.Value)) || ((int)drMDS["G1AB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1AB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if ((!(drMDS["G1AA"] == DBNull.Value)) && (!(drMDS["G1AB"] == DBNull.Value)) &&
                        (((int)drMDS["G1AA"] == 8) || ((int)drMDS["G1AB"] == 8))) {
                        // Inside each G1 pair, the value 8 is all-or-nothing: if either item is 8,
                        // both must be 8. For example, G1AA = 8 with G1AB = 2 fails.
                        if (((int)drMDS["G1AA"] != 8) || ((int)drMDS["G1AB"] != 8)) {
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "G1AA/G1AB Consistency Invalid"
                            });
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1BA"] == DBNull.Value)) || ((int)drMDS["G1BA"] == -1)) {
                        // Each G1 pair checks both of its items for null or -1 first, and then
                        // applies the paired 8 rule.
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1BA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1BB"] == DBNull.Value)) || ((int)drMDS["G1BB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1BB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if ((!(drMDS["G1BA"] == DBNull.Value)) && !(drMDS["G1BB"] == DBNull.Value) &&
                        (((int)drMDS["G1BA"] == 8) || ((int)drMDS["G1BB"] == 8))) {
                        // The pair check is skipped when either item of the pair is null, since
                        // the null item has already added its own row.
                        if (((int)drMDS["G1BA"] != 8) || ((int)drMDS["G1BB"] != 8)) {
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "G1BA/G1BB Consistency Invalid"
                            });
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1CA"] == DBNull.Value)) || ((int)drMDS["G1CA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1CA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1CB"] == DBNull.Value)) || ((int)drMDS["G1CB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1CB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if ((!(drMDS["G1CA"] == DBNull.Value)) && !(drMDS["G1CB"] == DBNull.Value) &&
                        (((int)drMDS["G1CA"] == 8) || ((int)drMDS["G1CB"] == 8))) {
                        // For example, G1CA = 3 with G1CB = 8 fails, while G1CA = 8 with G1CB = 8
                        // passes.
                        if (((int)drMDS["G1CA"] != 8) || ((int)drMDS["G1CB"] != 8)) {
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "G1CA/G1CB Consistency Invalid"
                            });
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1DA"] == DBNull.Value)) || ((int)drMDS["G1DA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1DA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1DB"] == DBNull.Value)) || ((int)drMDS["G1DB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1DB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if ((!(drMDS["G1DA"] == DBNull.Value)) && !(drMDS["G1DB"] == DBNull.Value) &&
                        (((int)drMDS["G1DA"] == 8) || ((int)drMDS["G1DB"] == 8))) {
                        if (((int)drMDS["G1DA"] != 8) || ((int)drMDS["G1DB"] != 8)) {
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "G1DA/G1DB Consistency Invalid"
                            });
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1EA"] == DBNull.Value)) || ((int)drMDS["G1EA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1EA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1EB"] == DBNull.Value)) || ((int)drMDS["G1EB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1EB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if ((!(drMDS["G1EA"] == DBNull.Value)) && !(drMDS["G1EB"] == DBNull.Value) &&
                        (((int)drMDS["G1EA"] == 8) || ((int)drMDS["G1EB"] == 8))) {
                        if (((int)drMDS["G1EA"] != 8) || ((int)drMDS["G1EB"] != 8)) {
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "G1EA/G1EB Consistency Invalid"
                            });
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1FA"] == DBNull.Value)) || ((int)drMDS["G1FA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1FA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1FB"] == DBNull.Value)) || ((int)drMDS["G1FB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1FB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if ((!(drMDS["G1FA"] == DBNull.Value)) && !(drMDS["G1FB"] == DBNull.Value) &&
                        (((int)drMDS["G1FA"] == 8) || ((int)drMDS["G1FB"] == 8))) {
                        if (((int)drMDS["G1FA"] != 8) || ((int)drMDS["G1FB"] != 8)) {
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "G1FA/G1FB Consistency Invalid"
                            });
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1GA"] == DBNull.Value)) || ((int)drMDS["G1GA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1GA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1GB"] == DBNull.Value)) || ((int)drMDS["G1GB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1GB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if ((!(drMDS["G1GA"] == DBNull.Value)) && !(drMDS["G1GB"] == DBNull.Value) &&
                        (((int)drMDS["G1GA"] == 8) || ((int)drMDS["G1GB"] == 8))) {
                        if (((int)drMDS["G1GA"] != 8) || ((int)drMDS["G1GB"] != 8)) {
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "G1GA/G1GB Consistency Invalid"
                            });
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1HA"] == DBNull.Value)) || ((int)drMDS["G1HA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1HA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1HB"] == DBNull.Value)) || ((int)drMDS["G1HB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1HB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if ((!(drMDS["G1HA"] == DBNull.Value)) && !(drMDS["G1HB"] == DBNull.Value) &&
                        (((int)drMDS["G1HA"] == 8) || ((int)drMDS["G1HB"] == 8))) {
                        if (((int)drMDS["G1HA"] != 8) || ((int)drMDS["G1HB"] != 8)) {
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "G1HA/G1HB Consistency Invalid"
                            });
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1IA"] == DBNull.Value)) || ((int)drMDS["G1IA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1IA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1IB"] == DBNull.Value)) || ((int)drMDS["G1IB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1IB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if ((!(drMDS["G1IA"] == DBNull.Value)) && !(drMDS["G1IB"] == DBNull.Value) &&
                        (((int)drMDS["G1IA"] == 8) || ((int)drMDS["G1IB"] == 8))) {
                        if (((int)drMDS["G1IA"] != 8) || ((int)drMDS["G1IB"] != 8)) {
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "G1IA/G1IB Consistency Invalid"
                            });
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1JA"] == DBNull.Value)) || ((int)drMDS["G1JA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1JA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G1JB"] == DBNull.Value)) || ((int)drMDS["G1JB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G1JB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if ((!(drMDS["G1JA"] == DBNull.Value)) && !(drMDS["G1JB"] == DBNull.Value) &&
                        (((int)drMDS["G1JA"] == 8) || ((int)drMDS["G1JB"] == 8))) {
                        if (((int)drMDS["G1JA"] != 8) || ((int)drMDS["G1JB"] != 8)) {
                            dtError.Rows.Add(new object[] {
                                "Fatal Error", "G1JA/G1JB Consistency Invalid"
                            });
                        }
                    }

                    // CMS 2008 SPECS   
                    if (((drMDS["G2A"] == DBNull.Value)) || ((int)drMDS["G2A"] == -1)) {
                        // G2A is required here for the ten types, while its partner G2B below uses
                        // the MPAF-aware gate.
                        dtError.Rows.Add(new object[] { "Fatal Error", "G2A Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "AM" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["G2B"] == DBNull.Value)) || ((int)drMDS["G2B"] == -1)) {
                        // G2B fails when null or -1.
                        dtError.Rows.Add(new object[] { "Fatal Error", "G2B Invalid" });
                    }
                }

                // CMS 2008 SPECS
                if ((!(drMDS["G2A"] == DBNull.Value)) && !(drMDS["G2B"] == DBNull.Value) &&
                    (((int)drMDS["G2A"] == 8) || ((int)drMDS["G2B"] == 8))) {
                    // This pair check sits outside any record-type gate. It runs for every record
                    // type other than X whenever both items are non-null.
                    if (((int)drMDS["G2A"] != 8) || ((int)drMDS["G2B"] != 8)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G2A/G2B Consistency Invalid" });
                    }
                }

                // G3A and G3B apply to twelve types: the ten-type list plus O and OO.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "O" |
                    drMDS["RecordType"].ToString() == "OM" |
                    drMDS["RecordType"].ToString() == "OO") {
                    // CMS 2008 SPECS
                    if (((drMDS["G3A"] == DBNull.Value)) || ((int)drMDS["G3A"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G3A Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G3B"] == DBNull.Value)) || ((int)drMDS["G3B"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G3B Invalid" });
                    }
                }

                // The G4 items use the ten-type list, and each fails when null or -1.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["G4AA"] == DBNull.Value)) || ((int)drMDS["G4AA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4AA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G4AB"] == DBNull.Value)) || ((int)drMDS["G4AB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4AB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G4BA"] == DBNull.Value)) || ((int)drMDS["G4BA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4BA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G4BB"] == DBNull.Value)) || ((int)drMDS["G4BB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4BB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G4CA"] == DBNull.Value)) || ((int)drMDS["G4CA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4CA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G4CB"] == DBNull.Value)) || ((int)drMDS["G4CB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4CB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G4DA"] == DBNull.Value)) || ((int)drMDS["G4DA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4DA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G4DB"] == DBNull.Value)) || ((int)drMDS["G4DB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4DB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G4EA"] == DBNull.Value)) || ((int)drMDS["G4EA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4EA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G4EB"] == DBNull.Value)) || ((int)drMDS["G4EB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4EB Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G4FA"] == DBNull.Value)) || ((int)drMDS["G4FA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4FA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["G4FB"] == DBNull.Value)) || ((int)drMDS["G4FB"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G4FB Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "AM" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["G5"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G5 Invalid" });
                    } else {
                        // G5 uses option bits 0 to 3 with closing bit 4, and has no B1 rule.
                        for (intCnt = 0; intCnt <= 4 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["G5"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["G5N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["G5"], 4) ||
                                                BinaryFormat.IsSetB((int)drMDS["G5N"], 4))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "G5 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["G5"], 4)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "G5 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["G5N"], 4)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "G5 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                // && binds tighter than ||. The record-type list is combined with "form not 3 or
                // 8", and the MPAF clause is ORed on separately. An MPAF record therefore
                // qualifies even on form 3 or 8.
                if (((drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "YO" ||
                    drMDS["RecordType"].ToString() == "Q" ||
                    drMDS["RecordType"].ToString() == "QM" ||
                    drMDS["RecordType"].ToString() == "QO")) && (((int)drMDS["xMDSFormID"] != 3) &&
                                                           ((int)drMDS["xMDSFormID"] != 8)) ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["G6"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G6 Invalid" });
                    } else {
                        // G6 uses bits 0 to 4 as options and bit 5 as the closing bit. It uses the
                        // same form-and-MPAF gate as H2, J1 and K5.
                        for (intCnt = 0; intCnt <= 5 - 1; intCnt++)
                        {
                            if (BinaryFormat.IsSetB((int)drMDS["G6"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["G6N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["G6"], 5) ||
                                                BinaryFormat.IsSetB((int)drMDS["G6N"], 5))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "G6 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["G6"], 5)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "G6 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["G6N"], 5)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "G6 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                // G7 applies to A, AM, AO, Y, YM, YO, QM and OM.
                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    drMDS["RecordType"].ToString() == "QM" || drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["G7"] == DBNull.Value)) || ((int)drMDS["G7"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G7 Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "AM" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["G8"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "G8 Invalid" });
                    } else {
                        // G8 uses option bits 0 to 3 with closing bit 4.
                        for (intCnt = 0; intCnt <= 4 - 1; intCnt++)
                        {
                            if (BinaryFormat.IsSetB((int)drMDS["G8"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["G8N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["G8"], 4) ||
                                                BinaryFormat.IsSetB((int)drMDS["G8N"], 4))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "G8 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["G8"], 4)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "G8 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["G8N"], 4)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "G8 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // CMS 2008 SPECS
                    if (((drMDS["G9"] == DBNull.Value)) || ((int)drMDS["G9"] == -1)) {
                        // G9 fails when null or -1.
                        dtError.Rows.Add(new object[] { "Fatal Error", "G9 Invalid" });
                    }
                }

                // H1A and H1B use the ten-type list.
                if (drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "YO" ||
                    drMDS["RecordType"].ToString() == "Q" ||
                    drMDS["RecordType"].ToString() == "QM" ||
                    drMDS["RecordType"].ToString() == "QO" ||
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["H1A"] == DBNull.Value)) || ((int)drMDS["H1A"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "H1A Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["H1B"] == DBNull.Value)) || ((int)drMDS["H1B"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "H1B Invalid" });
                    }
                }

                // H2 and H3 share the G6 gate: the listed types on forms other than 3 and 8, or
                // any MPAF-gated 'M' type.
                if (((drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "YO" ||
                    drMDS["RecordType"].ToString() == "Q" ||
                    drMDS["RecordType"].ToString() == "QM" ||
                    drMDS["RecordType"].ToString() == "QO")) && (((int)drMDS["xMDSFormID"] != 3) &&
                                                           ((int)drMDS["xMDSFormID"] != 8)) ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["H2"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "H2 Invalid" });
                    } else {
                        // H2 uses option bits 0 to 3 with closing bit 4.
                        for (intCnt = 0; intCnt <= 4 - 1; intCnt++)
                        {
                            if (BinaryFormat.IsSetB((int)drMDS["H2"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["H2N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["H2"], 4) ||
                                                BinaryFormat.IsSetB((int)drMDS["H2N"], 4))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "H2 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["H2"], 4)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "H2 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["H2N"], 4)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "H2 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // CMS 2008 SPECS
                    if (((drMDS["H3"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "H3 Invalid" });
                    } else {
                        // H3 uses option bits 0 to 8 with closing bit 9; for example, H3 holding
                        // bit 9 alone passes.
                        for (intCnt = 0; intCnt <= 9 - 1; intCnt++)
                        {
                            if (BinaryFormat.IsSetB((int)drMDS["H3"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["H3N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["H3"], 9) ||
                                                BinaryFormat.IsSetB((int)drMDS["H3N"], 9))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "H3 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["H3"], 9)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "H3 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["H3N"], 9)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "H3 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                // H4 uses the MPAF-aware gate.
                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["H4"] == DBNull.Value)) || ((int)drMDS["H4"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "H4 Invalid" });
                    }
                }

                // I1 uses the form-and-MPAF gate over the twelve-type list.
                if (((drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "YO" ||
                    drMDS["RecordType"].ToString() == "Q" ||
                    drMDS["RecordType"].ToString() == "QM" ||
                    drMDS["RecordType"].ToString() == "QO" ||
                    drMDS["RecordType"].ToString() == "O" ||
                    drMDS["RecordType"].ToString() == "OM" ||
                    drMDS["RecordType"].ToString() == "OO")) && (((int)drMDS["xMDSFormID"] != 3) &&
                                                            ((int)drMDS["xMDSFormID"] != 8)) ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["I1A"] == DBNull.Value)) || ((drMDS["I1B"] == DBNull.Value))) {
                        // A null in either I1A or I1B adds a single "I1A Invalid" row and skips
                        // the bit checks.
                        dtError.Rows.Add(new object[] { "Fatal Error", "I1A Invalid" });
                    } else {
                        // I1 spans two integer columns. The first loop collects 31 option bits
                        // from I1A and I1AN, and the second appends 12 more from I1B and I1BN,
                        // giving 43 flags per list. Math.Pow(2, 30) is 1073741824, which still
                        // fits an int, so the cast is exact. Bit 12 of I1B, just past its option
                        // range, is the closing bit tested below.
                        ArrayList arrI1A = new ArrayList();
                        ArrayList arrI1AN = new ArrayList();
                        for (intCnt = 0; intCnt <= 31 - 1; intCnt++)
                        {
                            // For example, I1A = 5 gives arrI1A entries 1, 0 and 1 for bits 0 to
                            // 2. I1AN and I1BN are cast, so they must be non-null whenever I1A and
                            // I1B are.
                            if ((((int)System.Math.Pow(2, intCnt) & (int)drMDS["I1A"]) > 0)) {
                                arrI1A.Add(1);
                            } else {
                                arrI1A.Add(0);
                            }
                            if ((((int)System.Math.Pow(2, intCnt) & (int)drMDS["I1AN"]) > 0)) {
                                arrI1AN.Add(1);
                            } else {
                                arrI1AN.Add(0);
                            }
                        }
                        for (intCnt = 0; intCnt <= 12 - 1; intCnt++) {
                            // These twelve entries land at list positions 31 to 42, so I1B bit 0
                            // becomes position 31.
                            if ((((int)System.Math.Pow(2, intCnt) & (int)drMDS["I1B"]) > 0)) {
                                arrI1A.Add(1);
                            } else {
                                arrI1A.Add(0);
                            }
                            if ((((int)System.Math.Pow(2, intCnt) & (int)drMDS["I1BN"]) > 0)) {
                                arrI1AN.Add(1);
                            } else {
                                arrI1AN.Add(0);
                            }
                        }

                        // arrI1A and arrI1AN are always filled in step, so they have equal Count
                        // and one index serves both.
                        for (intCnt = 0; intCnt <= arrI1A.Count - 1; intCnt++) {
                            // Only the presence of a 1 matters, so the result is the same as
                            // testing I1A bits 0 to 30 and I1B bits 0 to 11 directly.
                            if ((int)arrI1A[intCnt] == 1)
                                blnOneOfdxIsSet = true;
                            if ((int)arrI1AN[intCnt] == 1)
                                blnOneOfdxNIsSet = true;
                        }
                        // This is the same three-way rule as the single-field groups, but the
                        // closing bit comes from I1B/I1BN bit 12 rather than from I1A.
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["I1B"], 12) ||
                                                BinaryFormat.IsSetB((int)drMDS["I1BN"], 12)))
                                                {
                            dtError.Rows.Add(new object[] { "Fatal Error", "I1 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["I1B"], 12)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "I1 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["I1BN"], 12)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "I1 Invalid" });
                        }
                    }

                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                // I2 applies to the twelve-type list with no form condition.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "O" |
                    drMDS["RecordType"].ToString() == "OM" |
                    drMDS["RecordType"].ToString() == "OO") {
                    // CMS 2008 SPECS
                    if (((drMDS["I2"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "I2 Invalid" });
                    } else {
                        // I2 uses option bits 0 to 11 with closing bit 12.
                        for (intCnt = 0; intCnt <= 12 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["I2"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["I2N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["I2"], 12) ||
                                                BinaryFormat.IsSetB((int)drMDS["I2N"], 12))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "I2 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["I2"], 12)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "I2 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["I2N"], 12)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "I2 Invalid" });
                        }
                    }

                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                if (((drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "YO" ||
                    drMDS["RecordType"].ToString() == "Q" ||
                    drMDS["RecordType"].ToString() == "QM" ||
                    drMDS["RecordType"].ToString() == "QO" ||
                    drMDS["RecordType"].ToString() == "O" ||
                    drMDS["RecordType"].ToString() == "OM" ||
                    drMDS["RecordType"].ToString() == "OO")) && (((int)drMDS["xMDSFormID"] != 3) &&
                                                            ((int)drMDS["xMDSFormID"] != 8)) ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["J1"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "J1 Invalid" });
                    } else {
                        // J1 uses option bits 0 to 14 with closing bit 15.
                        for (intCnt = 0; intCnt <= 15 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["J1"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["J1N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["J1"], 15) ||
                                                BinaryFormat.IsSetB((int)drMDS["J1N"], 15))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "J1 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["J1"], 15)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "J1 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["J1N"], 15)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "J1 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // blnWasChecked is reused with a new meaning: J2A == 0. When it is true, J2B
                    // must be -1. Otherwise -1 is rejected.
                    blnWasChecked = false;
                    // CMS 2008 SPECS
                    if (((drMDS["J2A"] == DBNull.Value)) || ((int)drMDS["J2A"] == -1)) {
                        // A null or -1 J2A adds its row and leaves the flag false, so J2B and J3
                        // then follow the non-zero rule.
                        dtError.Rows.Add(new object[] { "Fatal Error", "J2A Invalid" });
                    } else {
                        if ((int)drMDS["J2A"] == 0) {
                            blnWasChecked = true;
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["J2B"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "J2B Invalid" });
                    } else {
                        // For example, J2A = 0 with J2B = 2 adds "J2B Consistency Invalid (J2A)",
                        // and J2A = 1 with J2B = -1 adds "J2B Invalid".
                        if (blnWasChecked) {
                            if (!((int)drMDS["J2B"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "J2B Consistency Invalid (J2A)" });
                            }
                        } else {
                            if (((int)drMDS["J2B"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "J2B Invalid" });
                            }
                        }
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["J3"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "J3 Invalid" });
                    } else {
                        // J3 relies on the J2A flag set above. With J2A == 0, J3 must be 0;
                        // otherwise J3 must be non-zero. For a record type outside the J2 list,
                        // the flag keeps its earlier value.
                        if (blnWasChecked) {
                            // For example, J2A = 0 with J3 = 4 fails, and J2A = 1 with J3 = 0
                            // fails with the same text.
                            if ((int)drMDS["J3"] > 0) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "J3 Consistency Invalid (J2A)" });
                            }
                        } else {
                            if ((int)drMDS["J3"] == 0) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "J3 Consistency Invalid (J2A)" });
                            }
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["J4"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "J4 Invalid" });
                    } else {
                        // J4 uses option bits 0 to 3 with closing bit 4.
                        for (intCnt = 0; intCnt <= 4 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["J4"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["J4N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["J4"], 4) ||
                                                BinaryFormat.IsSetB((int)drMDS["J4N"], 4))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "J4 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["J4"], 4)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "J4 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["J4N"], 4)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "J4 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                    // CMS 2008 SPECS
                    if (((drMDS["J5"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "J5 Invalid" });
                    } else {
                        // J5 uses option bits 0 to 2 with closing bit 3.
                        for (intCnt = 0; intCnt <= 3 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["J5"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["J5N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["J5"], 3) ||
                                                BinaryFormat.IsSetB((int)drMDS["J5N"], 3))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "J5 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["J5"], 3)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "J5 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["J5N"], 3)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "J5 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                if (((drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "YO" ||
                    drMDS["RecordType"].ToString() == "Q" ||
                    drMDS["RecordType"].ToString() == "QM" ||
                    drMDS["RecordType"].ToString() == "QO" ||
                    drMDS["RecordType"].ToString() == "O" ||
                    drMDS["RecordType"].ToString() == "OM" ||
                    drMDS["RecordType"].ToString() == "OO")) && (((int)drMDS["xMDSFormID"] != 3) &&
                                                            ((int)drMDS["xMDSFormID"] != 8)) ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["K1"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "K1 Invalid" });
                    } else {
                        // K1 uses option bits 0 to 2 with closing bit 3.
                        for (intCnt = 0; intCnt <= 3 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["K1"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["K1N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["K1"], 3) ||
                                                BinaryFormat.IsSetB((int)drMDS["K1N"], 3))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "K1 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["K1"], 3)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "K1 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["K1N"], 3)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "K1 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "O" |
                    drMDS["RecordType"].ToString() == "OM" |
                    drMDS["RecordType"].ToString() == "OO") {
                    // CMS 2008 SPECS
                    try {
                        // Convert.ToInt32 turns DBNull into 0, so only non-numeric or overflowing
                        // values land in the catch.
                        intDx = Convert.ToInt32(drMDS["K2A"]);
                    } catch {
                        dtError.Rows.Add(new object[] { "Fatal Error", "K2A Invalid" });
                    }

                    // CMS 2008 SPECS
                    try {
                        // K2B gets the same conversion test as K2A, so a null K2B converts to 0
                        // and passes.
                        intDx = Convert.ToInt32(drMDS["K2B"]);
                    } catch {
                        dtError.Rows.Add(new object[] { "Fatal Error", "K2B Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["K3A"] == DBNull.Value)) || ((int)drMDS["K3A"] == -1)) {
                        // K3A and K3B each fail when null or -1.
                        dtError.Rows.Add(new object[] { "Fatal Error", "K3A Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["K3B"] == DBNull.Value)) || ((int)drMDS["K3B"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "K3B Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["K4"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "K4 Invalid" });
                    } else {
                        // K4 uses option bits 0 to 2 with closing bit 3.
                        for (intCnt = 0; intCnt <= 3 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["K4"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["K4N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["K4"], 3) ||
                                                BinaryFormat.IsSetB((int)drMDS["K4N"], 3))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "K4 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["K4"], 3)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "K4 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["K4N"], 3)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "K4 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                if (((drMDS["RecordType"].ToString() == "A" ||
                    drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" ||
                    drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" ||
                    drMDS["RecordType"].ToString() == "YO" ||
                    drMDS["RecordType"].ToString() == "Q" ||
                    drMDS["RecordType"].ToString() == "QM" ||
                    drMDS["RecordType"].ToString() == "QO")) && (((int)drMDS["xMDSFormID"] != 3) &&
                                                           ((int)drMDS["xMDSFormID"] != 8)) ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["K5"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "K5 Invalid" });
                    } else {
                        // K5 uses option bits 0 to 7 with closing bit 8.
                        for (intCnt = 0; intCnt <= 8 - 1; intCnt++)
                        {
                            if (BinaryFormat.IsSetB((int)drMDS["K5"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["K5N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["K5"], 8) ||
                                                BinaryFormat.IsSetB((int)drMDS["K5N"], 8))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "K5 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["K5"], 8)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "K5 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["K5N"], 8)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "K5 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                // The flag is recomputed from K5 alone: it is true when K5 bits 0 and 1 are both
                // clear. K6A and K6B must then be -1, as the error text states. A null K5 leaves
                // the flag false.
                blnWasChecked = false;
                // The flag is computed from K5 alone, ahead of the K6 gate, for every record type
                // other than X. For example, K5 holding only bit 2 leaves bits 0 and 1 clear and
                // sets the flag, while K5 holding bit 1 does not.
                if (!(drMDS["K5"] == DBNull.Value)) {
                    if ((!BinaryFormat.IsSetB((int)drMDS["K5"], 0)) &&
                        (!BinaryFormat.IsSetB((int)drMDS["K5"], 1))) {
                        blnWasChecked = true;
                    }
                }

                if ((drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "OM")) {
                    // CMS 2008 SPECS
                    if (((drMDS["K6A"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "K6A Invalid" });
                    } else {
                        // For example, with the flag set, K6A = 0 adds the long consistency row;
                        // without it, K6A = -1 adds "K6A Invalid".
                        if (blnWasChecked) {
                            if (!((int)drMDS["K6A"] == -1)) {
                                dtError.Rows.Add(new object[] {
                                    "Fatal Error",
                                    "K6A Consistency Invalid (K5A, K5B) - K6A must be blank if K5A/K5B are not checked"
                                });
                            }
                        } else {
                            if (((int)drMDS["K6A"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "K6A Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["K6B"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "K6B Invalid" });
                    } else {
                        // K6B applies the same rule against the same K5 flag.
                        if (blnWasChecked) {
                            if (!((int)drMDS["K6B"] == -1)) {
                                dtError.Rows.Add(new object[] {
                                    "Fatal Error",
                                    "K6B Consistency Invalid (K5A, K5B) - K6B must be blank if K5A/K5B are not checked"
                                });
                            }
                        } else {
                            if (((int)drMDS["K6B"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "K6B Invalid" });
                            }
                        }
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["L1"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "L1 Invalid" });
                    } else {
                        // L1 uses option bits 0 to 5 with closing bit 6.
                        for (intCnt = 0; intCnt <= 6 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["L1"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["L1N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["L1"], 6) ||
                                                BinaryFormat.IsSetB((int)drMDS["L1N"], 6))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "L1 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["L1"], 6)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "L1 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["L1N"], 6)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "L1 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    drMDS["RecordType"].ToString() == "Q" || drMDS["RecordType"].ToString() == "QM" ||
                    drMDS["RecordType"].ToString() == "QO" || drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["M1A"] == DBNull.Value)) || ((int)drMDS["M1A"] == -1)) {
                        // M1A to M1D each fail when null or -1.
                        dtError.Rows.Add(new object[] { "Fatal Error", "M1A Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["M1B"] == DBNull.Value)) || ((int)drMDS["M1B"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "M1B Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["M1C"] == DBNull.Value)) || ((int)drMDS["M1C"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "M1C Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["M1D"] == DBNull.Value)) || ((int)drMDS["M1D"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "M1D Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["M2A"] == DBNull.Value)) || ((int)drMDS["M2A"] == -1)) {
                        // M2A fails when null or -1. Otherwise the tests below tie each of the
                        // values 1 to 4 to one M1 item, and any other value adds nothing further.
                        dtError.Rows.Add(new object[] { "Fatal Error", "M2A Invalid" });
                    } else {
                        // Each M2A code 1 to 4 names one of M1A to M1D, and that item must be
                        // above 0. For example, M2A = 3 with M1C = 0 fails. The casts assume M1A
                        // to M1D are non-null.
                        if ((int)drMDS["M2A"] == 1 && (int)drMDS["M1A"] <= 0) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M2A Consistency Invalid (M1A)" });
                        }

                        if ((int)drMDS["M2A"] == 2 && (int)drMDS["M1B"] <= 0) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M2A Consistency Invalid (M1B)" });
                        }

                        if ((int)drMDS["M2A"] == 3 && (int)drMDS["M1C"] <= 0) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M2A Consistency Invalid (M1C)" });
                        }

                        if ((int)drMDS["M2A"] == 4 && (int)drMDS["M1D"] <= 0) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M2A Consistency Invalid (M1D)" });
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["M2B"] == DBNull.Value)) || ((int)drMDS["M2B"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "M2B Invalid" });
                    } else {
                        // M2B maps the values 1 to 4 onto M1A to M1D in the same way; for example,
                        // M2B = 1 with M1A = 0 fails.
                        if ((int)drMDS["M2B"] == 1 && (int)drMDS["M1A"] <= 0) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M2B Consistency Invalid (M1A)" });
                        }

                        if ((int)drMDS["M2B"] == 2 && (int)drMDS["M1B"] <= 0) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M2B Consistency Invalid (M1B)" });
                        }

                        if ((int)drMDS["M2B"] == 3 && (int)drMDS["M1C"] <= 0) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M2B Consistency Invalid (M1C)" });
                        }

                        if ((int)drMDS["M2B"] == 4 && (int)drMDS["M1D"] <= 0) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M2B Consistency Invalid (M1D)" });
                        }
                    }
                }
                // This block and the next repeat the ten-type gate. They act only when all four M1
                // items are non-null and zero.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if ((!(drMDS["M1A"] == DBNull.Value)) && ((int)drMDS["M1A"] == 0) &&
                        (!(drMDS["M1B"] == DBNull.Value)) && ((int)drMDS["M1B"] == 0) &&
                        (!(drMDS["M1C"] == DBNull.Value)) && ((int)drMDS["M1C"] == 0) &&
                        (!(drMDS["M1D"] == DBNull.Value)) && ((int)drMDS["M1D"] == 0)) {
                        // When M1A to M1D are all present and all 0, M2A must be 0.
                        if ((!(drMDS["M2A"] == DBNull.Value)) && (int)drMDS["M2A"] != 0) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M2A Consistency Invalid(M1A-M1D)" });
                        }
                    }
                }
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    if ((!(drMDS["M1A"] == DBNull.Value)) && ((int)drMDS["M1A"] == 0) &&
                        (!(drMDS["M1B"] == DBNull.Value)) && ((int)drMDS["M1B"] == 0) &&
                        (!(drMDS["M1C"] == DBNull.Value)) && ((int)drMDS["M1C"] == 0) &&
                        (!(drMDS["M1D"] == DBNull.Value)) && ((int)drMDS["M1D"] == 0)) {
                        // For example, all M1 items at 0 with M2B = 1 fails, while a null M2B
                        // passes.
                        if ((!(drMDS["M2B"] == DBNull.Value)) && ((int)drMDS["M2B"] != 0)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M2B Consistency Invalid(M1A-M1D)" });
                        }
                    }
                }

                // M3 applies to A, AM, AO, Y, YM, YO, QM and OM, and only when xMDSFormID is
                // neither 2 nor 7; a form ID of 2 skips M3 entirely.
                if ((drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "OM") && ((int)drMDS["xMDSFormID"] != 2) &&
                    ((int)drMDS["xMDSFormID"] != 7)) {
                    // CMS 2008 SPECS
                    if (((drMDS["M3"] == DBNull.Value)) || ((int)drMDS["M3"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "M3 Invalid" });
                    }
                }
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "O" |
                    drMDS["RecordType"].ToString() == "OM" |
                    drMDS["RecordType"].ToString() == "OO") {
                    // CMS 2008 SPECS
                    if (((drMDS["M4"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "M4 Invalid" });
                    } else {
                        // M4 uses option bits 0 to 6 with closing bit 7.
                        for (intCnt = 0; intCnt <= 7 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["M4"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["M4N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["M4"], 7) ||
                                                BinaryFormat.IsSetB((int)drMDS["M4N"], 7))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M4 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["M4"], 7)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M4 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["M4N"], 7)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M4 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // CMS 2008 SPECS
                    if (((drMDS["M5"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "M5 Invalid" });
                    } else {
                        // M5 uses option bits 0 to 8 with closing bit 9.
                        for (intCnt = 0; intCnt <= 9 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["M5"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["M5N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["M5"], 9) ||
                                                BinaryFormat.IsSetB((int)drMDS["M5N"], 9))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M5 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["M5"], 9)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M5 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["M5N"], 9)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M5 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // CMS 2008 SPECS
                    if (((drMDS["M6"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "M6 Invalid" });
                    } else {
                        // M6 uses option bits 0 to 5 with closing bit 6.
                        for (intCnt = 0; intCnt <= 6 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["M6"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["M6N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["M6"], 6) ||
                                                BinaryFormat.IsSetB((int)drMDS["M6N"], 6))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M6 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["M6"], 6)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M6 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["M6N"], 6)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "M6 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["N1"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "N1 Invalid" });
                    } else {
                        // N1 uses option bits 0 to 2 with closing bit 3, and does not depend on
                        // B1.
                        for (intCnt = 0; intCnt <= 3 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["N1"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["N1N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["N1"], 3) ||
                                                BinaryFormat.IsSetB((int)drMDS["N1N"], 3))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "N1 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["N1"], 3)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "N1 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["N1N"], 3)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "N1 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // The B1 flag was overwritten by the J2A and K5 checks, so it is rebuilt from
                    // B1 before the N items reuse the B1 rule.
                    blnWasChecked = false;
                    // Unlike the first B1 test, a null or -1 B1 here just leaves the flag false;
                    // B1's own row was already added earlier.
                    if ((!(drMDS["B1"] == DBNull.Value)) && ((int)drMDS["B1"] == 1)) {
                        blnWasChecked = true;
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["N2"] == DBNull.Value))) {
                        // N2 follows the single-value B1 rule.
                        dtError.Rows.Add(new object[] { "Fatal Error", "N2 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["N2"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N2 Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["N2"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N2 Invalid" });
                            }
                        }
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["N3"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "N3 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            // With B1 = 1, N3 must be 0 or below, and N3N is not read.
                            if (((int)drMDS["N3"] > 0)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N3 Consistency Invalid (B1)" });
                            }
                        } else {
                            // N3 uses option bits 0 to 3 with closing bit 4.
                            for (intCnt = 0; intCnt <= 4 - 1; intCnt++) {
                                if (BinaryFormat.IsSetB((int)drMDS["N3"], intCnt))
                                    blnOneOfdxIsSet = true;
                                if (BinaryFormat.IsSetB((int)drMDS["N3N"], intCnt))
                                    blnOneOfdxNIsSet = true;
                            }
                            if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["N3"], 4) ||
                                                    BinaryFormat.IsSetB((int)drMDS["N3N"], 4))) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N3 Invalid" });
                            } else if (!blnOneOfdxIsSet
                                    && !blnOneOfdxNIsSet
                                    && !BinaryFormat.IsSetB((int)drMDS["N3"], 4)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N3 Invalid" });
                            } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["N3N"], 4)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N3 Invalid" });
                            }
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // CMS 2008 SPECS
                    if (((drMDS["N4"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "N4 Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (((int)drMDS["N4"] > 0)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N4 Consistency Invalid (B1)" });
                            }
                        } else {
                            // N4 uses option bits 0 to 11 with closing bit 12.
                            for (intCnt = 0; intCnt <= 12 - 1; intCnt++) {
                                if (BinaryFormat.IsSetB((int)drMDS["N4"], intCnt))
                                    blnOneOfdxIsSet = true;
                                if (BinaryFormat.IsSetB((int)drMDS["N4N"], intCnt))
                                    blnOneOfdxNIsSet = true;
                            }
                            if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["N4"], 12) ||
                                                    BinaryFormat.IsSetB((int)drMDS["N4N"], 12))) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N4 Invalid" });
                            } else if (!blnOneOfdxIsSet
                                    && !blnOneOfdxNIsSet
                                    && !BinaryFormat.IsSetB((int)drMDS["N4"], 12)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N4 Invalid" });
                            } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["N4N"], 12)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N4 Invalid" });
                            }
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // CMS 2008 SPECS
                    if (((drMDS["N5A"] == DBNull.Value))) {
                        // N5A and N5B follow the single-value B1 rule.
                        dtError.Rows.Add(new object[] { "Fatal Error", "N5A Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["N5A"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N5A Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["N5A"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N5A Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["N5B"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "N5B Invalid" });
                    } else {
                        if (blnWasChecked) {
                            if (!((int)drMDS["N5B"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N5B Consistency Invalid (B1)" });
                            }
                        } else {
                            if (((int)drMDS["N5B"] == -1)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "N5B Invalid" });
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["O2"] == DBNull.Value)) || ((int)drMDS["O2"] == -1)) {
                        // O2 sits in this block but ignores B1; it fails when null or -1.
                        dtError.Rows.Add(new object[] { "Fatal Error", "O2 Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    drMDS["RecordType"].ToString() == "Q" || drMDS["RecordType"].ToString() == "QM" ||
                    drMDS["RecordType"].ToString() == "QO" || drMDS["RecordType"].ToString() == "O" ||
                    drMDS["RecordType"].ToString() == "OM" || drMDS["RecordType"].ToString() == "OO") {
                    // CMS 2008 SPECS
                    try {
                        // As with K2A, a null O1 converts to 0 and passes.
                        intDx = Convert.ToInt32(drMDS["O1"]);
                    } catch {
                        dtError.Rows.Add(new object[] { "Fatal Error", "O1 Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["O3"] == DBNull.Value)) || ((int)drMDS["O3"] == -1)) {
                        // O3 fails when null or -1.
                        dtError.Rows.Add(new object[] { "Fatal Error", "O3 Invalid" });
                    }
                }

                // O4A to O4E use the ten-type list, and each fails when null or -1.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["O4A"] == DBNull.Value)) || ((int)drMDS["O4A"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "O4A Invalid" });
                    }


                    // CMS 2008 SPECS
                    if (((drMDS["O4B"] == DBNull.Value)) || ((int)drMDS["O4B"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "O4B Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["O4C"] == DBNull.Value)) || ((int)drMDS["O4C"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "O4C Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["O4D"] == DBNull.Value)) || ((int)drMDS["O4D"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "O4D Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["O4E"] == DBNull.Value)) || ((int)drMDS["O4E"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "O4E Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "O" |
                    drMDS["RecordType"].ToString() == "OM" |
                    drMDS["RecordType"].ToString() == "OO") {
                    // CMS 2008 SPECS
                    if (((drMDS["P1A"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P1A Invalid" });
                    } else {
                        // P1A uses option bits 0 to 17 with closing bit 18. P1AN is cast, so it
                        // must be non-null whenever P1A is.
                        for (intCnt = 0; intCnt <= 18 - 1; intCnt++)
                        {
                            if (BinaryFormat.IsSetB((int)drMDS["P1A"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["P1AN"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["P1A"], 18) ||
                                                BinaryFormat.IsSetB((int)drMDS["P1AN"], 18))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "P1A Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["P1A"], 18)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "P1A Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["P1AN"], 18)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "P1A Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;

                    // CMS 2008 SPECS
                    if (((drMDS["P1BAA"] == DBNull.Value)) || ((int)drMDS["P1BAA"] == -1)) {
                        // Each P1B count item fails when null or -1, while its total item below
                        // only has to be non-null.
                        dtError.Rows.Add(new object[] { "Fatal Error", "P1BAA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P1BAB"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P1BAB Invalid" });
                    }

                    // The P1B pairs check a count (…A) against a total (…B); the test is skipped
                    // when the count is null or -1. Three rules apply. The total must be at least
                    // 15 × count. A zero count allows a total of at most 98. Otherwise total /
                    // count, using integer division, may not exceed 1440. Examples: A = 3, B = 40
                    // fails since 40 < 45; A = 2, B = 2881 passes since 2881 / 2 = 1440; A = 2, B
                    // = 2882 still gives 1441 and fails.
                    if (!(drMDS["P1BAA"] == DBNull.Value) && ((int)drMDS["P1BAA"] > -1)) {
                        if (!(drMDS["P1BAB"] == DBNull.Value)) {
                            // More examples: A = 0 with B = 0 passes, A = 0 with B = 99 fails, and
                            // A = 1 with B = 14 fails because 14 < 15.
                            if ((int)drMDS["P1BAB"] < 15 * (int)drMDS["P1BAA"]) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "P1BAB Consistency Invalid (P1BAA)" });
                            } else if ((int)drMDS["P1BAA"] == 0) {
                                if ((int)drMDS["P1BAB"] > 98) {
                                    dtError.Rows.Add(new object[] {
                                        "Fatal Error", "P1BAB Consistency Invalid (P1BAA)"
                                    });
                                }
                            } else {
                                if ((int)drMDS["P1BAB"] / (int)drMDS["P1BAA"] > 1440) {
                                    dtError.Rows.Add(new object[] {
                                        "Fatal Error", "P1BAB Consistency Invalid (P1BAA)"
                                    });
                                }
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P1BBA"] == DBNull.Value)) || ((int)drMDS["P1BBA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P1BBA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P1BBB"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P1BBB Invalid" });
                    }

                    if (!(drMDS["P1BBA"] == DBNull.Value) && ((int)drMDS["P1BBA"] > -1)) {
                        if (!(drMDS["P1BBB"] == DBNull.Value)) {
                            // The P1BB pair applies the same three rules. For example, A = 4 with
                            // B = 60 passes, since 60 ≥ 60 and 60 / 4 = 15.
                            if ((int)drMDS["P1BBB"] < 15 * (int)drMDS["P1BBA"]) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "P1BBB Consistency Invalid (P1BBA)" });
                            } else if ((int)drMDS["P1BBA"] == 0) {
                                if ((int)drMDS["P1BBB"] > 98) {
                                    dtError.Rows.Add(new object[] {
                                        "Fatal Error", "P1BBB Consistency Invalid (P1BBA)"
                                    });
                                }
                            } else {
                                if ((int)drMDS["P1BBB"] / (int)drMDS["P1BBA"] > 1440) {
                                    dtError.Rows.Add(new object[] {
                                        "Fatal Error", "P1BBB Consistency Invalid (P1BBA)"
                                    });
                                }
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P1BCA"] == DBNull.Value)) || ((int)drMDS["P1BCA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P1BCA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P1BCB"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P1BCB Invalid" });
                    }

                    if (!(drMDS["P1BCA"] == DBNull.Value) && ((int)drMDS["P1BCA"] > -1)) {
                        if (!(drMDS["P1BCB"] == DBNull.Value)) {
                            // In the P1BC pair, a null total adds its own row above and skips this
                            // test.
                            if ((int)drMDS["P1BCB"] < 15 * (int)drMDS["P1BCA"]) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "P1BCB Consistency Invalid (P1BCA)" });
                            } else if ((int)drMDS["P1BCA"] == 0) {
                                if ((int)drMDS["P1BCB"] > 98) {
                                    dtError.Rows.Add(new object[] {
                                        "Fatal Error", "P1BCB Consistency Invalid (P1BCA)"
                                    });
                                }
                            } else {
                                if ((int)drMDS["P1BCB"] / (int)drMDS["P1BCA"] > 1440) {
                                    dtError.Rows.Add(new object[] {
                                        "Fatal Error", "P1BCB Consistency Invalid (P1BCA)"
                                    });
                                }
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P1BDA"] == DBNull.Value)) || ((int)drMDS["P1BDA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P1BDA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P1BDB"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P1BDB Invalid" });
                    }

                    if (!(drMDS["P1BDA"] == DBNull.Value) && ((int)drMDS["P1BDA"] > -1)) {
                        if (!(drMDS["P1BDB"] == DBNull.Value)) {
                            // The P1BD pair follows the same rules: A = 1 with B = 1440 passes,
                            // and A = 1 with B = 1441 fails the quotient rule.
                            if ((int)drMDS["P1BDB"] < 15 * (int)drMDS["P1BDA"]) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "P1BDB Consistency Invalid (P1BDA)" });
                            } else if ((int)drMDS["P1BDA"] == 0) {
                                if ((int)drMDS["P1BDB"] > 98) {
                                    dtError.Rows.Add(new object[] {
                                        "Fatal Error", "P1BDB Consistency Invalid (P1BDA)"
                                    });
                                }
                            } else {
                                if ((int)drMDS["P1BDB"] / (int)drMDS["P1BDA"] > 1440) {
                                    dtError.Rows.Add(new object[] {
                                        "Fatal Error", "P1BDB Consistency Invalid (P1BDA)"
                                    });
                                }
                            }
                        }
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P1BEA"] == DBNull.Value)) || ((int)drMDS["P1BEA"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P1BEA Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P1BEB"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P1BEB Invalid" });
                    }

                    if (!(drMDS["P1BEA"] == DBNull.Value) && ((int)drMDS["P1BEA"] > -1)) {
                        if (!(drMDS["P1BEB"] == DBNull.Value)) {
                            // In the P1BE pair, as in the others, a count of -1 skips the test, so
                            // any non-null total passes it.
                            if ((int)drMDS["P1BEB"] < 15 * (int)drMDS["P1BEA"]) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "P1BEB Consistency Invalid (P1BEA)" });
                            } else if ((int)drMDS["P1BEA"] == 0) {
                                if ((int)drMDS["P1BEB"] > 98) {
                                    dtError.Rows.Add(new object[] {
                                        "Fatal Error", "P1BEB Consistency Invalid (P1BEA)"
                                    });
                                }
                            } else {
                                if ((int)drMDS["P1BEB"] / (int)drMDS["P1BEA"] > 1440) {
                                    dtError.Rows.Add(new object[] {
                                        "Fatal Error", "P1BEB Consistency Invalid (P1BEA)"
                                    });
                                }
                            }
                        }
                    }
                }
                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["P2"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P2 Invalid" });
                    } else {
                        // P2 uses option bits 0 to 4 with closing bit 5.
                        for (intCnt = 0; intCnt <= 5 - 1; intCnt++) {
                            if (BinaryFormat.IsSetB((int)drMDS["P2"], intCnt))
                                blnOneOfdxIsSet = true;
                            if (BinaryFormat.IsSetB((int)drMDS["P2N"], intCnt))
                                blnOneOfdxNIsSet = true;
                        }
                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB((int)drMDS["P2"], 5) ||
                                                BinaryFormat.IsSetB((int)drMDS["P2N"], 5))) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "P2 Invalid" });
                        } else if (!blnOneOfdxIsSet
                                && !blnOneOfdxNIsSet
                                && !BinaryFormat.IsSetB((int)drMDS["P2"], 5)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "P2 Invalid" });
                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) && !BinaryFormat.IsSetB((int)drMDS["P2N"], 5)) {
                            dtError.Rows.Add(new object[] { "Fatal Error", "P2 Invalid" });
                        }
                    }
                    blnOneOfdxIsSet = false;
                    blnOneOfdxNIsSet = false;
                }

                // P3A to P3K use the twelve-type list, and each fails when null or -1.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "O" |
                    drMDS["RecordType"].ToString() == "OM" |
                    drMDS["RecordType"].ToString() == "OO") {
                    // CMS 2008 SPECS
                    if (((drMDS["P3A"] == DBNull.Value)) || ((int)drMDS["P3A"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P3A Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P3B"] == DBNull.Value)) || ((int)drMDS["P3B"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P3B Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P3C"] == DBNull.Value)) || ((int)drMDS["P3C"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P3C Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P3D"] == DBNull.Value)) || ((int)drMDS["P3D"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P3D Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P3E"] == DBNull.Value)) || ((int)drMDS["P3E"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P3E Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P3F"] == DBNull.Value)) || ((int)drMDS["P3F"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P3F Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P3G"] == DBNull.Value)) || ((int)drMDS["P3G"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P3G Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P3H"] == DBNull.Value)) || ((int)drMDS["P3H"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P3H Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P3I"] == DBNull.Value)) || ((int)drMDS["P3I"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P3I Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P3J"] == DBNull.Value)) || ((int)drMDS["P3J"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P3J Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P3K"] == DBNull.Value)) || ((int)drMDS["P3K"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P3K Invalid" });
                    }
                }

                // P4A to P4E use the ten-type list.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["P4A"] == DBNull.Value)) || ((int)drMDS["P4A"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P4A Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P4B"] == DBNull.Value)) || ((int)drMDS["P4B"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P4B Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P4C"] == DBNull.Value)) || ((int)drMDS["P4C"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P4C Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P4D"] == DBNull.Value)) || ((int)drMDS["P4D"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P4D Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["P4E"] == DBNull.Value)) || ((int)drMDS["P4E"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P4E Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO") {
                    // CMS 2008 SPECS
                    if ((drMDS["P5"].ToString() != "--")) {
                        // A value of "--" skips this item. Otherwise Convert.ToInt32 must succeed;
                        // DBNull converts to 0 and passes, while non-numeric text throws and is
                        // caught.
                        try {
                            intDx = Convert.ToInt32(drMDS["P5"]);
                        } catch {
                            dtError.Rows.Add(new object[] { "Fatal Error", "P5 Invalid" });
                        }
                    }

                    // CMS 2008 SPECS
                    if ((drMDS["P6"].ToString() != "--")) {
                        try {
                            // P6 gets the same "--" exemption and conversion test as P5.
                            intDx = Convert.ToInt32(drMDS["P6"]);
                        } catch {
                            dtError.Rows.Add(new object[] { "Fatal Error", "P6 Invalid" });
                        }
                    }
                }

                // P7 and P8 use the twelve-type list, with the same exemption and test as P5.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "O" |
                    drMDS["RecordType"].ToString() == "OM" |
                    drMDS["RecordType"].ToString() == "OO") {
                    // CMS 2008 SPECS
                    if ((drMDS["P7"].ToString() != "--")) {
                        try {
                            intDx = Convert.ToInt32(drMDS["P7"]);
                        } catch {
                            dtError.Rows.Add(new object[] { "Fatal Error", "P7 Invalid" });
                        }
                    }

                    // CMS 2008 SPECS
                    if ((drMDS["P8"].ToString() != "--")) {
                        try {
                            intDx = Convert.ToInt32(drMDS["P8"]);
                        } catch {
                            dtError.Rows.Add(new object[] { "Fatal Error", "P8 Invalid" });
                        }
                    }
                }

                // P9 uses the MPAF-aware gate.
                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["P9"] == DBNull.Value)) || ((int)drMDS["P9"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "P9 Invalid" });
                    }
                }

                // Q1A and Q1C use the eight types A, AM, AO, Y, YM, YO, QM and OM, while Q1B
                // between them uses the MPAF-aware gate.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["Q1A"] == DBNull.Value)) || ((int)drMDS["Q1A"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "Q1A Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["Q1B"] == DBNull.Value)) || ((int)drMDS["Q1B"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "Q1B Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["Q1C"] == DBNull.Value)) || ((int)drMDS["Q1C"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "Q1C Invalid" });
                    }
                }

                // Q2 uses the ten-type list.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["Q2"] == DBNull.Value)) || ((int)drMDS["Q2"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "Q2 Invalid" });
                    }
                }

                // R1A to R1C use the MPAF-aware gate.
                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "Y" ||
                    drMDS["RecordType"].ToString() == "YM" || drMDS["RecordType"].ToString() == "YO" ||
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["R1A"] == DBNull.Value)) || ((int)drMDS["R1A"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "R1A Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["R1B"] == DBNull.Value)) || ((int)drMDS["R1B"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "R1B Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["R1C"] == DBNull.Value)) || ((int)drMDS["R1C"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "R1C Invalid" });
                    }
                }

                // R2B gets a cast-only date test for the ten-type list.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    try {
                        dtBirthDate = (DateTime)drMDS["R2B"];
                    } catch {
                        dtError.Rows.Add(new object[] { "Fatal Error", "R2B Invalid" });
                    }
                }

                // Only D records check R3A and R4. R4 is also their reference date in the W
                // checks.
                if ((drMDS["RecordType"].ToString() == "D")) {
                    // CMS 2008 SPECS
                    if (((drMDS["R3A"] == DBNull.Value)) || ((int)drMDS["R3A"] == -1)) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "R3A Invalid" });
                    }

                    // CMS 2008 SPECS
                    try {
                        dtBirthDate = (DateTime)drMDS["R4"];
                    } catch {
                        dtError.Rows.Add(new object[] { "Fatal Error", "R4 Invalid" });
                    }
                }

                // CMS 2008 SPECS
                if (drMDS["Answer"].ToString().Length > 0) {
                    // The Answer column holds the state section as XML attributes on a root
                    // "mdssections" element. Only CT and NY have rules; other states pass with no
                    // section S checks. LoadXml throws on malformed text, and nothing here catches
                    // it.
                    xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(drMDS["Answer"].ToString());
                    // nSection is the root element, and each S item is one of its attributes, read
                    // by name. Every attribute a branch reads must therefore be present, and its
                    // Value is compared as text.
                    nSection = xmlDoc.SelectSingleNode("mdssections");
                    // The state match is exact and case-sensitive. Any other value, an empty one
                    // included, runs no section S checks.
                    switch ((drMDS["StateAbbrev"].ToString())) {
                        case "CT":
                            // A root with no attributes is treated as an unanswered section S.
                            if (nSection.Attributes.Count == 0) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "Section S Invalid" });
                            } else {
                                //CMS 2008 SPECS
                                if (drMDS["RecordType"].ToString() == "A" |
                                    drMDS["RecordType"].ToString() == "AM" |
                                    drMDS["RecordType"].ToString() == "AO" |
                                    drMDS["RecordType"].ToString() == "Y" |
                                    drMDS["RecordType"].ToString() == "YM" |
                                    drMDS["RecordType"].ToString() == "YO" |
                                    drMDS["RecordType"].ToString() == "Q" |
                                    drMDS["RecordType"].ToString() == "QM" |
                                    drMDS["RecordType"].ToString() == "QO" |
                                    drMDS["RecordType"].ToString() == "D" |
                                    drMDS["RecordType"].ToString() == "R" |
                                    drMDS["RecordType"].ToString() == "O" |
                                    drMDS["RecordType"].ToString() == "OO" |
                                    drMDS["RecordType"].ToString() == "OM") {
                                    // For CT, S1 must be non-empty for every listed record type,
                                    // "D" and "R" included.
                                    if (nSection.Attributes["s1"].Value == "") {
                                        dtError.Rows.Add(new object[] { "Fatal Error", "S1 is required" });
                                    }
                                }

                                if (drMDS["RecordType"].ToString() == "A" || drMDS["RecordType"].ToString() == "AM" ||
                                    drMDS["RecordType"].ToString() == "AO" || drMDS["RecordType"].ToString() == "D" ||
                                    drMDS["RecordType"].ToString() == "R" || drMDS["RecordType"].ToString() == "O" ||
                                    drMDS["RecordType"].ToString() == "OO" || drMDS["RecordType"].ToString() == "OM") {
                                    // For these record types, S2 is required when AB2 is 4.
                                    if (!(drMDS["AB2"] == DBNull.Value) && ((int)drMDS["AB2"] == 4) && (nSection.Attributes["s2"].Value == "")) {
                                        dtError.Rows.Add(new object[] { "Fatal Error", "S2 Required based on Answer to A.B.2" });
                                    }
                                }

                                if (drMDS["RecordType"].ToString() == "A" ||
                                    drMDS["RecordType"].ToString() == "AM" ||
                                    drMDS["RecordType"].ToString() == "AO" ||
                                    drMDS["RecordType"].ToString() == "Y" ||
                                    drMDS["RecordType"].ToString() == "YM" ||
                                    drMDS["RecordType"].ToString() == "YO" ||
                                    drMDS["RecordType"].ToString() == "O" ||
                                    drMDS["RecordType"].ToString() == "OO" ||
                                    drMDS["RecordType"].ToString() == "OM") {
                                    // A7 bits choose the required S3 parts: bit 0 requires s3a and
                                    // s3b, bit 1 requires s3c, and bit 8 requires s3d. Any s3d
                                    // value of "2" then requires s3e.
                                    if (!(drMDS["A7"] == DBNull.Value) &&
                                           BinaryFormat.IsSetB(Convert.ToInt32(drMDS["A7"]), 0) && (nSection.Attributes["s3a"].Value == "")) {
                                        dtError.Rows.Add(new object[] { "Fatal Error", "S.3.a Required based on answer to A.7" });
                                    }

                                    if (!(drMDS["A7"] == DBNull.Value) &&
                                          BinaryFormat.IsSetB(Convert.ToInt32(drMDS["A7"]), 0) && (nSection.Attributes["s3b"].Value == "")) {
                                        dtError.Rows.Add(new object[] { "Fatal Error", "S.3.b Required based on answer to A.7" });
                                    }

                                    if (!(drMDS["A7"] == DBNull.Value) &&
                                          BinaryFormat.IsSetB(Convert.ToInt32(drMDS["A7"]), 1) && (nSection.Attributes["s3c"].Value == "")) {
                                        dtError.Rows.Add(new object[] { "Fatal Error", "S.3.c Required based on answer to A.7" });
                                    }

                                    if (!(drMDS["A7"] == DBNull.Value) &&
                                          BinaryFormat.IsSetB(Convert.ToInt32(drMDS["A7"]), 8) && (nSection.Attributes["s3d"].Value == "")) {
                                        dtError.Rows.Add(new object[] { "Fatal Error", "S.3.d Required based on answer to A.7" });
                                    }

                                    // Unlike the s3a to s3d tests, this one does not read A7, so
                                    // it runs even when A7 is null. For example, A7 = 3 requires
                                    // s3a, s3b and s3c, and A7 = 256 requires s3d.
                                    if (nSection.Attributes["s3d"].Value == "2" && (nSection.Attributes["s3e"].Value == "")) {
                                        dtError.Rows.Add(new object[] { "Fatal Error", "S.3.e Required based on answer to S.3.d" });
                                    }
                                }
                            }
                            break;

                        // The NY section S checks apply only to the listed record types; other
                        // types skip them even when Answer is present.
                        case "NY":
                            if ((drMDS["RecordType"].ToString() == "A") ||
                                (drMDS["RecordType"].ToString() == "AM") ||
                                (drMDS["RecordType"].ToString() == "AO") ||
                                (drMDS["RecordType"].ToString() == "Y") ||
                                (drMDS["RecordType"].ToString() == "YM") ||
                                (drMDS["RecordType"].ToString() == "YO") ||
                                (drMDS["RecordType"].ToString() == "Q") ||
                                (drMDS["RecordType"].ToString() == "QM") ||
                                (drMDS["RecordType"].ToString() == "QO") ||
                                (drMDS["RecordType"].ToString() == "OM")) {
                                // For NY, an element with no attributes adds one row and skips
                                // every other S test.
                                if (nSection.Attributes.Count == 0) {
                                    dtError.Rows.Add(new object[] { "Fatal Error", "Section S Invalid" });
                                } else {
                                    // 3rd part, item S.2
                                    if ((nSection.Attributes["s2"].Value == "") ||
                                        (nSection.Attributes["s2"].Value == "-1")) {
                                        // S2 and S3 each fail when empty or "-1".
                                        dtError.Rows.Add(new object[] { "Fatal Error", "S2 Invalid" });
                                    }

                                    // 3rd part, item S.3
                                    if ((nSection.Attributes["s3"].Value == "") ||
                                        (nSection.Attributes["s3"].Value == "-1")) {
                                        dtError.Rows.Add(new object[] { "Fatal Error", "S3 Invalid" });
                                    }

                                    // 3rd part, item S.4
                                    if ((nSection.Attributes["s4"].Value == "")) {
                                        // An empty s4 fails without reading s4n; otherwise s4n
                                        // must hold a number too. The group flags are false on
                                        // entry, since every earlier group cleared them.
                                        dtError.Rows.Add(new object[] { "Fatal Error", "S4 Invalid" });
                                    } else {
                                        for (intCnt = 0; intCnt <= 9 - 1; intCnt++) {
                                            if (BinaryFormat.IsSetB(Convert.ToInt32(nSection.Attributes["s4"].Value),
                                                                    intCnt))
                                                blnOneOfdxIsSet = true;
                                            if (BinaryFormat.IsSetB(Convert.ToInt32(nSection.Attributes["s4n"].Value),
                                                                    intCnt))
                                                blnOneOfdxNIsSet = true;
                                        }
                                        // For S4, bits 0 to 8 are the options and bit 9 is the
                                        // closing bit, in both s4 and s4n. Convert.ToInt32
                                        // throws on non-numeric attribute text.
                                        if (blnOneOfdxIsSet && (BinaryFormat.IsSetB(
                                                                    Convert.ToInt32(nSection.Attributes["s4"].Value), 9) ||
                                                                BinaryFormat.IsSetB(
                                                                    Convert.ToInt32(nSection.Attributes["s4n"].Value), 9
                                                                    ))) {
                                            // For example, s4 = "3" with s4n holding bit 9 fails
                                            // here.
                                            dtError.Rows.Add(new object[] { "Fatal Error", "S4 Invalid" });
                                        } else if (!blnOneOfdxIsSet
                                                   && !blnOneOfdxNIsSet
                                                   && !BinaryFormat.IsSetB(
                                                        Convert.ToInt32(nSection.Attributes["s4"].Value), 9)) {
                                            // For example, s4 = "0" with s4n = "0" fails here,
                                            // while s4 = "512" (bit 9 only) passes all three
                                            // rules.
                                            dtError.Rows.Add(new object[] { "Fatal Error", "S4 Invalid" });
                                        } else if (((!blnOneOfdxIsSet && blnOneOfdxNIsSet != false)) &&
                                                   !BinaryFormat.IsSetB(
                                                       Convert.ToInt32(nSection.Attributes["s4n"].Value), 9)) {
                                            dtError.Rows.Add(new object[] { "Fatal Error", "S4 Invalid" });
                                        }
                                    }

                                    // S5 to S7 are required only when A3A is on or after the
                                    // cutoff date. The cutoff string is parsed with the current
                                    // culture. An empty A3A, already reported above, skips them.
                                    if (drMDS["A3A"] != DBNull.Value && !(DateTime.Compare((DateTime)drMDS["A3A"],
                                                           Convert.ToDateTime("09/15/2008")) < 0)) {
                                        // 4rd part, item S.5
                                        if ((nSection.Attributes["s5"].Value == "") ||
                                            (nSection.Attributes["s5"].Value == "-1")) {
                                            // S5 to S7 each fail when empty or "-1".
                                            dtError.Rows.Add(new object[] { "Fatal Error", "S5 Invalid" });
                                        }

                                        // 4rd part, item S.6
                                        if ((nSection.Attributes["s6"].Value == "") ||
                                            (nSection.Attributes["s6"].Value == "-1")) {
                                            dtError.Rows.Add(new object[] { "Fatal Error", "S6 Invalid" });
                                        }

                                        // 4rd part, item S.7
                                        if ((nSection.Attributes["s7"].Value == "") ||
                                            (nSection.Attributes["s7"].Value == "-1")) {
                                            dtError.Rows.Add(new object[] { "Fatal Error", "S7 Invalid" });
                                        }
                                    }
                                }
                                // The NY block shares the group flags, so it clears them before
                                // the T checks.
                                blnOneOfdxIsSet = false;
                                blnOneOfdxNIsSet = false;
                            }
                            break;
                    }
                }

                // T1AA is required for AM and YM records, and for MPAF-gated 'M' types.
                if (drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "YM" |
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["T1AA"] == DBNull.Value))) {
                        // With MDSEnableMPAF = 0, QM and OM records also need T1AA; otherwise only
                        // AM and YM do.
                        dtError.Rows.Add(new object[] { "Fatal Error", "T1AA Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // T1B is required (not -1) only for assessment types 1 and 5. T1B = 0 forbids
                    // T1C and T1D. T1B > 0 requires both. T1C = 0 then forces T1D = 0, and T1C > 0
                    // requires T1D ≥ 1.
                    if (!(drMDS["T1B"] == DBNull.Value)) {
                        // For other assessment types, a T1B of -1 adds nothing. Since -1 is
                        // neither 0 nor above 0, the T1C and T1D rules below are skipped as well.
                        if ((int)drMDS["xMDSAssessmentTypeID"] == 1 || (int)drMDS["xMDSAssessmentTypeID"] == 5) {
                            if ((int)drMDS["T1B"] == -1) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "T1B Invalid" });
                            }
                        }
                        // A null T1B skips the whole T1 block.
                        if ((int)drMDS["T1B"] == 0) {
                            if (!(drMDS["T1C"] == DBNull.Value)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "T1C Consistency Invalid (T1B)" });
                            }
                            if (!(drMDS["T1D"] == DBNull.Value)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "T1D Consistency Invalid (T1B)" });
                            }
                        } else if ((int)drMDS["T1B"] > 0) {
                            if ((drMDS["T1C"] == DBNull.Value)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "T1C Consistency Invalid (T1B)" });
                            }

                            if ((drMDS["T1D"] == DBNull.Value)) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "T1D Consistency Invalid (T1B)" });
                            }

                            // For example, T1B = 3, T1C = 2 and T1D = 0 fails, while T1C = 0 with
                            // T1D = 0 passes.
                            if (!(drMDS["T1C"] == DBNull.Value) && !(drMDS["T1D"] == DBNull.Value)) {
                                if ((int)drMDS["T1C"] == 0) {
                                    if ((int)drMDS["T1D"] != 0) {
                                        dtError.Rows.Add(new object[] { "Fatal Error", "T1D Consistency Invalid (T1C)" });
                                    }
                                } else if ((int)drMDS["T1C"] > 0) {
                                    if ((int)drMDS["T1D"] < 1) {
                                        dtError.Rows.Add(new object[] {
                                            "Fatal Error", "T1D Consistency Invalid (T1C)"
                                        });
                                    }
                                }
                            }
                        }
                    }
                }

                // The T2 items only need to be non-null; any value, including -1, passes.
                if (drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "YM" |
                    (drFacilityAttribute["MDSEnableMPAF"] != DBNull.Value && (int)drFacilityAttribute["MDSEnableMPAF"] == 0 &&
                     drMDS["RecordType"].ToString().Length > 1 && drMDS["RecordType"].ToString().Substring(1, 1) == "M")) {
                    // CMS 2008 SPECS
                    if (((drMDS["T2A"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "T2A Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["T2B"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "T2B Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["T2C"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "T2C Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["T2D"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "T2D Invalid" });
                    }

                    // CMS 2008 SPECS
                    if (((drMDS["T2E"] == DBNull.Value))) {
                        dtError.Rows.Add(new object[] { "Fatal Error", "T2E Invalid" });
                    }
                }

                if (drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // CMS 2008 SPECS
                    if (((drMDS["xAcuityID"] == DBNull.Value))) {
                        // Records of type AM, YM, QM and OM must already carry an xAcuityID.
                        dtError.Rows.Add(new object[] { "Fatal Error", "This assessment must be scored." });
                    }
                }

                // The W checks apply to the ten-type list plus D.
                if (drMDS["RecordType"].ToString() == "A" |
                    drMDS["RecordType"].ToString() == "AM" |
                    drMDS["RecordType"].ToString() == "AO" |
                    drMDS["RecordType"].ToString() == "Y" |
                    drMDS["RecordType"].ToString() == "YM" |
                    drMDS["RecordType"].ToString() == "YO" |
                    drMDS["RecordType"].ToString() == "Q" |
                    drMDS["RecordType"].ToString() == "QM" |
                    drMDS["RecordType"].ToString() == "QO" |
                    drMDS["RecordType"].ToString() == "D" |
                    drMDS["RecordType"].ToString() == "OM") {
                    // The reference date is R4 for discharges and A3A otherwise. An empty or
                    // unparsable value leaves DateTime.MinValue, so the W items are skipped; the
                    // date itself was already reported above.
                    if (drMDS["RecordType"].ToString() == "D") {
                        DateTime.TryParse(drMDS["R4"].ToString(), out dtTmp1);
                    } else {
                        DateTime.TryParse(drMDS["A3A"].ToString(), out dtTmp1);
                    }
                    // dtTmp2 is the fixed cutoff, and a reference date before it skips every W
                    // item.
                    dtTmp2 = new DateTime(2005, 10, 1);

                    // The W items are checked only when the reference date is on or after the
                    // fixed cutoff built above.
                    if (!(DateTime.Compare(dtTmp1, dtTmp2) < 0)) {
                        if (drMDS["RecordType"].ToString() == "A" |
                            drMDS["RecordType"].ToString() == "AM" |
                            drMDS["RecordType"].ToString() == "AO" |
                            drMDS["RecordType"].ToString() == "Y" |
                            drMDS["RecordType"].ToString() == "YM" |
                            drMDS["RecordType"].ToString() == "YO" |
                            drMDS["RecordType"].ToString() == "Q" |
                            drMDS["RecordType"].ToString() == "QM" |
                            drMDS["RecordType"].ToString() == "QO" |
                            drMDS["RecordType"].ToString() == "OM" |
                            drMDS["RecordType"].ToString() == "D") {
                            // W2A is checked only for reference months October through June.
                            if (dtTmp1.Month >= 10 || dtTmp1.Month <= 6) {
                                // For example, a July reference date skips W2, and a November one
                                // checks it.
                                if ((drMDS["W2A"] == DBNull.Value) || ((int)drMDS["W2A"] == -1)) {
                                    dtError.Rows.Add(new object[] { "Fatal Error", "W2A Invalid" });
                                } else {
                                    // W2A = 0 requires W2B to be answered. W2A = -2 requires W2B =
                                    // -2. W2A = 0 with W2B = 1 is rejected for October through
                                    // March only. The W2B casts assume it is not null.
                                    if ((int)drMDS["W2A"] == 0 && (int)drMDS["W2B"] == -1) {
                                        // For example, W2A = 0 with W2B = 1 fails for a November
                                        // reference date and passes for an April one.
                                        dtError.Rows.Add(new object[] { "Fatal Error", "W2B Invalid" });
                                    } else if ((int)drMDS["W2A"] == -2 &&
                                               (int)drMDS["W2B"] != -2) {
                                        dtError.Rows.Add(new object[] {
                                            "Fatal Error", "W2B must be NA when W2A is NA"
                                        });
                                    } else if ((int)drMDS["W2A"] == 0 && (int)drMDS["W2B"] == 1) {
                                        if (dtTmp1.Month >= 10 || dtTmp1.Month <= 3) {
                                            dtError.Rows.Add(new object[] { "Fatal Error", "W2B Invalid" });
                                        }
                                    }
                                }
                            }

                            // W3 follows the same rule without the month window. W3A = -2 forces
                            // W3B = -2, and W3A = 0 needs W3B other than -1.
                            if ((drMDS["W3A"] == DBNull.Value) || ((int)drMDS["W3A"] == -1)) {
                                // W3A fails when null or -1. The W3B casts expect a non-null W3B
                                // whenever W3A is -2 or 0.
                                dtError.Rows.Add(new object[] { "Fatal Error", "W3A Invalid" });
                            } else if ((int)drMDS["W3A"] == -2 &&
                                       (int)drMDS["W3B"] != -2) {
                                dtError.Rows.Add(new object[] {
                                    "Fatal Error", "W3B must be NA when W3A is NA"
                                });
                            } else if ((int)drMDS["W3A"] == 0 && (int)drMDS["W3B"] == -1) {
                                dtError.Rows.Add(new object[] { "Fatal Error", "W3B Invalid" });
                            }
                        }
                    }
                }
            }
            // An empty table means the record passed every check that applied to it.
            return dtError;
        }
    }
}
