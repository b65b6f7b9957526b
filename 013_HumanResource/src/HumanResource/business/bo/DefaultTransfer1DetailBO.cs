/*
 * Maps rows of table t_transfer1detail to one in-memory record and runs the SQL that reads,
 * counts, inserts, updates and deletes them. Retrieve, Update, Insert and Delete work on the key
 * and fields held in this object's properties. QueryByCondition, GetCountByCondition and
 * DeleteByCondition take a caller-written WHERE clause, and UpdateRows and InsertRows write the
 * rows of a DataView inside one transaction. Exceptions raised inside each method's try block are
 * passed to ProcessException and reported by a false, null or -1 result rather than rethrown.
 * Update falls back to Insert when the key is blank, Insert takes its key from NewID, and
 * UpdateRows reuses Delete by loading each deleted row's key into IDValue.
 */
namespace humanresource.business.bo
{
  using System;
  using System.Data;
  using System.Collections;
  using rennenex.db;
  using rennenex.util;
  using humanresource.business.bi;
  using rennenex.business;

  /// <summary>
  /// DefaultTransfer1DetailBO, table t_transfer1detail 
  /// 业务实体类(Business Entity类),对应于表t_transfer1detail的ORM对象类(business类)
  /// </summary>
  public class DefaultTransfer1DetailBO : DefaultTransfer1DetailBI
  {
    #region 字段

    /// <summary>
    /// 异动明细编号 变量
    /// </summary>
    private string transferdetailid;

    /// <summary>
    /// 异动编号 变量
    /// </summary>
    private string transferid;

    /// <summary>
    /// 异动项目 变量
    /// </summary>
    private string itemtype;

    /// <summary>
    /// 异动名称 变量
    /// </summary>
    private string itemname;

    /// <summary>
    /// 字段名称 变量
    /// </summary>
    private string itemenname;

    /// <summary>
    /// 异动前默认值 变量
    /// </summary>
    private string oldvalue;

    /// <summary>
    /// 异动后值默认值 变量
    /// </summary>
    private string newvalue;

    /// <summary>
    /// 描述 变量
    /// </summary>
    private string description;

    /// <summary>
    /// 异动前值 变量
    /// </summary>
    private string olddisplay;

    /// <summary>
    /// 异动后值 变量
    /// </summary>
    private string newdisplay;

    /// <summary>
    /// 员工编号 变量
    /// </summary>
    private string employeeid;

    /// <summary>
    /// 异动明细编号 变量
    /// </summary>
    private string newid;

    /// <summary>
    /// 是否以中文列名显示检索查询结果的标志
    /// </summary>
    private bool bChinese = true;

    /// <summary>
    /// 业务异常事件
    /// </summary>
    public event BusinessErrorEventHandler FireBusinessError;

    #endregion

    #region 方法

    /// <summary>
    /// 构造方法
    /// </summary>
    public DefaultTransfer1DetailBO()
    {
      // Subscribing the logger here keeps FireBusinessError non-null, so ProcessException can
      // raise it without a null check; callers may add further handlers to the same event.
      FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
    }

    /// <summary>
    /// 错误处理函数
    /// </summary>
    protected void ProcessException(string strOperateInfo, string strErrMsg)
    {
      // Called from every catch block in the data methods; handlers run synchronously before the
      // method returns its failure value.
      FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
    }

    /// <summary>
    /// 错误处理事件函数
    /// </summary>
    protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
    {
      // Only the error message is logged; the operation text passed as strOperateInfo travels in
      // the event arguments for other handlers.
      Log.AddLog(e.ErrMsg);
    }

    #endregion

    #region 属性

    /// <summary>
    /// 异动明细编号属性
    /// </summary>
    public string TRANSFERDETAILID
    {
      get
      {
        return transferdetailid;
      }
      set 
      {
        transferdetailid = value;
      }
    }

    /// <summary>
    /// 异动编号属性
    /// </summary>
    public string TRANSFERID
    {
      get
      {
        return transferid;
      }
      set 
      {
        transferid = value;
      }
    }

    /// <summary>
    /// 异动项目属性
    /// </summary>
    public string ITEMTYPE
    {
      get
      {
        return itemtype;
      }
      set 
      {
        itemtype = value;
      }
    }

