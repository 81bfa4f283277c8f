using System;

namespace Velreto.Client.MDS3
{
	/// <summary>
	/// Static class for general utility functions for use with Minimum Data Set (MDS) 3 values
	/// </summary>
	public static class MDS3Functions
	{
		/// <summary>
		/// Determines whether the specified input is valid MDS 3 date.
		/// </summary>
		/// <param name="pInput">The input.</param>
		/// <returns>
		/// 	<c>true</c> if the specified input is valid MDS 3 date; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>
		/// An empty input and a dash are treated as valid.
		/// </remarks>
		public static bool IsValidDate(string pInput)
		{
			return IsValidDate(pInput, true);
		}

		/// <summary>
		/// Determines whether the specified input is valid.
		/// </summary>
		/// <param name="pInput">The input.</param>
		/// <param name="pDashIsValid">if set to <c>true</c> [p dash is valid].</param>
		/// <returns>
		/// 	<c>true</c> if the specified input is valid; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>
		/// <list type="bullet">
		/// <item>an empty input is valid;</item>
		/// <item>a dash is valid when <paramref name="pDashIsValid"/> is <c>true</c>;</item>
		/// <item>otherwise the date must parse and must not be <b>earlier than 01/01/1753</b>.</item>
		/// </list>
		/// </remarks>
		public static bool IsValidDate(string pInput, bool pDashIsValid)
		{
			// Null input throws here. Only the empty string takes the valid shortcut.
			if (pInput.Length == 0)
			{
				return true;
			}
			else if (pInput == "-")
			{
				// A lone dash is a valid answer only when the caller allows it. The one-argument
				// overload always allows it.
				return pDashIsValid;
			}

			DateTime mDateTime;
			// TryParse uses the current culture, so "03/04/2015" can mean different days on
			// different machines.
			if (DateTime.TryParse(pInput, out mDateTime) == false) return false;
			// 1753-01-01 is the lowest value the SQL Server datetime type stores, so earlier dates
			// are rejected.
			if (mDateTime < new DateTime(1753, 1, 1))
			{
				return false;
			}

			return true;
		}
	}
}
