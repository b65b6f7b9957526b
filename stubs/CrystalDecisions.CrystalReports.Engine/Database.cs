// Stand-in for CrystalDecisions.CrystalReports.Engine (Crystal Reports runtime): a commercial,
// Windows-only report engine that no package registry serves. The tables a report names and the
// logon each is given; the data itself comes through ReportDocument.SetDataSource.
namespace CrystalDecisions.CrystalReports.Engine
{
	using System.Collections;
	using CrystalDecisions.Shared;

	public class Database
	{
		private Tables _tables = new Tables();

		public Tables Tables
		{
			get { return _tables; }
		}
	}

	public class Tables : CollectionBase
	{
		public Table this[int index]
		{
			get { return (Table)List[index]; }
		}

		internal void Add(Table table)
		{
			List.Add(table);
		}
	}

	public class Table
	{
		private string _name;
		private TableLogOnInfo _logOnInfo = new TableLogOnInfo();

		internal Table(string name)
		{
			_name = name;
			_logOnInfo.TableName = name;
		}

		public string Name
		{
			get { return _name; }
		}

		public TableLogOnInfo LogOnInfo
		{
			get { return _logOnInfo; }
		}

		public void ApplyLogOnInfo(TableLogOnInfo logOnInfo)
		{
			_logOnInfo = logOnInfo;
		}
	}
}
