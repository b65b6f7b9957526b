/*
 * Lists the sub-items of one evaluation item with their level name and value.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_pesubitem表的业务对象
	/// </summary>
	public class PESubItemBO : DefaultPESubItemBO, PESubItemBI
	{
		/// <summary>
		/// 考核项目的子项，带级别名称和分值
		/// </summary>
		public DataView QueryByPEItemID(string peitemid)
		{
			// The LEFT JOIN keeps sub-items that have no matching level, with the level name and
			// value left null.
			return QueryView("SELECT s.pesubitemid,s.peitemid,s.pelevelid,s.pesubitemname,s.weighted,s.description,l.pelevelname,l.pelevelvalue FROM t_pesubitem s LEFT JOIN t_pelevel l ON l.pelevelid=s.pelevelid WHERE s.peitemid=@peitemid", null, "pesubitemid", Param("peitemid", peitemid));
		}
	}
}
