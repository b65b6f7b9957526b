namespace rennenex.business.bi
{
	/// <summary>
	/// ColumnVisibilityBI 的摘要说明。
	/// </summary>
	public interface ColumnVisibilityBI
	{
		/// <summary>
		/// DEFAULTWIDTH is the width used for columns without a stored width.
		/// </summary>
		int DEFAULTWIDTH {get;set;} 
		/// <summary>
		/// TABLENAME and USERID must be set before Load and Save, because they pick the saved rows.
		/// </summary>
		string TABLENAME {get;set;}
		string USERID {get;set;}
		int COLUMNNUM {get;set;}

		/// <summary>
		/// This is a smaller variant of ColumnVisibility1BI, with no position or aggregate
		/// handling.
		/// </summary>
		void Reset();              //清空
		void Load();                //从gridcolumn_status表中读取某个表的相关数据
		void SetVisible(int nCol, bool bVisible);  //设置某列是否可见
		void Save();    //保存
		bool IsVisible(int nIndex);  //查询某列是否可见
		int GetWidth(int nIndex);    //读取某列的宽度
		void SetWidth(int nIndex,int nWidth); //设置某列的宽度
	}
}
