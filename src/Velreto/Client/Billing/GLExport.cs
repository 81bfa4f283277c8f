namespace Velreto.Client.Billing
{
	/// <summary>
	/// An accounting package a posted GL batch is sent to (PanelCreateGL's integration box).
	/// </summary>
	public interface iExportInterface
	{
		bool CheckExistingError();
		void ExportTransactions(int ProcessGLID);
	}

	/// <summary>
	/// Picks the export class for the facility's GL export type (GLStatusSelect's GLExportTypeID).
	/// </summary>
	public class GLExport
	{
		/// <summary>
		/// 0 is "no integration": there is nothing to export to, so no class is returned (PanelCreateGL
		/// hides the integration box then and ignores the failed error check). No other export type has
		/// an export class in this library.
		/// </summary>
		public static iExportInterface GetExportClass(int GLExportTypeID)
		{
			return null;
		}
	}
}
