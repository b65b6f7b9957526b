/*
 * Extends the bed business object with a view of beds for the current ROOMID and a lookup of one
 * bed's start date.
 */
using System.Data;


using rennenex.db;

using rennenex.business;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// BedBO 的摘要说明。
	/// </summary>
	public class BedBO:DefaultBedBO, BedBI
	{
		public DataView BedDataView
		{
			get
			{
				string wherecondition=null;
				// Without a room id the condition stays null and is passed on as is.
				if(ROOMID!=null&&ROOMID.Length!=0)
				{
					wherecondition="roomid ='"+StringConvert.ToSqlString(ROOMID)+"'";
				}
				DataView dv =QueryByCondition(wherecondition);
				return dv;
			}
		}

		public string comparativelydate(string bedbi)
		{
			string result="";
			string strSql="SELECT startdate FROM t_bed WHERE bedid='" + StringConvert.ToSqlString(bedbi ?? "") + "'";
			object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
			// No record gives an empty string; otherwise the result is the first column's text.
			if(objs != null)
			{
				result =objs[0].ToString(); 
			}
			return result;	
		}

	}
}
