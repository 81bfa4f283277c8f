namespace Velreto.Client.USB {
	/// <summary>
	/// SP_INT_USERID is the dongle memory location that holds the user number.
	/// </summary>
	internal class SentinelKeysLicense {

		public const uint LICENSEID = 24847;
		public const uint DEVELOPERID = 3766708734;
		public const uint SP_INT_USERID = 45;
		public const uint WRITE_PASSWORD = 0; // placeholder for the write password
		public const int SP_SOFTWARE_KEY_LEN = 112;
		/// <summary>
		/// The key length is fixed at SP_SOFTWARE_KEY_LEN, 112 bytes.
		/// </summary>
		public static byte[] SOFTWARE_KEY = new byte[SP_SOFTWARE_KEY_LEN]; // placeholder for the software key

	}
}
