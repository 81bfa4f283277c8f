using System;

using Velreto.Client.EMRData;

namespace Velreto.Client.EMRReportView {
	/// <summary>
	/// 包含病历模板改变的相关事件的类。
	/// </summary>
	public class ReportInfoChangedEventArgs : EventArgs {
		/// <summary>
		/// 获得病历模板的基本信息。
		/// </summary>
		ReportBaseInfo _report;
		/// <summary>
		/// ReportBaseInfo is a struct, so each read of this property hands back a copy; the reader
		/// inside still refers to the same object.
		/// </summary>
		public ReportBaseInfo Report {
			get { return _report; }
		}

		/// <summary>
		/// 初始化类的实例。
		/// </summary>
		/// <param name="id">病历模板的标识。</param>
		/// <param name="name">病历模板的名称。</param>
		/// <param name="reader">摘要数据的读取器。</param>
		public ReportInfoChangedEventArgs(int id, string name, SummaryDataReader reader)
			: this(new ReportBaseInfo(id, name, reader)) { }
		/// <summary>
		/// Both constructors end here, and the id, name and reader constructor only wraps its
		/// values into a ReportBaseInfo.
		/// </summary>
		public ReportInfoChangedEventArgs(ReportBaseInfo report) {
			_report = report;
		}
	}
}
