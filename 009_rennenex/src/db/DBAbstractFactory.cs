/*
 * Abstract contract for the database access that DBAccessFactory returns. It covers queries
 * returning a DataView, a DataSet or one record, statements with no result, stored procedures,
 * transactions, parameters, id allocation and bulk import. DBConnection creates SqlServerAccess as
 * the implementation. Callers pass SQL text plus IDataParameter arrays built with CreateParameter.
 */
using System.Data;

namespace rennenex.db
{
	/// <summary>
	/// 数据库访问的基类，DBAccessFactory.GetDBAccess() 返回它的实现。
	/// </summary>
	public abstract class DBAbstractFactory : IDBAccess
	{
		/// <summary>
		/// BeginTransaction and EndTransaction come in pairs. In SqlServerAccess they nest, and
		/// only the outermost end commits or rolls back.
		/// </summary>
		public abstract void BeginTransaction();
		public abstract IDataParameter CreateParameter(int nSize);
		public abstract void EndTransaction(bool bCommit);
		public abstract void ExecNonQuery(string strSql);
		public abstract void ExecNonQuery(string strSql, IDataParameter[] parameters);
		public abstract DataSet ExecProcedure(string strProcedure, IDataParameter[] parameters);
		public abstract void FillDataSet(DataSet ds, string strSql, string strTableName);
		public abstract void FillDataSet(DataSet ds, string strSql, IDataParameter[] parameters, string strTableName);
		public abstract string GetNewId(string strTable);
		public abstract string[] GetNewIds(string strTable, int nNum);
		public abstract IDbCommand Command{get;set;}
		public abstract string ConnectionString{get;set;}
		public abstract bool HasTransaction{get;set;}
		public abstract void ImportData(string strTable, DataView dv, string strKeyColumn);
		public abstract bool IsConnectionOpen();
		public abstract bool IsValid();
		public abstract DataView QueryDataView(string strSql, string strName);
		public abstract DataView QueryDataView(string strSql, IDataParameter[] parameters, string strName);
		public abstract DataView QueryFieldDataView(string strTable);
		public abstract object[] QueryOneRecord(string strSql);
		/// <summary>
		/// SqlServerAccess returns null when the query yields no row.
		/// </summary>
		public abstract object[] QueryOneRecord(string strSql, IDataParameter[] parameters);
	}
}
