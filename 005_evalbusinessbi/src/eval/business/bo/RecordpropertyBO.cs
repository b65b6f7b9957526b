using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// RecordpropertyBO 的实现
	/// </summary>
	public class RecordpropertyBO : DefaultRecordpropertyBO, RecordpropertyBI
	{
	}
}
