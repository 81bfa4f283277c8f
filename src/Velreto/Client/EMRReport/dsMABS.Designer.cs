using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.SqlTypes;

public class dsMABS
{
    public dsMABS()
	{
	}
}
