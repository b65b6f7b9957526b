using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// RecordpropertyvalueBO 的实现
	/// </summary>
	public class RecordpropertyvalueBO : DefaultRecordpropertyvalueBO, RecordpropertyvalueBI
	{
	}
}
