using System;
using System.Text;

namespace Velreto.Client.Common
{
	/// <summary>
	/// Step tracing for long billing runs (FormProcessBillingProgress): each entry, step and exit is
	/// written as one line to the .NET trace listeners, so a run that stops can be followed.
	/// </summary>
	public class Trace
	{
		public static void TraceEntry(string Module, string Method, string[] ParmNames, object[] ParmValues)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Module).Append(" > ").Append(Method).Append("(");
			for (int i = 0; i < ParmNames.Length; i++)
			{
				if (i > 0)
				{
					sb.Append(", ");
				}
				sb.Append(ParmNames[i]).Append("=").Append(i < ParmValues.Length ? Convert.ToString(ParmValues[i]) : "");
			}
			sb.Append(")");
			Write(sb.ToString());
		}

		public static void TraceStep(string Step)
		{
			Write("  " + Step);
		}

		public static void TraceExit(string Module, string Method, string Result)
		{
			Write(Module + " < " + Method + " " + Result);
		}

		private static void Write(string Line)
		{
			System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + Line);
		}
	}
}
