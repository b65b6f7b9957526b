using System.Data;
using rennenex.business.common;

namespace humanresource.business.bi
{
	/// <summary>
	/// CustomTable 业务处理逻辑接口
	/// </summary>
	public interface CustomTableBI : BaseBI
	{
		string TableName {get; set;}
		string KeyName {get; set;}
		string ModuleName {get; set;}
		string NewID {get; set;}

		///根据条件检索数据集
		/// 传入条件
		/// 数据集
		DataView QueryByCondition(string strWhere);

		///添加指定列
		/// columnname
		/// defaultvalue
		/// 成功或失败
		bool ADDColumn(string colnames,string defaultvalue);

		///添加指定列
		/// columnname
		/// defaultvalue
		/// 成功或失败
		bool ADDColumn(string colnames,string rennenexdatatype,string defaultvalue);

		/// 修改列名称
		/// 原列名
		/// 新列名
		/// 成功或失败
		bool RenameColumn(string oldName,string newName);

		///删除选中指定列
		/// columnname
		/// 成功或失败
		bool DeleteColumn(string colnames);

		///修改字段类型
		/// columnname
		/// datatype
		/// 成功或失败
		bool ChangeColumnType(string columnname,string rennenexdatatype);

		///根据ID批量删除记录
		/// 主键值数组
		/// 成功或失败
		bool DeleteByIDs(string[] ids);

		///更新指定列的值
		/// 要更新的记录
		/// 成功或失败
		bool UpdateValue(DataView dv);

		///获得表结构
		/// 数据集返回
		DataView GatTableStructure();

		///获得表的记录
		/// 数据集返回
		DataView GetTableValue(string idvalue);

		///批量增加
		/// 数据集
		/// 成功或失败
		bool InsertRows(DataView dv);

		///批量修改
		/// 要修改的数据集
		/// 成功或失败
		bool UpdateRows(DataView dv);

		///更新视图
		bool UpdateSalaryView();

		///重新计算字段值
		bool RecalculateByCondition(string condition);
	}
}
