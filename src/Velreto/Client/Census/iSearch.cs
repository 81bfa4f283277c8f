using System;
using System.Xml;

/// <summary>
/// An ICD-10 lookup page of FormSearchICD10Diagnosis (tabular, alphabetic index or manual entry),
/// started with the code list or index document and the code to show first ("" for none).
/// </summary>
public interface iSearch {
	bool Initialize(XmlDocument xd, string code);
}