    /// <summary>
    /// 异动名称属性
    /// </summary>
    public string ITEMNAME
    {
      get
      {
        return itemname;
      }
      set 
      {
        itemname = value;
      }
    }

    /// <summary>
    /// 字段名称属性
    /// </summary>
    public string ITEMENNAME
    {
      get
      {
        return itemenname;
      }
      set 
      {
        itemenname = value;
      }
    }

    /// <summary>
    /// 异动前默认值属性
    /// </summary>
    public string OLDVALUE
    {
      get
      {
        return oldvalue;
      }
      set 
      {
        oldvalue = value;
      }
    }

    /// <summary>
    /// 异动后值默认值属性
    /// </summary>
    public string NEWVALUE
    {
      get
      {
        return newvalue;
      }
      set 
      {
        newvalue = value;
      }
    }

    /// <summary>
    /// 描述属性
    /// </summary>
    public string DESCRIPTION
    {
      get
      {
        return description;
      }
      set 
      {
        description = value;
      }
    }

    /// <summary>
    /// 异动前值属性
    /// </summary>
    public string OLDDISPLAY
    {
      get
      {
        return olddisplay;
      }
      set 
      {
        olddisplay = value;
      }
    }

    /// <summary>
    /// 异动后值属性
    /// </summary>
    public string NEWDISPLAY
    {
      get
      {
        return newdisplay;
      }
      set 
      {
        newdisplay = value;
      }
    }

    /// <summary>
    /// 员工编号属性
    /// </summary>
    public string EMPLOYEEID
    {
      get
      {
        return employeeid;
      }
      set 
      {
        employeeid = value;
      }
    }

    /// <summary>
    /// 是否以中文列名显示检索查询结果的标志 属性
    /// </summary>
    public bool IsShowChineseColumnName
    {
        // Defaults to true; it only changes the Caption of the columns returned by
        // QueryByCondition, never their names, so code indexing rows by the lowercase column names
        // works either way.
        set
        {
            bChinese = value;
        }
        get
        {
            return bChinese;
        }
    }

    /// <summary>
    /// 返回异动明细编号属性
    /// </summary>
    public string IDValue
    {
        // Reads and writes the same field as TRANSFERDETAILID; UpdateRows sets it before each call
        // to Delete, so after a batch with deletions the object keeps the key of the last deleted
        // row.
        set
        {
            transferdetailid = value;
        }
        get
        {
            return transferdetailid;
        }
    }

    /// <summary>
    /// 新增异动明细编号属性
    /// </summary>
    public virtual string NewID
    {
        // A value set here is handed out by the next read only, which then clears it; Insert reads
        // this property, so setting NewID beforehand chooses the key of the next inserted record.
        set
        {
            newid = value;
        }
        get
        {
            if (newid != null) 
            {
                string returnValue = newid;
                // Clearing makes the preset key single-use: if NewID is set to "D01", the first
                // read returns "D01" and the second asks the database layer for a fresh key.
                newid = null;
                return returnValue;
            } 
            else
                return DBAccessFactory.GetDBAccess().GetNewId("t_transfer1detail");
        }
    }
    #endregion
    #region 数据操作方法

    /// <summary>
    /// 根据条件检索表t_transfer1detail,得到DataView实体类.
    /// <p>若条件传递参数为null, 则检索t_transfer1detail的所有记录(不建议使用).
    /// 若检索成功, 则返回检索多条记录得到的包含DataTable的DataView;
    /// 若检索失败, 则返回的DataView为NULL.
    /// </p>
    /// </summary>
    /// <param name="strWhere">检索t_transfer1detail的查询条件,若查询全部则传递参数为null</param>
    /// <returns>返回包含DataTable的DataView</returns>
    public virtual DataView QueryByCondition(string strWhere)
    {
      // Stays null if the query throws, which is how callers detect a failed search.
      DataView dvResult = null;

      try
      {
        string strSQL = "SELECT transferdetailid,transferid,itemtype,itemname,itemenname,oldvalue,newvalue,description,olddisplay,newdisplay,employeeid FROM t_transfer1detail";

        // A null or empty condition leaves out the WHERE clause, so every row of the table is
        // returned; the condition text is appended as written, so it must be valid SQL over the
        // table's columns.
        if ((strWhere != null)&&(strWhere.Length != 0))
        {
          strSQL = strSQL + " WHERE " + strWhere;
        }
        dvResult = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, "t_transfer1detail");

        // Captions carry display labels only; the DataTable column names stay the lowercase names
        // used in the SELECT list.
        if( IsShowChineseColumnName )
        {	
          dvResult.Table.Columns["transferdetailid"].Caption = "异动明细编号";
          dvResult.Table.Columns["transferid"].Caption = "异动编号";
          dvResult.Table.Columns["itemtype"].Caption = "异动项目";
          dvResult.Table.Columns["itemname"].Caption = "异动名称";
          dvResult.Table.Columns["itemenname"].Caption = "字段名称";
          dvResult.Table.Columns["oldvalue"].Caption = "异动前默认值";
          dvResult.Table.Columns["newvalue"].Caption = "异动后值默认值";
          dvResult.Table.Columns["description"].Caption = "描述";
          dvResult.Table.Columns["olddisplay"].Caption = "异动前值";
          dvResult.Table.Columns["newdisplay"].Caption = "异动后值";
          dvResult.Table.Columns["employeeid"].Caption = "员工编号";
        }

      }
      catch(Exception exp)
      {
        ProcessException("检索数据集失败", exp.Message);
      }

