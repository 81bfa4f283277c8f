using System;

namespace Velreto.Client.Common
{
	public abstract partial class Format
	{
		/// <summary>
		/// Positions of the parts in the array ParseName returns.
		/// </summary>
		public enum NameParts
		{
			Last = 0,
			First = 1,
			Middle = 2
		}
	}
}
