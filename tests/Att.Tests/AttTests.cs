using System;
using System.Data;
using System.Reflection;
using att.business;
using att.business.bi;
using att.business.function;
using att.report;
using rennenex.business;
using rennenex.db;
using Xunit;

namespace Att.Tests
{
	/// <summary>
	/// The jobs of 001 (att) and 002 (report) against the private MariaDB (HR_CONNECTION) and the
	/// machine SDK stand-ins.
	/// </summary>
	public class AttTests
	{
		private static readonly ABOFactory factory = ABOFactory.BOFactory;

		/// <summary>
		/// Cases are chosen by name only: each public ABOFactory method that starts with "Get",
		/// ends with "BI" and takes no parameters becomes one theory case.
		/// </summary>
		public static TheoryData<string> Getters()
		{
			TheoryData<string> data = new TheoryData<string>();
			foreach (MethodInfo m in typeof(ABOFactory).GetMethods())
				if (m.Name.StartsWith("Get") && m.Name.EndsWith("BI") && m.GetParameters().Length == 0)
					data.Add(m.Name);
			return data;
		}

		/// <summary>
		/// Insert, Retrieve, Update, count and Delete through the factory on each table.
		/// </summary>
		[Theory]
		[MemberData(nameof(Getters))]
		public void CrudThroughFactory(string getter)
		{
			BusinessInterface bo = (BusinessInterface)typeof(ABOFactory).GetMethod(getter).Invoke(factory, null);
			PropertyInfo key = null, column = null;
			// Key and data column are taken by position from an interface whose name starts with
			// "Default" and ends with "BI": property 0 is the key, property 1 the column. If
			// several such interfaces match, the last one wins; if none match, column stays null
			// and SetValue throws.
			foreach (Type t in bo.GetType().GetInterfaces())
				if (t.Name.StartsWith("Default") && t.Name.EndsWith("BI"))
				{
					key = t.GetProperties()[0];
					column = t.GetProperties()[1];
				}

			// The column is written as the string "7" and read back as a decimal, so a stored
			// "7.00" still equals 7.
			column.SetValue(bo, "7", null);
			Assert.True(bo.Insert());
			string id = bo.IDValue;
			Assert.False(string.IsNullOrEmpty(id));

			BusinessInterface read = (BusinessInterface)typeof(ABOFactory).GetMethod(getter).Invoke(factory, null);
			read.IDValue = id;
			Assert.True(read.Retrieve());
			Assert.Equal(7m, decimal.Parse((string)column.GetValue(read, null)));

			column.SetValue(read, "8", null);
			Assert.True(read.Update());
			// The condition is built from lower-cased property names, e.g. properties Key and Col
			// with id 42 give "key=42 and col=8"; exactly one row must match after the update.
			Assert.Equal(1, read.GetCountByCondition(key.Name.ToLower() + "=" + id + " and " + column.Name.ToLower() + "=8"));

			Assert.True(read.Delete());
			read.IDValue = id;
			// Retrieving the deleted id must fail, which shows the row is gone.
			Assert.False(read.Retrieve());
		}

		[Fact]
		public void ConsumeReportSumsConsumptionAndCharge()
		{
			ConsumeRecordBI consume = factory.GetConsumeRecordBI();
			// Rows for card T-REPORT left by an earlier run are deleted first, so the sums below
			// see only this test's rows.
			consume.DeleteByCondition("cardno='T-REPORT'");
			consume.CARDNO = "T-REPORT"; consume.EMPLOYEEID = "9001"; consume.CONSUMEDATE = "2026-03-02"; consume.CONSUMEAMOUNT = "12.5";
			Assert.True(consume.Insert());
			// Clearing IDValue makes the second Insert add a new row; amounts 12.5 and 2.5 give
			// the 15 checked below.
			consume.IDValue = null; consume.CONSUMEAMOUNT = "2.5";
			Assert.True(consume.Insert());
			ChargeRecordBI charge = factory.GetChargeRecordBI();
			charge.DeleteByCondition("cardno='T-REPORT'");
			charge.CARDNO = "T-REPORT"; charge.EMPLOYEEID = "9001"; charge.CHARGEDATE = "2026-03-02"; charge.CHARGEAMOUNT = "100";
			Assert.True(charge.Insert());

			DataView dv = consume.QueryConsumeReport("2026-03-01", "2026-03-31");
			// The fourth column is filtered to T-REPORT; column 5 holds the consumption sum
			// (12.5+2.5=15) and column 6 the charge sum (100).
			dv.RowFilter = dv.Table.Columns[3].ColumnName + "='T-REPORT'";
			Assert.Single(dv);
			Assert.Equal(15m, Convert.ToDecimal(dv[0][5]));
			Assert.Equal(100m, Convert.ToDecimal(dv[0][6]));
			// An April range must return no T-REPORT row, because every inserted row is dated
			// 2026-03-02.
			Assert.Empty(consume.QueryConsumeReport("2026-04-01", "2026-04-30").Table.Select(dv.Table.Columns[3].ColumnName + "='T-REPORT'"));
			consume.DeleteByCondition("cardno='T-REPORT'");
			charge.DeleteByCondition("cardno='T-REPORT'");
		}

		[Fact]
		public void DailyReportFormulaIsTestedOnTheDailyReportView()
		{
			DailyReportItemBI item = factory.GetDailyReportItemBI();
			// TestFormular accepts a formula over existing columns and rejects one that names a
			// column that does not exist.
			Assert.True(item.TestFormular("att01+att02*2"));
			Assert.False(item.TestFormular("att01+nosuchcolumn"));
		}

