/*
 * Queries s_kind: the sub-kinds of a kind, its types, and a kind found by name. The private
 * QueryByCondition binds one parameter into its WHERE clause and applies Chinese captions when
 * IsShowChineseColumnName is set.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 大类。
	/// </summary>
	public class KindBO : DefaultKindBO, KindBI
	{
		private DataView QueryByCondition(string strWhere, IDataParameter param)
		{
			DataView rDv = null;
			try
			{
				// rDv stays null when the query fails.
				rDv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT " + String.Join(",", Columns) + " FROM " + STRTABLE + " WHERE " + strWhere, new IDataParameter[]{param}, STRTABLE);
				if (IsShowChineseColumnName)
				{
					SetChineseCaption(rDv);
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索数据集失败", ex.Message);
			}
			return rDv;
		}

		/// <summary>
		/// 本大类（KINDID）的下级大类。
		/// </summary>
		public DataView QuerySubKinds()
		{
			// Returns only the direct children, i.e. rows whose parentkindid equals this KINDID.
			return QueryByCondition("parentkindid=@kindid", CreateParameter("@kindid", KINDID));
		}

		/// <summary>
		/// 本大类（KINDID）的类型。
		/// </summary>
		public DataView QueryTypes()
		{
			TypeBO typebo = new TypeBO();
			typebo.IsShowChineseColumnName = IsShowChineseColumnName;
			return typebo.QueryByKindID(KINDID);
		}

		public bool RetrieveByKindName(string strKindname)
		{
			try
			{
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT kindid FROM s_kind WHERE kindname=@kindname", new IDataParameter[]{CreateParameter("@kindname", strKindname)});
				if (rObj != null)
				{
					// KINDID is set first; Retrieve then loads the record by it, and its result is
					// returned.
					KINDID = rObj[0].ToString();
					return Retrieve();
				}
			}
			catch (Exception ex)
			{
				ProcessException("按名称检索大类失败", ex.Message);
			}
			return false;
		}
	}
}