      return dvResult;
    }

    /// <summary>
    /// 查询单条记录，得到实体类。查询结果将实体类的数据成员逐一赋值。
    /// <p>若查询成功则返回true，若失败则返回false</p>
    /// </summary>
    /// <returns>返回bool标志</returns>
    public virtual bool Retrieve()
    {
      bool bResult=false;

      try
      {
        // The key must be set on TRANSFERDETAILID before calling; it is passed through
        // StringConvert.ToSqlString and quoted as a string literal.
        string strSQL = "SELECT transferdetailid,transferid,itemtype,itemname,itemenname,oldvalue,newvalue,description,olddisplay,newdisplay,employeeid FROM t_transfer1detail WHERE transferdetailid='" + StringConvert.ToSqlString(TRANSFERDETAILID) + "'";

        // A null result means no row came back, and the method returns false while leaving the
        // properties unchanged.
        object[] arrValues=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
        if (arrValues != null)
        {
          // Positions 0 to 10 follow the order of the SELECT list above, so that list and these
          // assignments must change together.
          TRANSFERDETAILID = arrValues[0].ToString();
          TRANSFERID = arrValues[1].ToString();
          ITEMTYPE = arrValues[2].ToString();
          ITEMNAME = arrValues[3].ToString();
          ITEMENNAME = arrValues[4].ToString();
          OLDVALUE = arrValues[5].ToString();
          NEWVALUE = arrValues[6].ToString();
          DESCRIPTION = arrValues[7].ToString();
          OLDDISPLAY = arrValues[8].ToString();
          NEWDISPLAY = arrValues[9].ToString();
          EMPLOYEEID = arrValues[10].ToString();
          bResult =true;
        }
      }
      catch(Exception exp)
      {
        ProcessException("检索单条记录失败", exp.Message);
      }

      return bResult;
    }

    /// <summary>
    /// 根据条件检索表t_transfer1detail
    /// <p>若条件传递参数为null, 则检索t_transfer1detail的所有记录(不建议使用).
    /// 若检索成功, 则返回t_transfer1detail的表的记录总数;
    /// 若检索成功, 但没有记录, 则返回的结果集合的记录总数为0;
    /// 若检索失败, 则返回-1.
    /// </p>
    /// </summary>
    /// <param name="strWhere">检索t_transfer1detail的查询条件,若查询全部则传递参数为null</param>
    /// <returns>返回数据库中t_transfer1detail的表的记录总数</returns>
    public virtual int GetCountByCondition(string strWhere)
    {
      try
      {
        string strSQL = "SELECT COUNT(*) FROM t_transfer1detail";

        if ((strWhere != null) && (strWhere.Length != 0))
          strSQL = strSQL + " WHERE " + strWhere;

        object[] objValues=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);

        if(objValues!=null)
        {
          // The count comes back as the first and only value of the record; for example three
          // matching rows give "3", converted to 3.
          return Convert.ToInt32(objValues[0].ToString());
        }
      }
      catch(Exception exp)
      {
        ProcessException("根据条件查询记录数失败", exp.Message);
      }

