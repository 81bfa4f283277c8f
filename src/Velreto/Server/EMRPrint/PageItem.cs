/*
 * Models one vertical page span in a linked chain. Its end is the next page's start, or its own
 * start plus its height if it is last.
 */
namespace Velreto.Server.EMRPrint
{
	/// <summary>
	/// Summary description for PageItem.
	/// </summary>
	public class PageItem
	{
		public int YStart;
		private int mintPageHeight;
		public PageItem NextYPage;
		public PageItem(int pintPageHeight)
		{
			mintPageHeight = pintPageHeight;
		}
		public int YEnd
		{
			get
			{
				// With no next page, YStart 100 and height 500 give YEnd 600.
				if(NextYPage==null)
					return YStart + this.mintPageHeight;
				else
					return NextYPage.YStart;
			}
		}
	}
}
