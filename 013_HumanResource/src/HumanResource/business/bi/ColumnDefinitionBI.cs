using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// ColumnDefinition 业务处理逻辑接口
	/// </summary>
	public interface ColumnDefinitionBI : DefaultColumnDefinitionBI
	{
		/// <summary>
		/// 检索指定表（数据库对象）的全部列定义
		/// </summary>
		/// <param name="dbobjectname">表名</param>
		/// <returns>列定义数据集</returns>
		DataView QueryByDBObjectname(string dbobjectname);
	}
}
