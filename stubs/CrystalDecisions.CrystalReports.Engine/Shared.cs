// Stand-in for CrystalDecisions.Shared and CrystalDecisions.ReportSource (Crystal Reports
// runtime): a commercial, Windows-only report engine that no package registry serves. Only the
// types the program names.
namespace CrystalDecisions.Shared
{
	public class ConnectionInfo
	{
		private string _serverName = string.Empty;
		private string _databaseName = string.Empty;
		private string _userID = string.Empty;
		private string _password = string.Empty;

		public string ServerName
		{
			get { return _serverName; }
			set { _serverName = value; }
		}

		public string DatabaseName
		{
			get { return _databaseName; }
			set { _databaseName = value; }
		}

		public string UserID
		{
			get { return _userID; }
			set { _userID = value; }
		}

		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}
	}

	public class TableLogOnInfo
	{
		private string _tableName;
		private ConnectionInfo _connectionInfo = new ConnectionInfo();

		public string TableName
		{
			get { return _tableName; }
			set { _tableName = value; }
		}

		public ConnectionInfo ConnectionInfo
		{
			get { return _connectionInfo; }
			set { _connectionInfo = value; }
		}
	}

	/// <summary>Named by the cached-report wrappers' toolbox attribute only.</summary>
	public class ExportOptions
	{
	}

	/// <summary>The request a cached report is asked for; passed to GetCustomizedCacheKey.</summary>
	public class RequestContext
	{
	}
}

namespace CrystalDecisions.ReportSource
{
	using System;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;

	public interface ICachedReport
	{
		bool IsCacheable { get; set; }
		bool ShareDBLogonInfo { get; set; }
		TimeSpan CacheTimeOut { get; set; }
		ReportDocument CreateReport();
		string GetCustomizedCacheKey(RequestContext request);
	}

	public class CachedReportConstants
	{
		public static readonly TimeSpan DEFAULT_TIMEOUT = new TimeSpan(0, 6, 0, 0);
	}
}