      // Reached both after a caught exception and when the query returned no record, so -1 is the
      // only failure signal.
      return -1;
    }

    /// <summary>
    /// 根据实体类删除表t_transfer1detail的一条数据
    /// <p>若删除成功，则返回true，若失败则返回false</p>
    /// </summary>
    /// <returns>返回bool标志</returns>
    public virtual bool Delete()
    {
      bool bResult = false;
      // A null or empty key returns false without running any SQL.
      if((TRANSFERDETAILID != null)&&(TRANSFERDETAILID.Length != 0))
      {
        try
        {
          string strSQL = "DELETE FROM t_transfer1detail WHERE transferdetailid='" + StringConvert.ToSqlString(TRANSFERDETAILID) + "'";

          DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
          // Set once ExecNonQuery returns without throwing; its result is not examined, so true
          // does not tell whether a row matched the key.
          bResult = true;
        }
        catch(Exception exp)
        {
          ProcessException("删除记录失败", exp.Message);
        }
      }
      return bResult;
    }

    /// <summary>
    /// 根据条件删除表t_transfer1detail一条或多条数据
    /// <p>若删除成功，则返回true，若失败则返回false</p>
    /// </summary>
    /// <param name="strWhere">删除t_transfer1detail的条件,若删除全部则传递参数为null</param>
    /// <returns>返回bool标志</returns>
    public virtual bool DeleteByCondition(string strWhere)
    {
      bool bResult = false;
      try
      {
        string strSQL = "DELETE FROM t_transfer1detail";

        // With a null or empty condition the statement has no WHERE clause and removes every row
        // of the table.
        if ((strWhere != null) && (strWhere.Length != 0))
          strSQL = strSQL + " WHERE " + strWhere;

        DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
        bResult = true;
      }
      catch(Exception exp)
      {
        ProcessException("根据条件删除记录失败", exp.Message);
      }
      return bResult;
    }

    /// <summary>
    /// 更新（或新增）表t_transfer1detail的一条记录
    /// <p>更新(或新增)成功，则返回true；若失败则返回false。
    /// 若实体类的主键为空，则为插入新记录，此时设置实体类的新主键值为插入记录中的主键值</p>
    /// </summary>
    /// <returns>返回更新(或新增)成功标志</returns>
    public virtual bool Update()
    {
      bool bResult = false;
      // A non-blank key selects an UPDATE of that row; a null or whitespace-only key sends the
      // object to Insert, which assigns a new key.
      if ((TRANSFERDETAILID != null)&&(TRANSFERDETAILID.Trim().Length!=0))
      {
        string strSQL = "UPDATE t_transfer1detail SET ";
        // This test repeats the outer one, so the key assignment always opens the SET list and
        // every later field can begin with a comma.
        if ((TRANSFERDETAILID != null)&&(TRANSFERDETAILID.Trim().Length!=0))
        {
          strSQL = strSQL + "transferdetailid='" + StringConvert.ToSqlString(TRANSFERDETAILID) + "'";
        }
        // TRANSFERID is skipped when null or blank, while the fields below are skipped only when
        // null, so an empty string is written as ''. For example TRANSFERID "T1", ITEMTYPE null
        // and ITEMNAME "" give SET transferdetailid='…',transferid='T1',itemname=''.
        if ((TRANSFERID != null)&&(TRANSFERID.Trim().Length!=0))
        {
          strSQL += ",";
          strSQL = strSQL + "transferid='" + StringConvert.ToSqlString(TRANSFERID) + "'";
        }
        if (ITEMTYPE != null) 
        {
          strSQL += ",";
          strSQL = strSQL + "itemtype='" + StringConvert.ToSqlString(ITEMTYPE) + "'";
        }
        if (ITEMNAME != null) 
        {
          strSQL += ",";
          strSQL = strSQL + "itemname='" + StringConvert.ToSqlString(ITEMNAME) + "'";
        }
        if (ITEMENNAME != null) 
        {
          strSQL += ",";
          strSQL = strSQL + "itemenname='" + StringConvert.ToSqlString(ITEMENNAME) + "'";
        }
        if (OLDVALUE != null) 
        {
          strSQL += ",";
          strSQL = strSQL + "oldvalue='" + StringConvert.ToSqlString(OLDVALUE) + "'";
        }
        if (NEWVALUE != null) 
        {
          strSQL += ",";
          strSQL = strSQL + "newvalue='" + StringConvert.ToSqlString(NEWVALUE) + "'";
        }
        if (DESCRIPTION != null) 
        {
          strSQL += ",";
          strSQL = strSQL + "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
        }
        if (OLDDISPLAY != null) 
        {
          strSQL += ",";
          strSQL = strSQL + "olddisplay='" + StringConvert.ToSqlString(OLDDISPLAY) + "'";
        }
        if (NEWDISPLAY != null) 
        {
          strSQL += ",";
          strSQL = strSQL + "newdisplay='" + StringConvert.ToSqlString(NEWDISPLAY) + "'";
        }
        if (EMPLOYEEID != null) 
        {
          strSQL += ",";
          strSQL = strSQL + "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
        }
        // The WHERE clause uses the same key that opens the SET list, so the statement targets the
        // row whose key this object holds.
        strSQL = strSQL + " WHERE transferdetailid='" + StringConvert.ToSqlString(TRANSFERDETAILID) + "'";
        try
        {
          DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);

          bResult = true;
        }
        catch(Exception exp)
        {
          ProcessException("更新记录失败", exp.Message);
        }
      }
      else 
      {
        // Update's result is then Insert's result.
        bResult = Insert();
      }
      return bResult;
    }

    /// <summary>
    /// 使用DataView一次性更新（或新增）表t_transfer1detail的多条数据,需要先在调用程序中设置主键
    /// <p>更新(或新增)成功，则返回true；若失败则返回false。</p>
    /// </summary>
    /// <param name="dv">待更新(或新增)数据表的DataView</param>
    /// <returns>返回更新(或新增)成功标志</returns>
    public virtual bool UpdateRows(DataView dv) 
    {
      bool bResult = false;
      try
      {
        // Collects the Transfer1DetailEnColumn names that exist in the DataView's table, leaving
        // out the key, which serves as the WHERE condition for updates and is added separately for
        // inserts.
        ArrayList tableColumns=new ArrayList();
        for(int i=0;i<Transfer1DetailEnColumn.Columns.Length;i++)
        {
            if ( Transfer1DetailEnColumn.Columns[i] != "transferdetailid" && dv.Table.Columns[Transfer1DetailEnColumn.Columns[i]] != null)
            {
                tableColumns.Add(Transfer1DetailEnColumn.Columns[i]);
            }
        }
        // Updates, inserts and deletes all run between BeginTransaction and EndTransaction, so a
        // failure at any step ends the transaction with EndTransaction(false) in the catch block.
        DBAccessFactory.GetDBAccess().BeginTransaction();
        // ModifiedCurrent shows only edited rows with their current values; rows whose key is
        // blank are skipped rather than updated.
        dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
        for(int i=0;i<dv.Count;i++)
        {
          if (dv[i]["transferdetailid"].ToString().Trim().Length!=0)
          {
            string strSQL="UPDATE t_transfer1detail SET ";

            for (int j=0;j<tableColumns.Count;j++)
            {
              if (j>0) {strSQL+=",";}
              // A blank or whitespace cell is written as SQL null; other values are trimmed and
              // quoted, e.g. " Sales " becomes 'Sales'.
              if (dv[i][tableColumns[j].ToString()].ToString().Trim().Length==0)
              {
                strSQL = strSQL + tableColumns[j] + "=null";
              }
              else
              {
                strSQL = strSQL + tableColumns[j] + "='" + StringConvert.ToSqlString(dv[i][tableColumns[j].ToString()].ToString().Trim()) + "'";
              }
            }
            strSQL = strSQL + " WHERE transferdetailid='" + StringConvert.ToSqlString(dv[i]["transferdetailid"].ToString()) + "'";

            DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
          }
        }

        //批量新增
        dv.RowStateFilter = DataViewRowState.Added;
        if (dv.Count > 0) 
        {
          // One key is fetched per added row before the loop, but a key is used only for a row
          // whose own transferdetailid is empty; row i takes the i-th key.
          string[] arrTransferdetailid = DBAccessFactory.GetDBAccess().GetNewIds("t_transfer1detail",dv.Count);
          for (int i = 0; i < dv.Count; i++) 
          {
            // The key is written first because it was left out of tableColumns.
            string strSQL = "INSERT INTO t_transfer1detail (transferdetailid";
            for (int j=0;j<tableColumns.Count;j++)
            {
              strSQL+=",";
              strSQL+=tableColumns[j];
            }
            // The generated key is stored back into the row, so after AcceptChanges the table
            // shows the key that was inserted.
            if ( dv[i]["transferdetailid"].ToString().Length == 0 ) dv[i]["transferdetailid"] = arrTransferdetailid[i];
            strSQL+=") VALUES ('"+StringConvert.ToSqlString(dv[i]["transferdetailid"].ToString())+"'";
            for (int j=0;j<tableColumns.Count;j++)
            {
              strSQL+=",";
              // Blank cells become null, as in the update branch, but non-blank values are quoted
              // without trimming.
              if (dv[i][tableColumns[j].ToString()].ToString().Trim().Length==0)
              {
                strSQL+="null";
              }
              else
              {
                strSQL=strSQL+"'" + StringConvert.ToSqlString(dv[i][tableColumns[j].ToString()].ToString()) + "'";
              }
            }
            strSQL+=")";

            DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
          }
        }

        //批量删除
        dv.RowStateFilter = DataViewRowState.Deleted;
        // Under the Deleted filter the view yields the original values of removed rows, which
        // supplies their keys.
        for(int i=0;i<dv.Count;i++)
        {
          IDValue=dv[i]["transferdetailid"].ToString();
          // Delete catches its own errors and returns false, so this throw is what turns a failed
          // delete into the EndTransaction(false) path below.
          if (!Delete()) throw new Exception("删除记录失败");
        }

        // AcceptChanges runs only after EndTransaction(true), clearing the Added, Modified and
        // Deleted states so the same view is not applied twice; on failure it is skipped.
        DBAccessFactory.GetDBAccess().EndTransaction(true);
        dv.Table.AcceptChanges();
        bResult = true;
      }
      catch(Exception exp)
      {
        DBAccessFactory.GetDBAccess().EndTransaction(false);
        ProcessException("更新多条记录失败", exp.Message);
      }

      // Restores the normal view of current rows whether the batch succeeded or failed.
      dv.RowStateFilter = DataViewRowState.CurrentRows;
      return bResult;
    }

    /// <summary>
    /// 插入表t_transfer1detail的一条记录(t_transfer1detail所有非空字段被插入),
    /// 自动生成异动明细编号。
    /// </summary>
    /// <returns>返回bool标志</returns>
    public virtual bool Insert()
    {
      bool bResult = false;
      // Any key already held is replaced by NewID: a preset NewID if one is pending, otherwise a
      // fresh key from the database layer.
      TRANSFERDETAILID = NewID;

      string strSQL = "INSERT INTO t_transfer1detail(";
      string strValues = ") VALUES (";
      // The key normally opens both the column list and the value list, so each later field begins
      // with a comma in both.
      if ((TRANSFERDETAILID != null) && ( TRANSFERDETAILID.Trim().Length != 0))
      {
        strSQL += "transferdetailid";
        strValues = strValues + "'" + StringConvert.ToSqlString(TRANSFERDETAILID) + "'";
      }
      if ((TRANSFERID != null) && ( TRANSFERID.Trim().Length != 0))
      {
        strSQL += ",";
        strValues += ",";
        strSQL += "transferid";
        strValues = strValues + "'" + StringConvert.ToSqlString(TRANSFERID) + "'";
      }
      // From here on a field is included whenever it is not null, so an empty string is inserted
      // as '' and a null field is left out of the statement.
      if (ITEMTYPE != null) 
      {
        strSQL += ",";
        strValues += ",";
        strSQL += "itemtype";
        strValues = strValues + "'" + StringConvert.ToSqlString(ITEMTYPE) + "'";
      }
      if (ITEMNAME != null) 
      {
        strSQL += ",";
        strValues += ",";
        strSQL += "itemname";
        strValues = strValues + "'" + StringConvert.ToSqlString(ITEMNAME) + "'";
      }
      if (ITEMENNAME != null) 
      {
        strSQL += ",";
        strValues += ",";
        strSQL += "itemenname";
        strValues = strValues + "'" + StringConvert.ToSqlString(ITEMENNAME) + "'";
      }
      if (OLDVALUE != null) 
      {
        strSQL += ",";
        strValues += ",";
        strSQL += "oldvalue";
        strValues = strValues + "'" + StringConvert.ToSqlString(OLDVALUE) + "'";
      }
      if (NEWVALUE != null) 
      {
        strSQL += ",";
        strValues += ",";
        strSQL += "newvalue";
        strValues = strValues + "'" + StringConvert.ToSqlString(NEWVALUE) + "'";
      }
      if (DESCRIPTION != null) 
      {
        strSQL += ",";
        strValues += ",";
        strSQL += "description";
        strValues = strValues + "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
      }
      if (OLDDISPLAY != null) 
      {
        strSQL += ",";
        strValues += ",";
        strSQL += "olddisplay";
        strValues = strValues + "'" + StringConvert.ToSqlString(OLDDISPLAY) + "'";
      }
      if (NEWDISPLAY != null) 
      {
        strSQL += ",";
        strValues += ",";
        strSQL += "newdisplay";
        strValues = strValues + "'" + StringConvert.ToSqlString(NEWDISPLAY) + "'";
      }
      if (EMPLOYEEID != null) 
      {
        strSQL += ",";
        strValues += ",";
        strSQL += "employeeid";
        strValues = strValues + "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
      }
      // The column list and value list are joined into INSERT INTO t_transfer1detail(...) VALUES
      // (...), with columns and values in matching order.
      strSQL = strSQL + strValues + ")";
      try
      {
        DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
        bResult = true;
      }
      catch(Exception exp)
      {
        ProcessException("插入记录失败", exp.Message);
      }
      return bResult;
    }

    /// <summary>
    /// 使用DataView类批量一次性插入表t_transfer1detail的多条记录(t_transfer1detail所有非空字段被插入),
    /// 异动明细编号为空时自动生成。
    /// </summary>
    /// <param name="dv">插入集合类的数据总和的DataView</param>
    /// <returns>返回bool标志</returns>
    public virtual bool InsertRows(DataView dv)
    {
      bool bResult = false;
      // A null or empty view returns false without touching the database.
      if( dv == null || dv.Count == 0 ){ return false;}
      
      try
      {
        ArrayList tableColumns = new ArrayList();
        // Keys are fetched for every row before the transaction starts, whether or not a row
        // already has one; row i uses the i-th key only when its own key is missing or empty.
        string[] arrTransferdetailid = DBAccessFactory.GetDBAccess().GetNewIds("t_transfer1detail",dv.Count);
        // Here the key column is not excluded, so it is written through the same loop as the other
        // columns.
        for ( int i = 0; i < Transfer1DetailEnColumn.Columns.Length; i++ )
        {
            if ( dv.Table.Columns[Transfer1DetailEnColumn.Columns[i]] != null )
            {
                tableColumns.Add( Transfer1DetailEnColumn.Columns[i] );
            }
        }

        DBAccessFactory.GetDBAccess().BeginTransaction();
        for(int i = 0; i< dv.Count; i++)
        {
          string strSQL="INSERT INTO t_transfer1detail (";
          for (int j=0;j<tableColumns.Count;j++)
          {
            if (j>0){strSQL+=",";}
            strSQL+=tableColumns[j];
          }
          strSQL += ") VALUES (";
          // The key is filled in before the values are built, so the generated key is the one
          // written by the INSERT.
          if ( dv[i]["transferdetailid"] == null || dv[i]["transferdetailid"].ToString().Length == 0)
            dv[i]["transferdetailid"] = arrTransferdetailid[i];

          for (int j=0;j<tableColumns.Count;j++)
          {
            if (j>0){strSQL+=",";}
            // Blank or whitespace cells are written as SQL null; other values are quoted as they
            // are, without trimming.
            if (dv[i][tableColumns[j].ToString()].ToString().Trim().Length==0)
            {
              strSQL+="null";
            }
            else
            {
              strSQL=strSQL+"'" + StringConvert.ToSqlString(dv[i][tableColumns[j].ToString()].ToString()) + "'";
            }
          }
          strSQL+=")";
          DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
        }
        DBAccessFactory.GetDBAccess().EndTransaction(true);
        // Marks the table's rows Unchanged, so passing the same view to UpdateRows later does not
        // insert them again.
        dv.Table.AcceptChanges();
        bResult = true;
      }
      catch(Exception exp)
      {
        DBAccessFactory.GetDBAccess().EndTransaction(false);
        ProcessException("新增多条记录失败", exp.Message);
      }
      return bResult;
    }

    #endregion
  }
}
