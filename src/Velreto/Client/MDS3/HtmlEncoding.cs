using System;

namespace Velreto.Client.MDS3
{
	/// <summary>
	/// A class containing Html encoding functions.
	/// </summary>
	public static class HtmlEncoding
	{
		/// <summary>
		/// Encodes a string to be represented as an HTML string.
		/// </summary>
		/// <param name="pSource">string containing characters to convert.</param>
		/// <returns>An encoded string</returns>
		public static string HtmlEncode(object pSource)
		{
			// Calls ToString, so a null argument throws NullReferenceException.
			return HtmlEncode(pSource.ToString());
		}

		/// <summary>
		/// Encodes a string to be represented as an HTML string.
		/// </summary>
		/// <param name="pSource">string containing characters to convert.</param>
		/// <returns>An encoded string</returns>
		public static string HtmlEncode(string pSource)
		{
			// Ampersands are replaced first, so the entities added next are not escaped again. "<"
			// becomes "&lt;", not "&amp;lt;".
			pSource = pSource.Replace("&", "&amp;");

			// All five XML special characters are replaced, so the result can go inside a double-
			// or single-quoted XML attribute.
			return pSource.Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;");
		}

		/// <summary>
		/// Decodes a string that has been encoded by the <see cref="HtmlEncode(string)" /> method.
		/// </summary>
		/// <param name="pSource">string to decode</param>
		/// <returns>A decoded string</returns>
		/// <example>
		/// <code>
		/// string mDecodedString = HtmlEncoding.HtmlDecode(mMDS3FieldValue);
		/// </code>
		/// </example>
		public static string HtmlDecode(object pSource)
		{
			return HtmlDecode(pSource.ToString());
		}

		/// <summary>
		/// Decodes a string that has been encoded by the <see cref="HtmlEncode(string)" /> method.
		/// </summary>
		/// <param name="pSource">string to decode</param>
		/// <returns>A decoded string</returns>
		public static string HtmlDecode(string pSource)
		{
			return pSource.Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&apos;", "'").Replace("&quot;", "\"");
		}
	}
}