		[Fact]
		public void ShiftChangeEmployeesAreKeptPerBill()
		{
			AttChangeEmployeeBI emp = factory.GetAttChangeEmployeeBI();
			emp.DeleteByCondition("attchangebillid=9100");
			foreach (string employeeid in new string[] { "9101", "9102" })
			{
				// IDValue is reset on each pass so that both employees are inserted as separate
				// rows under bill 9100.
				emp.IDValue = null;
				emp.ATTCHANGEBILLID = "9100";
				emp.EMPLOYEEID = employeeid;
				Assert.True(emp.Insert());
			}
			Assert.Equal(2, emp.GetCountByCondition("attchangebillid=9100"));
			Assert.True(emp.DeleteByCondition("attchangebillid=9100"));
			Assert.Equal(0, emp.GetCountByCondition("attchangebillid=9100"));
		}

		[Fact]
		public void MachineControlUploadsAndDownloadsUsersRecordsAndTemplates()
		{
			IMachineControl control = factory.GetMachineControl("", SDKType.ZK10, "TCP/IP", "127.0.0.1", "", 1);
			Assert.IsType<ZK10MachineControl>(control);
			Assert.True(control.Connect());
			Assert.True(control.ClearAll());

			DataTable users = new DataTable();
			users.Columns.Add("enrollno"); users.Columns.Add("employeename"); users.Columns.Add("cardno");
			users.Rows.Add("101", "张三", "C101");
			Assert.True(control.UploadUserInfo(users.DefaultView));
			DataView down = control.DownloadUserInfo();
			Assert.Single(down);
			Assert.Equal("C101", down[0]["cardno"]);

			zkemkeeper.CZKEM.AddPunch("127.0.0.1", "101", new DateTime(2026, 3, 2, 8, 1, 0), 1, 0);
			DataView records = control.DownloadAttRecords();
			Assert.Single(records);
			Assert.Equal("2026-03-02", records[0]["checkdate"]);
			Assert.True(control.DeleteAttRecords());
			Assert.Empty(control.DownloadAttRecords());

			DataTable fingers = new att.business.dataset.DSAttFingerPrint().t_attfingerprint;
			fingers.Rows.Add(null, "5", "101", 3, "TEMPLATE-101-3", null);
			Assert.True(control.UploadFingerStr(fingers.DefaultView));
			// A second row with an empty template makes the whole upload return false, yet the
			// download still returns the single finger-3 template.
			fingers.Rows.Add(null, "5", "101", 4, "", null);
			Assert.False(control.UploadFingerStr(fingers.DefaultView));
			DataView tmpl = control.DownloadFingerStr("101", "5");
			Assert.Single(tmpl);
			Assert.Equal(3, tmpl[0]["fingerindex"]);
			Assert.Equal("TEMPLATE-101-3", tmpl[0]["TMPTMP"]);
			control.Disconnect();
		}

		[Fact]
		public void MachineCheckRefusesWithoutValidRegistrationCode()
		{
			AttMachineBI machine = factory.GetAttMachineBI();
			machine.ATTMACHINENO = "1"; machine.SDKTYPE = SDKType.ZK10; machine.CONNECTTYPE = "TCP/IP"; machine.IPADDRESS = "127.0.0.1";
			machine.SERIALPORT = "SN-TEST"; machine.DESCRIPTION = "not-a-code"; machine.COMMPWD = "";
			Assert.True(machine.Insert());
			try
			{
				// "not-a-code" is not a valid registration code for serial SN-TEST, so Vefify
				// fails and GetMachineControl returns null for the stored id.
				Assert.False(machine.Vefify(machine.SERIALPORT, machine.DESCRIPTION));
				Assert.Null(new DBBOFactory().GetMachineControl(machine.IDValue));
				// a machine id that is not stored gets no control, not the one used before
				DBBOFactory used = new DBBOFactory();
				used.GetMachineControl("", SDKType.ZK10, "TCP/IP", "127.0.0.1", "", 1);
				Assert.Null(used.GetMachineControl("-1"));
			}
			finally
			{
				// Deleting in finally removes the machine row even when an assertion throws.
				machine.Delete();
			}
		}

		[Fact]
		public void DailyReportFillsTypedRows()
		{
			AttDailyReportBI report = factory.GetAttDailyReportBI();
			report.EMPLOYEEID = "9201"; report.REPORTDATE = "2026-03-02"; report.ATT13 = "1.5"; report.ATTSTRING00 = "迟到";
			Assert.True(report.Insert());
			try
			{
				DSDailyReport ds = new DSDailyReport();
				IDataParameter p = DBAccessFactory.GetDBAccess(null).CreateParameter(0);
				p.ParameterName = "@id"; p.Value = report.IDValue;
				// Fills the typed DSDailyReport from the view, so att13 comes back as the decimal
				// 1.5 and attstring00 as the inserted string.
				DBAccessFactory.GetDBAccess(null).FillDataSet(ds, "SELECT * FROM v_attdailyreport WHERE attdailyreportid=@id", new IDataParameter[] { p }, "v_attdailyreport");
				Assert.Equal(1, ds.v_attdailyreport.Count);
				Assert.Equal(1.5m, ds.v_attdailyreport[0].att13);
				Assert.Equal("迟到", ds.v_attdailyreport[0].attstring00);
			}
			finally
			{
				report.Delete();
			}
		}
	}
}
