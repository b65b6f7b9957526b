/*
 * Reads the v_wantprogram view limited to rows that have a department position, and builds an
 * OR-joined LIKE condition over that view's columns. Update requires a department position, moves
 * it into NewID when no record with it exists, and then hands off to the base class.
 */
using System;
using System.Data;
using System.Text;

using rennenex.db;
using rennenex.business;
using rennenex.util;

using humanresource.business.bi;


namespace humanresource.business.bo
{
	public class WantProgramBO : DefaultWantProgramBO,WantProgramBI
	{
		public DataView GetWantprogramDataView(string strWhere)
		{
			// Returns null if the query throws. strWhere is ANDed to the fixed deptpositionid
			// filter, so it can narrow the result but not widen it.
			DataView dv = null;
			try
			{
				//作为招聘计划 前提是 DEPTPOSITIONID 不能为null
				string strSql = " select * from v_wantprogram where deptpositionid is not null ";
				if(strWhere != null && strWhere.Length > 0)
				{
					strSql = strSql + " and " + strWhere;	
				}
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql, "v_wantprogram");
				if(this.IsShowChineseColumnName)
				{
					//显示中文列名
					dv.Table.Columns["deptname"].Caption = "部门名称";
					dv.Table.Columns["manager"].Caption = "部门主管";	
					dv.Table.Columns["positionname"].Caption = "职务名称";
					dv.Table.Columns["inreasoncout"].Caption = "合理人数";
					dv.Table.Columns["degreedesire"].Caption = "文化要求";
					dv.Table.Columns["agedesire"].Caption = "年龄要求";
					dv.Table.Columns["programcount"].Caption = "计划人数";
					dv.Table.Columns["description"].Caption = "描述";
					dv.Table.Columns["deptid"].Caption = "部门编号";
					dv.Table.Columns["rcount"].Caption = "缺口人数";
					dv.Table.Columns["deptpositionid"].Caption = "部门职务编号";
				}	
			}
			catch(Exception ex)
			{
				this.ProcessException("检索招聘计划失败",ex.Message);
			}
			return dv;	
		}
	
		/// <summary>
		/// the for Quick Query
		/// </summary>
		/// <param name="txtstring"></param>
		/// <returns></returns>
		public string GetQueryKeyString(string txtstring)
		{
			try
			{
				// Doubling single quotes keeps the text inside the quoted LIKE pattern.
				txtstring=txtstring.Replace("\'","\'\'");
				txtstring=txtstring.Replace("[","\'\'");
				StringBuilder strTemp=null;	  
				// {0} and {1} mark where each pattern opens and closes. For "abc" the result is
				// positionname like '%abc%' or deptname like '%abc%' and so on over nine columns.
				strTemp=new StringBuilder("positionname{0}" +txtstring+"{1}"+ 
					" or deptname{0}" +txtstring+"{1}"+ 
					" or manager{0}"  +txtstring+"{1}"+
					" or inreasoncout{0}"    +txtstring+"{1}"+
					" or  degreedesire{0}"    +txtstring+"{1}"+
					" or  agedesire{0}"       +txtstring+"{1}"+
					" or  programcount{0}"    +txtstring+"{1}"+
					" or  description{0}"     +txtstring+"{1}"+
					" or  employcount{0}"     +txtstring+"{1}");
				
				strTemp.Replace("{0}"," like \'%");
				strTemp.Replace("{1}","%\'");

				return strTemp.ToString();
			}
			catch
			{
				// A null txtstring fails on Replace and yields an empty string, which
				// GetWantprogramDataView treats as no extra condition.
				return string.Empty;
			}
		}

		public override bool Update()
		{
			// A missing department position stops the update, reports through ProcessException and
			// returns false.
			if(this.DEPTPOSITIONID == null || this.DEPTPOSITIONID.Length == 0)
			{
				ProcessException("更新失败","必须选择一个部门职位！");
				return false;
			}
			
			// Only a count of exactly 0 takes this branch. The position id is then moved into
			// NewID and DEPTPOSITIONID is cleared before base.Update runs.
			if(this.GetCountByCondition("deptpositionid='" + StringConvert.ToSqlString(this.DEPTPOSITIONID) + "'")==0)
			{
				//表示为新数据，需要使用新的编号
				this.NewID = this.DEPTPOSITIONID;
				this.DEPTPOSITIONID = null;
			}
			return base.Update();
		}
	}
}
