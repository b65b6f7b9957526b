/*
 * Keeps grid column settings for one table and one user, with every per-column call addressed by
 * an int index. Visibility, width, position in the DataView and an aggregate function each have a
 * getter and a setter. Load and Save bracket the edits, and Reset clears the state. COLUMNNUM and
 * DEFAULTWIDTH are plain ints, and the contract fixes no valid range for them.
 */
using System.Data;

namespace rennenex.business.bi
{
	/// <summary>
	/// ColumnVisibility1BI 的摘要说明。
	/// </summary>
	public interface ColumnVisibility1BI
	{
		int DEFAULTWIDTH {get;set;} 
		string TABLENAME {get;set;}
		string USERID {get;set;}
		int COLUMNNUM {get;set;}

		void Reset();              //清空
		void Load();                //从gridcolumn_status表中读取某个表的相关数据
		void SetVisible(int nCol, bool bVisible);  //设置某列是否可见
		void Save();    //保存
		bool IsVisible(int nIndex);  //查询某列是否可见
		int GetWidth(int nIndex);    //读取某列的宽度
		void SetWidth(int nIndex,int nWidth); //设置某列的宽度
		int  GetPosition(int nIndex);  //得到该列对应的DataView列的位置
		void SetPosition(int nIndex,int nPosition); //设置该列对应的DataView列的位置

		
		string GetAggregateFun(int nIndex); //得到某一列的统计函数
		DataView GetPositionDV();  //返回一个具有列在DataView中位置的dataview
		void SetAggregateFun(int nIndex,string aggfun);  //设置某一列的统计函数
    }
}
