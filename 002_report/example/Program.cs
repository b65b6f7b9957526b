/*
 * Exercises DSDailyReport end to end. It inserts one t_attdailyreport row under a new id, fills
 * the typed dataset from v_attdailyreport, prints each row's employee, date, att13 and
 * attstring00, and then deletes the inserted row by the same id.
 */
using System;
using System.Data;
using att.report;
using rennenex.db;

namespace reportexample
{
	/// <summary>
	/// 考勤日报数据集的示例：从 HR_CONNECTION 指向的数据库的 v_attdailyreport 填充，逐行读出强类型字段
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			IDBAccess db = DBAccessFactory.GetDBAccess(null);
			string id = db.GetNewId("t_attdailyreport");
			// The date is sent as a yyyy-MM-dd string, matching the string-typed reportdate column
			// of the dataset.
			db.ExecNonQuery("INSERT INTO t_attdailyreport (attdailyreportid,employeeid,reportdate,att13,attstring00) VALUES (@id,1,@date,1.5,@text)",
				new IDataParameter[] { Param(db, "@id", id), Param(db, "@date", DateTime.Today.ToString("yyyy-MM-dd")), Param(db, "@text", "example") });
			DSDailyReport ds = new DSDailyReport();
			db.FillDataSet(ds, "SELECT * FROM v_attdailyreport", "v_attdailyreport");
			Console.WriteLine("日报行数: " + ds.v_attdailyreport.Count);
			foreach (DSDailyReport.v_attdailyreportRow row in ds.v_attdailyreport)
			{
				// IsNull is checked before att13 and attstring00 are read, so rows where these are
				// empty print blanks.
				Console.WriteLine(row[ds.v_attdailyreport.employeeidColumn] + " " + row[ds.v_attdailyreport.reportdateColumn]
					+ " att13=" + (row.IsNull(ds.v_attdailyreport.att13Column) ? "" : row.att13.ToString())
					+ " attstring00=" + (row.IsNull(ds.v_attdailyreport.attstring00Column) ? "" : row.attstring00));
			}
			// Reuses the id from GetNewId so that only the sample row is removed.
			db.ExecNonQuery("DELETE FROM t_attdailyreport WHERE attdailyreportid=@id", new IDataParameter[] { Param(db, "@id", id) });
		}

		static IDataParameter Param(IDBAccess db, string name, object value)
		{
			IDataParameter p = db.CreateParameter(0);
			p.ParameterName = name;
			p.Value = value;
			return p;
		}
	}
}
