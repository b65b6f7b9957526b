using System.Data;
using rennenex.business.common;

namespace humanresource.business.bi
{
	/// <summary>
	/// EmployeeCustomTable 业务处理逻辑接口
	/// </summary>
	public interface EmployeeCustomTableBI : BaseBI
	{
		string TableName {get; set;}
		string KeyName {get; set;}
		string ModuleName {get; set;}
		string NewID {get; set;}

		/// <summary>
		/// 对表进行检索
		/// </summary>
		/// <param name="strWhere">检索条件</param>
		/// <returns></returns>
		DataView QueryByCondition(string strWhere);

		/// <summary>
		/// 增加自定义属性
		/// </summary>
		/// <param name="colnames">属性名称</param>
		/// <returns></returns>
		bool ADDColumn(string colnames,string defaultvalue);

		/// <summary>
		/// 增加自定义属性
		/// </summary>
		/// <param name="colnames">属性名称</param>
		/// <returns></returns>
		bool ADDColumn(string colnames,string rennenexdatatype,string defaultvalue);

		/// <summary>
		/// 修改自定义属性名称
		/// </summary>
		/// <param name="oldName">原属性名称</param>
		/// <param name="newName">新属性名称</param>
		/// <returns></returns>
		bool RenameColumn(string oldName,string newName);

		/// <summary>
		/// 删除自定义属性
		/// </summary>
		/// <param name="colnames">属性名称</param>
		/// <returns></returns>
		bool DeleteColumn(string colnames);

		/// <summary>
		/// 根据名称更改动态行类型
		/// </summary>
		/// <param name="columnname">名称</param>
		/// <param name="rennenexdatatype">类型</param>
		/// <returns></returns>
		bool ChangeColumnType(string columnname,string rennenexdatatype);

		/// <summary>
		/// 按照ID列表，删除员工自定义属性资料，一个一个的删，突破数据库一次只能更新100条的限制
		/// </summary>
		/// <param name="ids">待删除的ID数组</param>
		/// <returns>成功或者失败</returns>
		bool DeleteByIDs(string[] ids);

		/// <summary>
		/// 更新员工自定义属性表中的值
		/// </summary>
		/// <param name="dv">DataView值表中的</param>
		/// <returns>bool</returns>
		bool UpdateValue(DataView dv);

		/// <summary>
		/// 得到表的结构
		/// </summary>
		/// <returns></returns>
		DataView GatTableStructure();

		/// <summary>
		/// 根据ID得到表的记录
		/// </summary>
		/// <param name="idvalue">id编号</param>
		/// <returns></returns>
		DataView GetTableValue(string idvalue);

		/// <summary>
		/// 插入多行
		/// </summary>
		/// <param name="dv">数据集</param>
		/// <returns>bool</returns>
		bool InsertRows(DataView dv);

		/// <summary>
		/// 更新多行
		/// </summary>
		/// <param name="dv">数据集</param>
		/// <returns>bool</returns>
		bool UpdateRows(DataView dv);

		/// <summary>
		/// 重编试图
		/// </summary>
		/// <returns></returns>
		bool UpdateSalaryView();

		/// <summary>
		/// 由默认值计算正取的，暂时没有办用于其他情况，只能根据条件直接计算
		/// </summary>
		/// <param name="condition">where条件</param>
		bool RecalculateByCondition(string condition);
	}
}
