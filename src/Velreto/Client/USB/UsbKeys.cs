/*
 * Reads and writes an integer user ID held on a Sentinel USB key through one static SentinelKey
 * shared by every call. Each method obtains a license, does a single integer read or write at the
 * SP_INT_USERID cell, then releases the license whether or not the earlier steps succeeded. A
 * status of zero means success.
 */
using System;
using System.Management;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Velreto.Client.USB {
	public class UsbKeys {
		public const string SENTINEL_KEY_USB_IDENTIFIER = "USB\\VID_04B9&PID_8000\\";
		private static SentinelKey mSentinelKey = new SentinelKey();

		public static int ReadSentinel() {
			return ReadSentinel(false);
		}

		/// <summary>
		/// Returns int.MinValue when the license or the read fails; any nonzero status counts as
		/// failure.
		/// </summary>
		public static int ReadSentinel(bool retryOnLicenseFailure) {
			int result = int.MinValue;
			uint intUserID = 0;

			string filePath = Assembly.GetExecutingAssembly().Location;

			//call SFNTGetLicense method
			uint pStatus = mSentinelKey.SFNTGetLicense(SentinelKeysLicense.DEVELOPERID, SentinelKeysLicense.SOFTWARE_KEY,
				SentinelKeysLicense.LICENSEID, 32);

			// A failed first attempt is retried only once, after a two-second wait.
			if (pStatus > 0 && retryOnLicenseFailure) { //retry
				Thread.Sleep(2000);
				pStatus = mSentinelKey.SFNTGetLicense(SentinelKeysLicense.DEVELOPERID, SentinelKeysLicense.SOFTWARE_KEY,
					SentinelKeysLicense.LICENSEID, 32);
			}
			//if getLicense returned successfully
			if (pStatus == 0) pStatus = mSentinelKey.SFNTReadInteger(SentinelKeysLicense.SP_INT_USERID, out intUserID);
			//if read successfully
			if (pStatus == 0) result = Convert.ToInt32(intUserID);
			//call SFNTReleaseLicense
			pStatus = mSentinelKey.SFNTReleaseLicense();
			return result;
		}

		/// <summary>
		/// Returns true only when both the license and the write report status zero; a negative
		/// pintUserID makes Convert.ToUInt32 throw OverflowException before anything is written.
		/// </summary>
		public static bool WriteSentinel(int pintUserID) {
			bool retValue = false;

			//call SFNTGetLicense method
			uint pStatus = mSentinelKey.SFNTGetLicense(SentinelKeysLicense.DEVELOPERID, SentinelKeysLicense.SOFTWARE_KEY,
				SentinelKeysLicense.LICENSEID, 32);

			//if getLicense returned successfully
			if (pStatus == 0) {
				//write the new value to the memory location
				retValue = (mSentinelKey.SFNTWriteInteger(SentinelKeysLicense.SP_INT_USERID,
					Convert.ToUInt32(pintUserID), SentinelKeysLicense.WRITE_PASSWORD) == 0);
			}
			//call SFNTReleaseLicense
			pStatus = mSentinelKey.SFNTReleaseLicense();
			// The release status is overwritten into pStatus but does not affect retValue.
			return retValue;
		}
	}
}
