using Velreto.Client.EMRData;

namespace Velreto.Client.EMRReportView {
	/// <summary>
	/// 表示病历模板的基本信息。
	/// </summary>
	public struct ReportBaseInfo {
		/// <summary>
		/// 获得病历模板的标识。
		/// </summary>
		int _id;
		/// <summary>
		/// A default ReportBaseInfo, such as from an unassigned field, has ID zero and a null name
		/// and reader.
		/// </summary>
		public int ID {
			get { return _id; }
		}

		/// <summary>
		/// 获得病历模板的名称。
		/// </summary>
		string _name;
		public string Name {
			get { return _name; }
		}

		/// <summary>
		/// 获得摘要数据的读取器。
		/// </summary>
		SummaryDataReader _reader;
		public SummaryDataReader Reader {
			get { return _reader; }
		}

		/// <summary>
		/// 初始化结构的新实例。
		/// </summary>
		/// <param name="id">病历模板的标识。</param>
		/// <param name="name">病历模板的名称。</param>
		/// <param name="reader">摘要数据的读取器。</param>
		public ReportBaseInfo(int id, string name, SummaryDataReader reader) {
			// Nothing is validated here, so a null name or reader is stored as given.
			_id = id;
			_name = name;
			_reader = reader;
		}
	}
}
