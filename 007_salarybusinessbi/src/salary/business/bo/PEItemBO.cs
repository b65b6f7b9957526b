/*
 * Reads evaluation items by class and rebuilds each item's database formula from its display
 * formula.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_peitem表的业务对象
	/// </summary>
	public class PEItemBO : DefaultPEItemBO, PEItemBI
	{
		/// <summary>
		/// 某一类别的考核项目
		/// </summary>
		public DataView QueryByItemClass(string itemclass)
		{
			// No extra condition is passed; the class is bound as a parameter.
			return QueryView("SELECT peitemid,itemcode,itemname,itemclass,description,displayformular,dbformular FROM t_peitem WHERE itemclass=@itemclass", null, "itemcode,peitemid", Param("itemclass", itemclass));
		}

		/// <summary>
		/// 由显示公式重算各项目的数据库公式：[项目名称] 换为 [项目编号]
		/// </summary>
		public bool UpdateFormular()
		{
			bool bUpdate = false;
			try
			{
				DataView items = DBAccessFactory.GetDBAccess().QueryDataView("SELECT peitemid,itemname,displayformular FROM t_peitem", "t_peitem");
				for (int i = 0; i < items.Count; i++)
				{
					string formular = items[i]["displayformular"].ToString();
					// An item with an empty display formula is skipped and keeps its old
					// dbformular.
					if (formular.Length == 0)
						continue;
					// Every item name is replaced by its id, so with item Sales at id 7,
					// "[Sales]*0.5" becomes "[7]*0.5". The updates here are not wrapped in
					// BeginTransaction.
					for (int j = 0; j < items.Count; j++)
						formular = formular.Replace("[" + items[j]["itemname"] + "]", "[" + items[j]["peitemid"] + "]");
					DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE t_peitem SET dbformular=@dbformular WHERE peitemid=@peitemid", new IDataParameter[] { Param("dbformular", formular), Param("peitemid", items[i]["peitemid"].ToString()) });
				}
				bUpdate = true;
			}
			catch (Exception e)
			{
				ProcessException("更新公式失败", e.Message);
			}
			return bUpdate;
		}
	}
}
