namespace Velreto.Client.Common
{
	/// <summary>
	/// Bit tests on the bit-mask answers the MDS forms store (a check list's boxes are the bits
	/// of one integer: bit 0 is the first box).
	/// </summary>
	public static class BinaryFormat
	{
		/// <summary>True when bit <paramref name="bit"/> (0 = lowest) of <paramref name="value"/> is set.</summary>
		public static bool IsSetB(int value, int bit)
		{
			return (value & (1 << bit)) != 0;
		}
	}
}
