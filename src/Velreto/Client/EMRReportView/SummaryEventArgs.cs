using System;

using Velreto.Client.EMRData;

namespace Velreto.Client.EMRReportView {
	/// <summary>
	/// 提供接收摘要列信息的类。
	/// </summary>
	public class SummaryEventArgs : EventArgs {
		/// <summary>
		/// 获得摘要列信息列表。
		/// </summary>
		SummaryColumnList _list;
		/// <summary>
		/// The list is stored as given, with no copy and no null check, so changes the sender makes
		/// later show through here.
		/// </summary>
		public SummaryColumnList SummaryColumns {
			get { return _list; }
		}

		/// <summary>
		/// 初始化类的新实例。
		/// </summary>
		/// <param name="list">摘要列信息列表。</param>
		public SummaryEventArgs(SummaryColumnList list) {
			_list = list;
		}
	}
}
