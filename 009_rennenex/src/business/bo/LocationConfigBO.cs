/*
 * Reads and maintains area names keyed by a code whose length picks the level. Set LocationCode
 * first. Retrieve fills the three names from the code and its two- and four-character prefixes,
 * while Update and Delete act only on the table of the code's own level. The GetLocations methods
 * list all three levels together. For other lengths Retrieve returns false, but Table throws
 * BusinessException, so Update and Delete throw.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 行政区域的维护：两位区域码是省（s_province），四位是市（s_city），六位是县（s_county）。
	/// </summary>
	public class LocationConfigBO : LocationConfigBI
	{
		private string locationCode;
		private string provinceName;
		private string cityName;
		private string countyName;

		public string LocationCode
		{
			set
			{
				locationCode = value;
			}
			get
			{
				return locationCode;
			}
		}

		public string ProvinceName
		{
			set
			{
				provinceName = value;
			}
			get
			{
				return provinceName;
			}
		}

		public string CityName
		{
			set
			{
				cityName = value;
			}
			get
			{
				return cityName;
			}
		}

		public string CountyName
		{
			set
			{
				countyName = value;
			}
			get
			{
				return countyName;
			}
		}

		private static IDataParameter CreateParameter(string strName, object value)
		{
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		private static string Name(string strTable, string strCode)
		{
			// strTable supplies both table and column names: "city" reads cityname from s_city
			// where cityid=@id. Returns null when no row matches.
			object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT " + strTable + "name FROM s_" + strTable + " WHERE " + strTable + "id=@id", new IDataParameter[]{CreateParameter("@id", strCode)});
			return rObj == null ? null : rObj[0].ToString();
		}

		/// <summary>
		/// 区域码对应的表（province、city、county）。
		/// </summary>
		private string Table()
		{
			// Surrounding spaces are ignored, and a null code counts as length 0 and is rejected.
			string code = locationCode == null ? "" : locationCode.Trim();
			switch (code.Length)
			{
				case 2:
					return "province";
				case 4:
					return "city";
				case 6:
					return "county";
				default:
					throw new BusinessException("区域码必须是两位（省）、四位（市）或六位（县）：" + locationCode);
			}
		}

		public bool Retrieve()
		{
			string code = locationCode.Trim();
			if (code.Length != 2 && code.Length != 4 && code.Length != 6)
			{
				// Bad lengths return false here before Table would throw.
				return false;
			}
			string table = Table();
			string name = Name(table, code);
			// The row for the code's own level must exist. Higher levels are then read by prefix:
			// for code 123456 the province is read with 12 and the city with 1234, and either is
			// null if its row is missing.
			if (name == null)
			{
				return false;
			}
			provinceName = Name("province", code.Substring(0, 2));
			cityName = code.Length >= 4 ? Name("city", code.Substring(0, 4)) : null;
			countyName = code.Length == 6 ? name : null;
			return true;
		}

		/// <summary>
		/// 保存区域码对应的名称（省、市或县），没有时新增。
		/// </summary>
		public bool Update()
		{
			string table = Table();
			string code = locationCode.Trim();
			// Only the name for the code's own level is written; for a four-character code that is
			// CityName.
			string name = table == "province" ? provinceName : (table == "city" ? cityName : countyName);
			// Inserts when no row with this code exists, otherwise updates the name.
			if (Name(table, code) == null)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_" + table + "(" + table + "id," + table + "name) VALUES(@id,@name)", new IDataParameter[]{CreateParameter("@id", code), CreateParameter("@name", name)});
			}
			else
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_" + table + " SET " + table + "name=@name WHERE " + table + "id=@id", new IDataParameter[]{CreateParameter("@id", code), CreateParameter("@name", name)});
			}
			return true;
		}

		public bool Delete()
		{
			string table = Table();
			// Deletes only the row at this code's level; rows for longer codes that begin with it
			// stay.
			DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM s_" + table + " WHERE " + table + "id=@id", new IDataParameter[]{CreateParameter("@id", locationCode.Trim())});
			return true;
		}

		/// <summary>
		/// 区域列表（区域码、省名称、城市名称、县名称），只含区域码以 strPrefix 开头的。
		/// </summary>
		private DataView GetLocations(string strPrefix)
		{
			// One SELECT per level, joined by UNION ALL. Parent names come from code prefixes
			// through LEFT JOINs, so a missing parent gives NULL. ORDER BY 1 sorts codes as text,
			// which puts each area right before those below it: 12, 1201, 120101, 1202.
			string strSQL = "SELECT p.provinceid AS code,p.provincename,NULL AS cityname,NULL AS countyname FROM s_province p WHERE p.provinceid LIKE @prefix"
				+ " UNION ALL SELECT c.cityid,p.provincename,c.cityname,NULL FROM s_city c LEFT JOIN s_province p ON p.provinceid=LEFT(c.cityid,2) WHERE c.cityid LIKE @prefix"
				+ " UNION ALL SELECT t.countyid,p.provincename,c.cityname,t.countyname FROM s_county t LEFT JOIN s_province p ON p.provinceid=LEFT(t.countyid,2) LEFT JOIN s_city c ON c.cityid=LEFT(t.countyid,4) WHERE t.countyid LIKE @prefix"
				+ " ORDER BY 1";
			// The prefix plus % forms the LIKE pattern, and an empty prefix matches every code.
			DataView dv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, new IDataParameter[]{CreateParameter("@prefix", strPrefix + "%")}, "location");
			// A UNION takes its column names from the first SELECT, so they are renamed to the
			// LocationColumn names that callers use.
			dv.Table.Columns[0].ColumnName = LocationColumn.CODE;
			dv.Table.Columns[1].ColumnName = LocationColumn.PROVINCENAME;
			dv.Table.Columns[2].ColumnName = LocationColumn.CITYNAME;
			dv.Table.Columns[3].ColumnName = LocationColumn.COUNTYNAME;
			return dv;
		}

		public DataView GetLocationsByProvinceCode(string strProvinceCode)
		{
			// This method and GetLocationsByCityCode run the same prefix filter; only the length
			// of the code passed sets the level.
			return GetLocations(strProvinceCode);
		}

		public DataView GetLocationsByCityCode(string strCityCode)
		{
			return GetLocations(strCityCode);
		}

		public DataView GetAllLocations()
		{
			return GetLocations("");
		}
	}
}
