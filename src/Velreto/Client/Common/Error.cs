using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Velreto.Client.Common
{
	/// <summary>
	/// Defines the error messages and checks used when validating data entry.
	/// </summary>
	public class Error
	{
        /// <summary>
        /// Defines the basic error.
        /// </summary>
		public const string ERR_TEXT_NULL		= "This field can not be blank.";
		public const string ERR_VALUE_INVALID	= "The value is invalid.";
		public const string ERR_DATE_INVALID	= "The date is invalid.";
		public const string ERR_NOT_UNIQUE		= "Value already exists.";
		public Error()
		{
		}

        /// <summary>
        /// Determines whether the control's text is blank.
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
		public static bool IsNull(Control c)
		{
		    // Whitespace-only text counts as blank. A null control throws.
		    if (c.Text.Trim().Length < 1)
		    {
		        return true;
		    }
		    else
			{
				return false;
			}
		}
		public static bool IsValidSSN(Control c)
		{
			// The pattern is anchored, so only text that is exactly a 3-2-4 digit group with dashes,
			// such as "123-45-6789", matches. Digits without dashes do not.
			Regex r = new Regex(@"^[0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9][0-9][0-9]\z");
			if (r.Match(c.Text).Success)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
