/*
 * Extends the default column-definition object with a query that reads every t_columndefinition
 * row for one table through a bound parameter, and can switch the column captions to Chinese
 * names. A failure is passed to ProcessException instead of being thrown.
 */
using System;
using System.Data;
using rennenex.db;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// ColumnDefinitionBO 自定义列定义业务对象
	/// </summary>
	public class ColumnDefinitionBO : DefaultColumnDefinitionBO, ColumnDefinitionBI
	{
		/// <summary>
		/// 检索指定表（数据库对象）的全部列定义
		/// </summary>
		/// <param name="dbobjectname">表名</param>
		/// <returns>列定义数据集</returns>
		public DataView QueryByDBObjectname(string dbobjectname)
		{
			DataView dv = null;
			try
			{
				// The table name is bound as @dbobjectname and is not spliced into the SQL text.
				IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
				param.ParameterName = "@dbobjectname";
				param.Value = dbobjectname;
				string strSql = "SELECT columndefinitionid,dbobjectname,dbcolumnname,datatype,datalength,kindname,defaultvalue,iskey,description,chinesename FROM t_columndefinition WHERE dbobjectname=@dbobjectname";
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql, new IDataParameter[]{param}, "t_columndefinition");
				// Captions are paired by index, so ColumnDefinitionEnColumn.Columns and
				// ColumnDefinitionCnColumn.Columns must match in order and length, and every
				// English name must be a selected column, or the loop throws.
				if(IsShowChineseColumnName)
				{
					for(int i=0;i<ColumnDefinitionEnColumn.Columns.Length;i++)
					{
						dv.Table.Columns[ColumnDefinitionEnColumn.Columns[i]].Caption = ColumnDefinitionCnColumn.Columns[i];
					}
				}
			}
			catch(Exception e)
			{
				ProcessException("检索列定义失败", e.Message);
			}
			// Null when the query itself fails. When the caption loop fails, dv was already
			// assigned, so the view is still returned with only some captions set.
			return dv;
		}
	}
}
