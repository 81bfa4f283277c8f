/*
 * Plain data holder for one printable item: position, size, control type, XML node, page span and
 * document type, with no behaviour.
 */
using System;
using System.Xml;
using static Velreto.Server.EMRPrint.TemplateGen;

namespace Velreto.Server.EMRPrint
{
	/// <summary>
	/// Summary description for PrintItem.
	/// </summary>
	public class PrintItem
	{
		public int X;
		public int Y;
		public int Height;
		public int Width;
		public CTL_TYPES Type;
		public XmlNode xn;
		public int StartPage;
		public int EndPage;
		public int DocType;
		public PrintItem()
		{
		}
	}
}
