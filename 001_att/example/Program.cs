/*
 * Runs each business area once against the configured database and prints what comes back. It
 * takes business objects from ABOFactory.BOFactory, sets their string properties, and calls
 * insert, update, count and report methods, then deletes the rows it inserted. The machine part
 * gets an IMachineControl, connects, and moves users, punches and fingerprint templates both ways
 * before disconnecting. The last part prints whether DBBOFactory hands out a control object for
 * the machine just stored.
 */
using System;
using System.Data;
using att.business;
using att.business.bi;
using att.business.function;

namespace attexample
{
	/// <summary>
	/// 考勤库的示例：对 HR_CONNECTION 指向的数据库和考勤机替身运行各项业务
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			// One factory instance serves every business object below.
			ABOFactory factory = ABOFactory.BOFactory;

			// 考勤流水记录的增删改查
			AttRecordBI record = factory.GetAttRecordBI();
			record.EMPLOYEEID = "1"; record.CARDNO = "C101"; record.CHECKDATE = "2026-03-02"; record.CHECKTIME = "08:01:00";
			// The same object is reused, so the Update and Delete below work from whatever IDValue
			// Insert left on it.
			Console.WriteLine("考勤记录 插入: " + record.Insert() + " 编号 " + record.IDValue);
			record.CHECKTIME = "08:02:00";
			// GetCountByCondition takes raw WHERE text, here matching the test card.
			Console.WriteLine("考勤记录 修改: " + record.Update() + "，记录数 " + record.GetCountByCondition("cardno='C101'"));
			Console.WriteLine("考勤记录 删除: " + record.Delete());

			// 消费报表
			ConsumeRecordBI consume = factory.GetConsumeRecordBI();
			consume.EMPLOYEEID = "1"; consume.CARDNO = "C101"; consume.CONSUMEDATE = "2026-03-02"; consume.CONSUMEAMOUNT = "12.5";
			consume.Insert();
			ChargeRecordBI charge = factory.GetChargeRecordBI();
			charge.EMPLOYEEID = "1"; charge.CARDNO = "C101"; charge.CHARGEDATE = "2026-03-02"; charge.CHARGEAMOUNT = "100";
			charge.Insert();
			// The report is queried while both the consume row and the charge row exist, so both
			// amounts can appear.
			Print("消费报表", consume.QueryConsumeReport("2026-03-01", "2026-03-31"));
			// Removes the two rows inserted for the report.
			consume.Delete();
			charge.Delete();

			// 日报项目公式
			DailyReportItemBI item = factory.GetDailyReportItemBI();
			Console.WriteLine("公式 att01+att02: " + item.TestFormular("att01+att02") + "，公式 att01+nosuch: " + item.TestFormular("att01+nosuch"));

			// 调班人员
			AttChangeEmployeeBI changeemployee = factory.GetAttChangeEmployeeBI();
			changeemployee.ATTCHANGEBILLID = "1"; changeemployee.EMPLOYEEID = "1";
			Console.WriteLine("调班人员 登记: " + changeemployee.Insert() + "，该单人数 " + changeemployee.GetCountByCondition("attchangebillid=1"));
			changeemployee.Delete();

			// 考勤机：按设置直接取得控制对象，在替身上传下载人员、打卡记录和指纹
			IMachineControl control = factory.GetMachineControl("", SDKType.ZK10, "TCP/IP", "127.0.0.1", "", 1);
			// GetType().Name shows which IMachineControl implementation the factory picked for the
			// ZK10 setting.
			Console.WriteLine("考勤机 " + control.GetType().Name + " 连接: " + control.Connect() + " 序列号 " + control.GetSerialNumber());
			DataTable users = new DataTable();
			users.Columns.Add("enrollno"); users.Columns.Add("employeename"); users.Columns.Add("cardno");
			users.Rows.Add("101", "张三", "C101");
			Console.WriteLine("上传人员: " + control.UploadUserInfo(users.DefaultView));
			Print("下载人员", control.DownloadUserInfo());
			// A punch for enroll number 101 is added on CZKEM first, so the download has a record
			// to fetch.
			zkemkeeper.CZKEM.AddPunch("127.0.0.1", "101", DateTime.Now, 1, 0);
			Print("下载打卡记录", control.DownloadAttRecords());
			DataTable fingers = new att.business.dataset.DSAttFingerPrint().t_attfingerprint;
			fingers.Rows.Add(null, "1", "101", 0, "TEMPLATE-101-0", null);
			Console.WriteLine("上传指纹: " + control.UploadFingerStr(fingers.DefaultView));
			Print("下载指纹", control.DownloadFingerStr("101", "1"));
			control.Disconnect();

			// 考勤机登记：注册码不对时按编号取不到控制对象
			AttMachineBI machine = factory.GetAttMachineBI();
			machine.ATTMACHINENO = "1"; machine.SDKTYPE = SDKType.ZK10; machine.IPADDRESS = "127.0.0.1"; machine.SERIALPORT = "SN-1"; machine.DESCRIPTION = "no-code";
			machine.Insert();
			// A fresh DBBOFactory looks the machine up by the id Insert gave it; a null result
			// prints 拒绝.
			Console.WriteLine("无有效注册码时按编号取控制对象: " + (new DBBOFactory().GetMachineControl(machine.IDValue) == null ? "拒绝" : "取得"));
			machine.Delete();
		}

		static void Print(string title, DataView dv)
		{
			Console.WriteLine(title + ":");
			// A null view prints a placeholder instead of failing in the loop.
			if (dv == null)
			{
				Console.WriteLine("  (无)");
				return;
			}
			foreach (DataRowView drv in dv)
				Console.WriteLine("  " + string.Join(" | ", Array.ConvertAll(drv.Row.ItemArray, delegate(object o) { return o.ToString(); })));
		}
	}
}
