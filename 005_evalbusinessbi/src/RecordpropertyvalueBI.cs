namespace eval.business.bi
{
	/// <summary>
	/// 记录属性值的业务接口
	/// </summary>
	public interface RecordpropertyvalueBI : DefaultRecordpropertyvalueBI
	{
	}
}
