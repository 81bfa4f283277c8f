namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section IDs of the MDS 2.0 form as PositionTab receives them (the numbers the full form's
	/// PositionTab switches on: 0 AA, 1-2 AB, 3-4 A/B, 5-7 C/D/E ... 21 state section, 22/25 T/W).
	/// </summary>
	public enum MDSSectionIndex
	{
		AA = 0,
		AB = 1,
		ABPlusC = 2,
		A = 3,
		B = 4,
		C = 5,
		D = 6,
		E = 7,
		F = 8,
		G = 9,
		H = 10,
		I = 11,
		J = 12,
		K = 13,
		L = 14,
		M = 15,
		N = 16,
		O = 17,
		P = 18,
		Q = 19,
		R = 20,
		SState = 21,
		T = 22,
		W = 25
	}
}
