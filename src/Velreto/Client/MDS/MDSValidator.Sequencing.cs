/*
 * Runs date and record-order validation for stored assessment records. Each of the three static
 * methods calls the server-side `MDS` service with a key generated from the cached security
 * context. Each returns a new "Errors" table with string `Type` and `Description` columns and one
 * row per failed rule. `CheckDateSequencing` compares pairs of dates in one record, and against
 * the first row of a previous-record table. `CheckDateSpans` flags gaps longer than a fixed number
 * of days. `CheckRecordSequencing` walks an episode's records in table order and checks the first
 * record and each adjacent pair. The methods share no state, so they can be called in any order.
 */
using System;
using System.Data;

namespace Velreto.Client.MDS
{
	#region Class MDSValidator
	public partial class MDSValidator
	{
		/// <summary>
		/// Flags a "Fatal Error" for each pair of dates in the wrong order. A pair is compared only
		/// when both columns hold a boxed `DateTime`, so a `DBNull` on either side skips that rule.
		/// Comparisons use strict greater-than, so equal dates pass, except in the
		/// previous-assessment block. Example: if AA3 is 2001-05-02 and AB1 is 2001-05-01, one row
		/// "Birth Date later than Date of Entry" is added. The errors accumulate; nothing stops
		/// early.
		/// </summary>
		public static DataTable CheckDateSequencing(int MDSID)
		{
			// All three methods build this same two-column shape, so callers can merge or bind the
			// results alike.
			DataTable errorTable = new DataTable("Errors");
			errorTable.Columns.Add(new DataColumn("Type",typeof(string)));				
			errorTable.Columns.Add(new DataColumn("Description",typeof(string)));

			// Get all the information for this MDS
			Velreto.Server.MDS mdsService = new Velreto.Server.MDS();
			// The cache entry "SecurityContext" is cast before `GenerateKey` is called, so it must
			// be present before any validation runs.
			DataSet ds = mdsService.GetMDSValidation_One(MDSID,((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			// Only the first row is read, so the "MDS" table must have at least one row; `Rows[0]`
			// throws on an empty table.
			DataRow mds = ds.Tables["MDS"].Rows[0];
			// Assigned only inside guards that test the PreviousMDS row count, so it is never read
			// when that table is empty.
			DataRow previousMDS;

			#region A1000 vs others
			// The `is DateTime` test also serves as the null check: `DBNull.Value` fails it, so
			// the cast on the next line never sees an empty field.
			if (mds["AA3"] is System.DateTime && mds["AB1"] is System.DateTime)
			{
				if ((DateTime)mds["AA3"] > (DateTime)mds["AB1"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Birth Date later than Date of Entry"});
			}
			if (mds["AA3"] is System.DateTime && mds["A4A"] is System.DateTime)
			{
				if ((DateTime)mds["AA3"] > (DateTime)mds["A4A"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Birth Date later than Date of Reentry"});
			}
			// With no previous record, this comparison is skipped and reports nothing.
			if (ds.Tables["PreviousMDS"].Rows.Count > 0)
			{
				previousMDS = ds.Tables["PreviousMDS"].Rows[0];
				if (mds["AA3"] is System.DateTime && previousMDS["A3A"] is System.DateTime)
				{
					if ((DateTime)mds["AA3"] > (DateTime)previousMDS["A3A"])
						errorTable.Rows.Add(new object[]{"Fatal Error","Birth Date later than Previous Assessment Date"});
				}
			}
			if (mds["AA3"] is System.DateTime && mds["AB11"] is System.DateTime)
			{
				if ((DateTime)mds["AA3"] > (DateTime)mds["AB11"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Birth Date later than Background Completion Date"});
			}
			if (mds["AA3"] is System.DateTime && mds["A3A"] is System.DateTime)
			{
				if ((DateTime)mds["AA3"] > (DateTime)mds["A3A"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Birth Date later than Assessment Reference Date"});
			}
			if (mds["AA3"] is System.DateTime && mds["R2B"] is System.DateTime)
			{
				if ((DateTime)mds["AA3"] > (DateTime)mds["R2B"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Birth Date later than MDS Assessment Completion Date"});
			}
			if (mds["AA3"] is System.DateTime && mds["VB2"] is System.DateTime)
			{
				if ((DateTime)mds["AA3"] > (DateTime)mds["VB2"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Birth Date later than RAP Completion Date"});
			}
			if (mds["AA3"] is System.DateTime && mds["VB4"] is System.DateTime)
			{
				if ((DateTime)mds["AA3"] > (DateTime)mds["VB4"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Birth Date later than Care Plan Decision Date"});
			}
			if (mds["AA3"] is System.DateTime && mds["R4"] is System.DateTime)
			{
				if ((DateTime)mds["AA3"] > (DateTime)mds["R4"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Birth Date later than Date of Discharge"});
			}
			if (mds["AA3"] is System.DateTime && mds["AT6"] is System.DateTime)
			{
				if ((DateTime)mds["AA3"] > (DateTime)mds["AT6"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Birth Date later than Attestation Date"});
			}
			#endregion A1000 vs others

			#region A1600 vs others
			// Entry date AB1 is held to the same ordering against every later date, including the
			// previous record's A3A.
			if (mds["AB1"] is System.DateTime && mds["A4A"] is System.DateTime)
			{
				if ((DateTime)mds["AB1"] > (DateTime)mds["A4A"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Entry later than Date of Reentry"});
			}
			if (ds.Tables["PreviousMDS"].Rows.Count > 0)
			{
				previousMDS = ds.Tables["PreviousMDS"].Rows[0];
				if (mds["AB1"] is System.DateTime && previousMDS["A3A"] is System.DateTime)
				{
					if ((DateTime)mds["AB1"] > (DateTime)previousMDS["A3A"])
						errorTable.Rows.Add(new object[]{"Fatal Error","Date of Entry later than Previous Assessment Date"});
				}
			}
			if (mds["AB1"] is System.DateTime && mds["AB11"] is System.DateTime)
			{
				if ((DateTime)mds["AB1"] > (DateTime)mds["AB11"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Entry later than Background Completion Date"});
			}
			if (mds["AB1"] is System.DateTime && mds["A3A"] is System.DateTime)
			{
				if ((DateTime)mds["AB1"] > (DateTime)mds["A3A"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Entry later than Assessment Reference Date"});
			}
			if (mds["AB1"] is System.DateTime && mds["R2B"] is System.DateTime)
			{
				if ((DateTime)mds["AB1"] > (DateTime)mds["R2B"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Entry later than MDS Assessment Completion Date"});
			}
			if (mds["AB1"] is System.DateTime && mds["VB2"] is System.DateTime)
			{
				if ((DateTime)mds["AB1"] > (DateTime)mds["VB2"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Entry later than RAP Completion Date"});
			}
			if (mds["AB1"] is System.DateTime && mds["VB4"] is System.DateTime)
			{
				if ((DateTime)mds["AB1"] > (DateTime)mds["VB4"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Entry later than Care Plan Decision Date"});
			}
			if (mds["AB1"] is System.DateTime && mds["R4"] is System.DateTime)
			{
				if ((DateTime)mds["AB1"] > (DateTime)mds["R4"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Entry later than Date of Discharge"});
			}
			if (mds["AB1"] is System.DateTime && mds["AT6"] is System.DateTime)
			{
				if ((DateTime)mds["AB1"] > (DateTime)mds["AT6"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Entry later than Attestation Date"});
			}
			#endregion A1600 vs others

			#region A1700 vs others
			// Reentry A4A is compared only with the five dates below.
			if (mds["A4A"] is System.DateTime && mds["A3A"] is System.DateTime)
			{
				if ((DateTime)mds["A4A"] > (DateTime)mds["A3A"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Reentry later than Assessment Reference Date"});
			}
			if (mds["A4A"] is System.DateTime && mds["R2B"] is System.DateTime)
			{
				if ((DateTime)mds["A4A"] > (DateTime)mds["R2B"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Reentry later than MDS Assessment Completion Date"});
			}
			if (mds["A4A"] is System.DateTime && mds["VB2"] is System.DateTime)
			{
				if ((DateTime)mds["A4A"] > (DateTime)mds["VB2"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Reentry later than RAP Completion Date"});
			}
			if (mds["A4A"] is System.DateTime && mds["VB4"] is System.DateTime)
			{
				if ((DateTime)mds["A4A"] > (DateTime)mds["VB4"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Reentry later than Care Plan Decision Date"});
			}
			if (mds["A4A"] is System.DateTime && mds["AT6"] is System.DateTime)
			{
				if ((DateTime)mds["A4A"] > (DateTime)mds["AT6"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Reentry later than Attestation Date"});
			}
			#endregion A1700 vs others

			#region A3000 vs others
			if (ds.Tables["PreviousMDS"].Rows.Count > 0)
			{
				previousMDS = ds.Tables["PreviousMDS"].Rows[0];
				if (previousMDS["A3A"] is System.DateTime && mds["A3A"] is System.DateTime)
				{
					// Uses `>=`, unlike the other rules, so equal dates also fail. Example: if
					// both A3A values are 2003-03-10, the error is added.
					if ((DateTime)previousMDS["A3A"] >= (DateTime)mds["A3A"])
						errorTable.Rows.Add(new object[]{"Fatal Error","Previous Assessment Date later than or equal to Assessment Date"});
				}
				if (previousMDS["A3A"] is System.DateTime && mds["R2B"] is System.DateTime)
				{
					if ((DateTime)previousMDS["A3A"] >= (DateTime)mds["R2B"])
						errorTable.Rows.Add(new object[]{"Fatal Error","Previous Assessment Date later than or equal to MDS Assessment Completion Date"});
				}
				if (previousMDS["A3A"] is System.DateTime && mds["VB2"] is System.DateTime)
				{
					if ((DateTime)previousMDS["A3A"] >= (DateTime)mds["VB2"])
						errorTable.Rows.Add(new object[]{"Fatal Error","Previous Assessment Date later than or equal to RAP Completion Date"});
				}
				if (previousMDS["A3A"] is System.DateTime && mds["VB4"] is System.DateTime)
				{
					if ((DateTime)previousMDS["A3A"] >= (DateTime)mds["VB4"])
						errorTable.Rows.Add(new object[]{"Fatal Error","Previous Assessment Date later than or equal to Care Plan Completion Date"});
				}
				if (previousMDS["A3A"] is System.DateTime && mds["AT6"] is System.DateTime)
				{
					if ((DateTime)previousMDS["A3A"] >= (DateTime)mds["AT6"])
						errorTable.Rows.Add(new object[]{"Fatal Error","Previous Assessment Date later or equal to than Attestation Date"});
				}
			}
			#endregion A3000 vs others

			#region R2000 vs others
			// A3A must not follow any of the completion, decision or attestation dates.
			if (mds["A3A"] is System.DateTime && mds["R2B"] is System.DateTime)
			{
				if ((DateTime)mds["A3A"] > (DateTime)mds["R2B"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Assessment Reference Date later than MDS Assessment Completion Date"});
			}
			if (mds["A3A"] is System.DateTime && mds["VB2"] is System.DateTime)
			{
				if ((DateTime)mds["A3A"] > (DateTime)mds["VB2"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Assessment Reference Date later than RAP Completion Date"});
			}
			if (mds["A3A"] is System.DateTime && mds["VB4"] is System.DateTime)
			{
				if ((DateTime)mds["A3A"] > (DateTime)mds["VB4"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Assessment Reference Date later than Care Plan Decision Date"});
			}
			if (mds["A3A"] is System.DateTime && mds["AT6"] is System.DateTime)
			{
				if ((DateTime)mds["A3A"] > (DateTime)mds["AT6"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Assessment Reference Date later than Attestation Date"});
			}
			#endregion R2000 vs others

			#region VB2000 vs others
			if (mds["R2B"] is System.DateTime && mds["VB2"] is System.DateTime)
			{
				if ((DateTime)mds["R2B"] > (DateTime)mds["VB2"])
					errorTable.Rows.Add(new object[]{"Fatal Error","MDS Assessment Completion Date later than RAP Completion Date"});
			}
			if (mds["R2B"] is System.DateTime && mds["VB4"] is System.DateTime)
			{
				if ((DateTime)mds["R2B"] > (DateTime)mds["VB4"])
					errorTable.Rows.Add(new object[]{"Fatal Error","MDS Assessment Completion Date later than Care Plan Decision Date"});
			}
			if (mds["R2B"] is System.DateTime && mds["AT6"] is System.DateTime)
			{
				if ((DateTime)mds["R2B"] > (DateTime)mds["AT6"])
					errorTable.Rows.Add(new object[]{"Fatal Error","MDS Assessment Completion Date later than Attestation Date"});
			}
			#endregion VB2000 vs others

			#region VB5000 vs others
			if (mds["VB2"] is System.DateTime && mds["VB4"] is System.DateTime)
			{
				if ((DateTime)mds["VB2"] > (DateTime)mds["VB4"])
					errorTable.Rows.Add(new object[]{"Fatal Error","RAP Completion Date later than Care Plan Decision Date"});
			}
			if (mds["VB2"] is System.DateTime && mds["AT6"] is System.DateTime)
			{
				if ((DateTime)mds["VB2"] > (DateTime)mds["AT6"])
					errorTable.Rows.Add(new object[]{"Fatal Error","RAP Completion Date later than Attestation Date"});
			}
			#endregion VB5000 vs others

			#region VB3000 vs others
			if (mds["VB4"] is System.DateTime && mds["AT6"] is System.DateTime)
			{
				if ((DateTime)mds["VB4"] > (DateTime)mds["AT6"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Care Plan Decision Date later than Attestation Date"});
			}
			#endregion VB3000 vs others

			#region R4000 vs others
			if (mds["R4"] is System.DateTime && mds["AT6"] is System.DateTime)
			{
				if ((DateTime)mds["R4"] > (DateTime)mds["AT6"])
					errorTable.Rows.Add(new object[]{"Fatal Error","Date of Discharge later than Attestation Date"});
			}
			#endregion R4000 vs others

			// An empty table, with zero rows, means every comparable pair was in order.
			return errorTable;
		}

		#region CheckDateSpans
		/// <summary>
		/// Checks day gaps between two dates. `Subtract` yields a `TimeSpan` whose `Days` is
		/// truncated to whole days, so a span of 14 days 23 hours counts as 14 and passes. A
		/// negative span, where the first date is earlier, never exceeds the limit.
		/// `xMDSPrimaryReasonID` is unboxed with `(int)`, so it must hold an int, not `DBNull`.
		/// </summary>
		public static DataTable CheckDateSpans(int MDSID)
		{
			DataTable errorTable = new DataTable("Errors");
			errorTable.Columns.Add(new DataColumn("Type",typeof(string)));				
			errorTable.Columns.Add(new DataColumn("Description",typeof(string)));

			// Get all the information for this MDS
			Velreto.Server.MDS mdsService = new Velreto.Server.MDS();
			DataSet ds = mdsService.GetMDSValidation_One(MDSID,((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataTable dt = ds.Tables["MDS"];
			DataRow mds = dt.Rows[0];

			//C1
			if ((int)mds["xMDSPrimaryReasonID"] == 1)
			{
                // This rule applies only for reason 1. Example: VB2 2004-03-20 minus AB1
                // 2004-03-05 gives 15 days, which is over 14, so an error is added; 2004-03-19
                // gives 14 and passes.
                if ((mds["VB2"] is System.DateTime && mds["AB1"] is System.DateTime) && ((DateTime)mds["VB2"]).Subtract((DateTime)mds["AB1"]).Days > 14)
					errorTable.Rows.Add(new object[]{"Fatal Error","VB2/AB1 Span Invalid"});
                if ((mds["R2B"] is System.DateTime && mds["AB1"] is System.DateTime) && ((DateTime)mds["R2B"]).Subtract((DateTime)mds["AB1"]).Days > 14)
					errorTable.Rows.Add(new object[]{"Fatal Error","R2B/AB1 Span Invalid"});
			}
			//C2
            if ((mds["R2B"] is System.DateTime && mds["A3A"] is System.DateTime) && ((DateTime)mds["R2B"]).Subtract((DateTime)mds["A3A"]).Days > 14)
				errorTable.Rows.Add(new object[]{"Fatal Error","R2B/A3A Span Invalid"});
			//C3
			if ((int)mds["xMDSPrimaryReasonID"] == 1 || (int)mds["xMDSPrimaryReasonID"] == 2 || (int)mds["xMDSPrimaryReasonID"] == 3 || (int)mds["xMDSPrimaryReasonID"] == 4)
			{
                // Applies for reasons 1 through 4. Both columns must be dates, or the rule is
                // skipped.
                if ((mds["VB2"] is System.DateTime && mds["A3A"] is System.DateTime) && ((DateTime)mds["VB2"]).Subtract((DateTime)mds["A3A"]).Days > 14)
					errorTable.Rows.Add(new object[]{"Fatal Error","VB2/A3A Span Invalid"});
			}
			if ((int)mds["xMDSPrimaryReasonID"] == 1 || (int)mds["xMDSPrimaryReasonID"] == 2 || (int)mds["xMDSPrimaryReasonID"] == 3 || (int)mds["xMDSPrimaryReasonID"] == 4)
			{
                // Uses a tighter limit of 7. Example: VB2 April 1 and VB4 April 9 give 8 days, an
                // error; April 8 gives 7 and passes.
                if ((mds["VB4"] is System.DateTime && mds["VB2"] is System.DateTime) && ((DateTime)mds["VB4"]).Subtract((DateTime)mds["VB2"]).Days > 7)
					errorTable.Rows.Add(new object[]{"Fatal Error","VB4/VB2 Span Invalid"});
			}

			return errorTable;
		}
		#endregion CheckDateSpans

		#region CheckRecordSequencing
		/// <summary>
		/// Validates the order of all records in an episode. Rules compare each row with the next
		/// one, so the rows returned in "MDS" must already be in episode order. Every rule section
		/// breaks at its first failure. E1, E2, E3 and E4 can therefore add at most one error each,
		/// four in all, each a "Non-Fatal Error".
		/// </summary>
		public static DataTable CheckRecordSequencing(int EpisodeID)
		{
			DataTable errorTable = new DataTable("Errors");
			errorTable.Columns.Add(new DataColumn("Type",typeof(string)));				
			errorTable.Columns.Add(new DataColumn("Description",typeof(string)));

			// Get all the information for this MDS
			Velreto.Server.MDS mdsService = new Velreto.Server.MDS();
			DataSet ds = mdsService.GetMDSValidation_All(EpisodeID,((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataTable dt = ds.Tables["MDS"];
			DataRow mds;
			DataRow nextMds;

			//E1
			if (dt.Rows.Count > 0)
			{
				mds = dt.Rows[0];
                // The first record is exempt when its type is A, AM or AO, when it is D with
                // reason 8, or when its reason is 0 with assessment type 1. The `&&` short-circuit
                // means the reason is unboxed only when the type is D.
                if (mds["RecordType"].ToString() != "A" && mds["RecordType"].ToString() != "AM" && mds["RecordType"].ToString() != "AO" && !(mds["RecordType"].ToString() == "D" && (int)mds["xMDSPrimaryReasonID"] == 8) && !((int)mds["xMDSPrimaryReasonID"] == 0 && (int)mds["xMDSAssessmentTypeID"] == 1))
				{
					// Finds the index of the first A, AM or AO record. When there is none, the
					// whole table is scanned.
					int firstA = -1;
					for (int i=0; i<dt.Rows.Count; i++)
					{
                        if (dt.Rows[i]["RecordType"].ToString() == "A" || dt.Rows[i]["RecordType"].ToString() == "AM" || dt.Rows[i]["RecordType"].ToString() == "AO")
						{
							firstA = i;
							break;
						}
					}
					if (firstA == -1) firstA = dt.Rows.Count;
					// Every record before the first A-type must be D with reason 8, R, or OM with
					// assessment type 1 or 5. Example: for rows [R, Q, A], row 0 (R) passes and
					// row 1 (Q) fails, so one error is added.
					for (int i=0; i<firstA; i++)
					{
                        if (!(dt.Rows[i]["RecordType"].ToString() == "D" && (int)dt.Rows[i]["xMDSPrimaryReasonID"] == 8) && !(dt.Rows[i]["RecordType"].ToString() == "R") && !(dt.Rows[i]["RecordType"].ToString() == "OM" && ((int)dt.Rows[i]["xMDSAssessmentTypeID"] == 1 || (int)dt.Rows[i]["xMDSAssessmentTypeID"] == 5)))
						{
							errorTable.Rows.Add(new object[]{"Non-Fatal Error","Invalid Sequence: Initial Record Not Type A,AM,AO and current initial record(s) do not meet exception requirements."});
							break;
						}
					}
				}				
			}

			//E2
			if (dt.Rows.Count > 1)
			{				
				// Stops at `Count-2` so that `i+1` always indexes a real row.
				for (int i=0; i<dt.Rows.Count-1; i++)
				{
					mds = dt.Rows[i];
					nextMds = dt.Rows[i+1];
					// Applies only when the current record is one of the assessment-like types
					// listed.
					if (mds["RecordType"].ToString() == "A" || mds["RecordType"].ToString() == "AM" || mds["RecordType"].ToString() == "AO" || mds["RecordType"].ToString() == "Y" || mds["RecordType"].ToString() == "YM" || mds["RecordType"].ToString() == "YO" || mds["RecordType"].ToString() == "Q" || mds["RecordType"].ToString() == "QM" || mds["RecordType"].ToString() == "QO" || mds["RecordType"].ToString() == "OM")
					{
                        if (mds["RecordType"].ToString() == "OM" && ((int)mds["xMDSAssessmentTypeID"] == 1 || (int)mds["xMDSAssessmentTypeID"] == 5))
                        {
                            // Starts true and scans all earlier rows. An A-type sets it false and
                            // a D with reason 6 sets it true, so the last such record wins.
                            // Example: [A, D6, OM] ends true, while [D6, A, OM] ends false.
                            bool prevA = true;
                            for (int j=0; j<i; j++)
                            {
                                if (dt.Rows[j]["RecordType"].ToString() == "A" || dt.Rows[j]["RecordType"].ToString() == "AM" || dt.Rows[j]["RecordType"].ToString() == "AO")
                                {
                                    prevA = false;
                                }
                                if (dt.Rows[j]["RecordType"].ToString() == "D" && (int)dt.Rows[j]["xMDSPrimaryReasonID"] == 6)
                                {
                                    prevA = true;
                                }
                            }
                            if (prevA)
                            {
                                // In this case only an R next is flagged, whatever its AT2 holds.
                                if (nextMds["RecordType"].ToString() == "R")
                                {
                                    errorTable.Rows.Add(new object[] { "Non-Fatal Error", "Invalid Sequence: Invalid record following an assessment record" });
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // `&&` binds tighter than `||`, so the D-and-reason-8 test groups
                            // correctly. An R, D8 or A-type next is flagged only when its AT2 is
                            // `DBNull`; any non-null AT2 exempts it.
                            if ((nextMds["RecordType"].ToString() == "R" || (nextMds["RecordType"].ToString() == "D" && (int)nextMds["xMDSPrimaryReasonID"] == 8 || (nextMds["RecordType"].ToString() == "A" || nextMds["RecordType"].ToString() == "AM" || nextMds["RecordType"].ToString() == "AO"))) && nextMds["AT2"] == DBNull.Value)
                            {
                                errorTable.Rows.Add(new object[] { "Non-Fatal Error", "Invalid Sequence: Invalid record following an assessment record" });
                                break;
                            }
                        }
					}
				}
			}

			//E3
			if (dt.Rows.Count > 1)
			{				
				for (int i=0; i<dt.Rows.Count-1; i++)
				{
					mds = dt.Rows[i];
					nextMds = dt.Rows[i+1];
					// After D with reason 6, the next record must be an A-type, D reason 8, or OM
					// with type 1 or 5. Otherwise it must have an AT2 that is a positive int,
					// which is unboxed only when it is not `DBNull`.
					if (mds["RecordType"].ToString() == "D" && (int)mds["xMDSPrimaryReasonID"] == 6)
					{
                        if (!(nextMds["RecordType"].ToString() == "A") && !(nextMds["RecordType"].ToString() == "AM") && !(nextMds["RecordType"].ToString() == "AO") && !(nextMds["RecordType"].ToString() == "D" && (int)nextMds["xMDSPrimaryReasonID"] == 8) && !(nextMds["AT2"] != DBNull.Value && (int)nextMds["AT2"] > 0) && !(nextMds["RecordType"].ToString() == "OM" && ((int)nextMds["xMDSAssessmentTypeID"] == 1 || (int)nextMds["xMDSAssessmentTypeID"] == 5)))
						{
							// This `break` leaves the whole E3 loop, so the three discharge kinds
							// share a single error at most.
							errorTable.Rows.Add(new object[]{"Non-Fatal Error","Invalid Sequence: Invalid record following a discharge with return not anticipated"});
							break;
						}
					}
					// After D with reason 7, only R, D with reason 6, or a positive AT2 is
					// accepted. Example: [D7, Q with null AT2] adds an error.
					if (mds["RecordType"].ToString() == "D" && (int)mds["xMDSPrimaryReasonID"] == 7)
					{
                        if (!(nextMds["RecordType"].ToString() == "R") && !(nextMds["AT2"] != DBNull.Value && (int)nextMds["AT2"] > 0) && !(nextMds["RecordType"].ToString() == "D" && (int)nextMds["xMDSPrimaryReasonID"] == 6))
						{
							errorTable.Rows.Add(new object[]{"Non-Fatal Error","Invalid Sequence: Invalid record following a discharge with return anticipated"});
							break;
						}
					}
					// Reason 8 accepts the widest set: A-types, R, D with reason 6 or 8, OM with
					// type 1 or 5, or a positive AT2.
					if (mds["RecordType"].ToString() == "D" && (int)mds["xMDSPrimaryReasonID"] == 8)
					{
                        if (!(nextMds["RecordType"].ToString() == "A") && !(nextMds["RecordType"].ToString() == "AM") && !(nextMds["RecordType"].ToString() == "AO") && !(nextMds["RecordType"].ToString() == "R") && !(nextMds["AT2"] != DBNull.Value && (int)nextMds["AT2"] > 0) && !(nextMds["RecordType"].ToString() == "D" && ((int)nextMds["xMDSPrimaryReasonID"] == 6 || (int)nextMds["xMDSPrimaryReasonID"] == 8)) && !(nextMds["RecordType"].ToString() == "OM" && ((int)nextMds["xMDSAssessmentTypeID"] == 1 || (int)nextMds["xMDSAssessmentTypeID"] == 5)))  
						{
							errorTable.Rows.Add(new object[]{"Non-Fatal Error","Invalid Sequence: Invalid record following a discharge prior to completing assessment process"});
							break;
						}
					}
				}
			}

			//E4
			if (dt.Rows.Count > 1)
			{				
				for (int i=0; i<dt.Rows.Count-1; i++)
				{
					mds = dt.Rows[i];
					nextMds = dt.Rows[i+1];
					// An R record follows the same earlier-row scan as the OM case in E2.
					if (mds["RecordType"].ToString() == "R")
					{
                        bool prevA = true;
                        for (int j = 0; j < i; j++)
                        {
                            if (dt.Rows[j]["RecordType"].ToString() == "A" || dt.Rows[j]["RecordType"].ToString() == "AM" || dt.Rows[j]["RecordType"].ToString() == "AO")
                            {
                                prevA = false;
                            }
                            if (dt.Rows[j]["RecordType"].ToString() == "D" && (int)dt.Rows[j]["xMDSPrimaryReasonID"] == 6)
                            {
                                prevA = true;
                            }
                        }
                        if (prevA)
                        {
                            // When no A-type follows the last D reason 6, an A-type next is
                            // allowed. Only R or D8 next with a `DBNull` AT2 is flagged.
                            if ((nextMds["RecordType"].ToString() == "R" || (nextMds["RecordType"].ToString() == "D" && (int)nextMds["xMDSPrimaryReasonID"] == 8))
                                && nextMds["AT2"] == DBNull.Value)
                            {
                                errorTable.Rows.Add(new object[] { "Non-Fatal Error", "Invalid Sequence: Invalid record following a reentry record" });
                                break;
                            }
                        }
                        else
                        {
                            // Otherwise an A-type next with a `DBNull` AT2 is also an error.
                            if ((nextMds["RecordType"].ToString() == "R" || (nextMds["RecordType"].ToString() == "D" && (int)nextMds["xMDSPrimaryReasonID"] == 8 || (nextMds["RecordType"].ToString() == "A" || nextMds["RecordType"].ToString() == "AM" || nextMds["RecordType"].ToString() == "AO"))) && nextMds["AT2"] == DBNull.Value)
                            {
                                errorTable.Rows.Add(new object[] { "Non-Fatal Error", "Invalid Sequence: Invalid record following a reentry record" });
                                break;
                            }
                        }
					}
				}
			}

			// Returns between zero and four rows, at most one per rule section.
			return errorTable;
		}
		#endregion CheckRecordSequencing
	}
	#endregion Class MDSValidator
}
