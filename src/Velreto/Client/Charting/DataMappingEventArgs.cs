/*
 * Event arguments that carry one DataSource, set at construction and exposed read-only.
 */
using System;

namespace Velreto.Client.Charting
{
	public class DataMappingEventArgs : EventArgs
	{
		private DataSource _source;

		public DataSource DataSource
		{
			get
			{
				return this._source;
			}
		}
		public DataMappingEventArgs(DataSource source)
		{
			this._source = source;
		}
	}
}
