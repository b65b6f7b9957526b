using System;
using System.Text;
using rennenex.business;
using rennenex.business.bi;
using rennenex.business.common;
using rennenex.db;
using humanresource.business;
using ABusinessFactory = humanresource.business.ABusinessFactory;
using humanresource.business.bi;
using Xunit;

// The business objects share one database connection: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HRBusiness.Tests
{
	/// <summary>
	/// Starts the business layer as the program does (BusinessParams.InitParams reads HR_CONNECTION)
	/// and makes the rows a job needs through the factory.
	/// </summary>
	public static class HR
	{
		static bool started;
		public static StringBuilder Errors = new StringBuilder();

		public static ABusinessFactory F
		{
			get
			{
				if (!started)
				{
					Assert.True(ABusinessParams.BusinessParams.InitParams());
					started = true;
				}
				return ABusinessFactory.BusinessFactory;
			}
		}

		/// <summary>Collects the business errors a BO reports, so a failed assert says why.</summary>
		public static T Watch<T>(T bi) where T : BaseBI
		{
			bi.FireBusinessError += (s, e) => Errors.AppendLine(e.OperateInfo + ": " + e.ErrMsg);
			return bi;
		}

		public static string Said()
		{
			string s = Errors.ToString();
			Errors.Length = 0;
			return s;
		}

		public static string Unique(string prefix)
		{
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
		}

		public static string Add(BusinessInterface bo)
		{
			Watch(bo);
			Assert.True(bo.Insert(), Said());
			return bo.IDValue;
		}

		public static string Dept()
		{
			DepartmentBI dept = F.DepartmentBI;
			dept.DEPTNAME = Unique("测试部");
			return Add(dept);
		}

		public static EmployeeBI Employee(string deptid, string name)
		{
			EmployeeBI emp = Watch(F.EmployeeBI);
			emp.EMPLOYEENAME = name;
			emp.EMPLOYEENO = Unique("T");
			emp.DEPTID = deptid;
			emp.STATUS = "正式";
			emp.SEX = "男";
			emp.STARTDATE = "2020-01-01";
			emp.BIRTHDAY = "1990-03-15";
			Assert.True(emp.Insert(), Said());
			emp.IDValue = emp.EMPLOYEEID;
			return emp;
		}

		public static object Scalar(string sql)
		{
			object[] row = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
			return row == null ? null : row[0];
		}
	}
}
