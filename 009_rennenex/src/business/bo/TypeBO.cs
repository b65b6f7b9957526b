/*
 * Lists the types of a kind, its top-level types, child types, and types found by kind name. Most
 * queries go through QueryByCondition with a single parameter. QueryParentTypes and TypeDataView
 * read KINDID from this object and QuerySubTypes reads TYPEID, so those must be set first.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 类型：某大类（s_kind）下的各个类型。
	/// </summary>
	public class TypeBO : DefaultTypeBO, TypeBI
	{
		private DataView QueryByCondition(string strWhere, IDataParameter param)
		{
			DataView rDv = null;
			try
			{
				// Captions become Chinese names only when IsShowChineseColumnName is set.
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
		/// 本大类（KINDID）中没有上级类型的类型。
		/// </summary>
		public DataView QueryParentTypes()
		{
			// A type whose parenttypeid is null, empty, '0' or '-1' counts as having no parent.
			return QueryByCondition("kindid=@kindid AND (parenttypeid IS NULL OR parenttypeid='' OR parenttypeid='0' OR parenttypeid='-1')", CreateParameter("@kindid", KINDID));
		}

		/// <summary>
		/// 大类名称为 strKindName 的所有类型。
		/// </summary>
		public DataView QueryByKindName(string strKindName)
		{
			DataView rDv = null;
			try
			{
				// Every kind with this name contributes its types.
				string strSQL = "SELECT " + String.Join(",", Columns) + " FROM s_type WHERE kindid IN (SELECT kindid FROM s_kind WHERE kindname=@kindname)";
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, new IDataParameter[]{CreateParameter("@kindname", strKindName)}, STRTABLE);
				if (IsShowChineseColumnName)
				{
					SetChineseCaption(rDv);
				}
			}
			catch (Exception ex)
			{
				ProcessException("按大类名称检索类型失败", ex.Message);
			}
			return rDv;
		}

		public DataView QueryByKindID(string strKindID)
		{
			return QueryByCondition("kindid=@kindid", CreateParameter("@kindid", strKindID));
		}

		/// <summary>
		/// 本类型（TYPEID）的下级类型。
		/// </summary>
		public DataView QuerySubTypes()
		{
			// Only direct children are returned. Grandchildren need another call with their own
			// TYPEID.
			return QueryByCondition("parenttypeid=@typeid", CreateParameter("@typeid", TYPEID));
		}

		/// <summary>
		/// 本大类（KINDID）的所有类型。
		/// </summary>
		public DataView TypeDataView
		{
			get
			{
				// Runs a new query on each read; nothing is cached.
				return QueryByKindID(KINDID);
			}
		}
	}
}
