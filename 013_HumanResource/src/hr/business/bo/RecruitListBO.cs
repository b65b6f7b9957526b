/*
 * Returns recruitment list rows for display: QueryByCondition reads a fixed set of columns from
 * the view v_recruitlist, names the resulting DataTable t_recruitlist, and can replace the column
 * captions with Chinese labels.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using rennenex.business;
using rennenex.db;

namespace hr.business.bo
{
	/// <summary>
	/// 招聘列表数据库对象
	/// </summary>
	public class RecruitListBO : DefaultRecruitListBO, hr.business.bi.RecruitListBI
	{
		/// <summary>
		/// 以查询结果条件返回查看数据集
		/// </summary>
		/// <param name="strWhere">查询条件(见sql Server查询条件)</param>
		/// <returns>数据集</returns>
		public override DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				string sql="SELECT recruitlistid,deptname,positionname, recruitcount,recruitreason,startdate,sex,marriage,agefrom,ageto,degree,major,language,languagelevel,computerlevel,experience,relatedexperience,character,technical,others,validdate,netjobno FROM v_recruitlist" ;
				if (strWhere!=null && strWhere.Length!=0)
				{
					// strWhere is appended verbatim after WHERE; null or empty returns every row
					// of the view.
					sql+=" WHERE "+strWhere;					
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(sql,"t_recruitlist");
				// Only captions change, so code can keep using the database column names; each
				// caption assignment needs its column in the select list above.
				if(this.IsShowChineseColumnName)
				{
					dv.Table.Columns["recruitlistid"].Caption="招聘编号";
					dv.Table.Columns["deptname"].Caption="部门名称";
					dv.Table.Columns["positionname"].Caption="职务名称";
					dv.Table.Columns["recruitcount"].Caption="增补名额";
					dv.Table.Columns["recruitreason"].Caption="增补理由";
					dv.Table.Columns["startdate"].Caption="希望到岗日期";
					dv.Table.Columns["sex"].Caption="性别";
					dv.Table.Columns["marriage"].Caption="婚姻";
					dv.Table.Columns["agefrom"].Caption="年龄从";
					dv.Table.Columns["ageto"].Caption="年龄到";
					dv.Table.Columns["degree"].Caption="学历";
					dv.Table.Columns["major"].Caption="专业";
					dv.Table.Columns["language"].Caption="语言";
					dv.Table.Columns["languagelevel"].Caption="语言程度";
					dv.Table.Columns["computerlevel"].Caption="计算机程度";
					dv.Table.Columns["experience"].Caption="一般经验";
					dv.Table.Columns["relatedexperience"].Caption="相关经验";
					dv.Table.Columns["character"].Caption="性格";
					dv.Table.Columns["technical"].Caption="技能";
					dv.Table.Columns["others"].Caption="特殊要求";
					dv.Table.Columns["validdate"].Caption="招聘有效期限";
					dv.Table.Columns["netjobno"].Caption="网络编号";
				}
			}
			catch(Exception e)
			{
				// Any failure, including a null view when captions are set, is reported and null
				// is returned.
				this.ProcessException("检索数据集失败",e.Message); 
			}
			return dv;
		}
	}
}
