/*
 * Lists candidate dose amounts between Min and Max as whole multiples of one base amount. When the
 * data set's PRACTICAL_INCREMENT table has a row, its increment is the base and the ID arguments
 * go unused. Otherwise a server lookup supplies one base per dispensable product. Results keep the
 * order they are found in and are not sorted.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Velreto.Client.EMROrders
{
    public class MedicationUtil
    {
        public MedicationUtil()
        {
        }

        public static double[] GetDispensableDoses(DataSet dsData, int ORD_MED_ID, int FULL_ORDER_ID, int DOSE_UOM_ID, double Min, double Max)
        {
            List<double> d = new List<double>();

            // Min must be strictly below Max; equal or reversed bounds return an empty array
            // without any lookup.
            if (Min < Max)
            {
                if (dsData.Tables["PRACTICAL_INCREMENT"].Rows.Count > 0)
                {
                    double pi = Convert.ToDouble(dsData.Tables["PRACTICAL_INCREMENT"].Rows[0]["CALC_INCREMENT"].ToString());
                    double piCount = 1;
                    // A zero or negative increment yields no doses.
                    if (pi > 0)
                    {
                        // Both bounds are exclusive here: an increment of 2.5 with Min 2 and Max
                        // 10 gives 2.5, 5 and 7.5, and 10 is left out.
                        while (pi * piCount < Max)
                        {

                            if (pi * piCount > Min)
                            {
                                d.Add((pi * piCount));
                            }

                            piCount++;
                        }
                    }
                }
                else
                {
                    SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                    Velreto.Server.FDB xFDB = new Velreto.Server.FDB();
                    DataSet dsDisp = xFDB.DispensableDrugSelect(ORD_MED_ID, FULL_ORDER_ID, DOSE_UOM_ID, sc.OVVersion, sc.GenerateKey());

                    foreach (DataRow r in dsDisp.Tables["DispTab"].Rows)
                    {
                        // Base amount per piece: Strength 10 with PieceCount 2 gives 5, so Min 5
                        // and Max 15 add 5, 10 and 15, with both bounds inclusive.
                        double n = Convert.ToDouble(r["Strength"].ToString()) / Convert.ToDouble(r["PieceCount"].ToString());
                        double c = 1;

                        if (n > 0)
                        {
                            while (n * c <= Max)
                            {
                                // Contains skips a value already added for an earlier product,
                                // using exact double equality.
                                if ((n * c) >= Min && !d.Contains(n * c))
                                {
                                    d.Add(n * c);
                                }

                                c++;
                            }
                        }
                    }
                }
            }

            return d.ToArray();
        }

    }
}
