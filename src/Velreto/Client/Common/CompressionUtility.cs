using System;

namespace Velreto.Client.Common
{
	/// <summary>
	/// Reads a compressed word list (VelretoDictionary's private constructor, which nothing in
	/// this repository calls). The compressed dictionary resource is not here and this build
	/// does not unpack it.
	/// </summary>
	internal static class CompressionUtility
	{
		internal static string DecompressString(string Compressed)
		{
			throw new NotSupportedException("Compressed dictionaries are not read by this build.");
		}
	}
}
