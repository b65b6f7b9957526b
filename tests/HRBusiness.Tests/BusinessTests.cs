/*
 * Runs one business operation per test through the factory that HR.F starts on first use. Each
 * test builds the rows it needs with HR.Dept, HR.Employee and HR.Add, then checks the result with
 * the business object's own queries or with raw SQL through HR.Scalar. HR.Add and HR.Watch send
 * each object's business errors into HR.Errors. HR.Said returns that text and clears it, so a
 * failing assert shows only the errors raised since the previous Said. Each test starts from a
 * department of its own, and names that must not collide across runs come from HR.Unique.
 */
using System;
using System.Data;
using System.IO;
using humanresource.business.bi;
using Xunit;

namespace HRBusiness.Tests
{
	/// <summary>
	/// The business calls behind the HR screens, one job each, through the factory as the screens call it.
	/// </summary>
	public class BusinessTests
	{
		[Fact]
		public void ContractIsFiledAndItsExpiryReminded()
		{
			EmployeeBI emp = HR.Employee(HR.Dept(), "签约员工");
			ContractBI contract = HR.F.ContractBI;
			contract.EMPLOYEEID = emp.EMPLOYEEID;
			contract.CONTRACTNAME = "劳动合同";
			contract.SIGNDATE = "2024-01-01";
			contract.STARTDATE = "2024-01-01";
			contract.ENDDATE = "2026-12-31";
			// HR.Add asserts that the insert succeeded, so the query below can expect exactly the
			// contract just filed as the first row for this new employee.
			HR.Add(contract);

			DataView dv = HR.F.ContractBI.QueryByEmployeeID(emp.EMPLOYEEID);
			Assert.Equal("劳动合同", dv[0]["contractname"].ToString());
			// The reminder belongs to a fresh user name, so IsContractAlert and the t_reminder
			// lookup can only match the row made in this run.
			string user = HR.Unique("u");
			Assert.True(contract.SetContractAlert(user), HR.Said());
			Assert.True(contract.IsContractAlert(user));
			// The reminder date is expected to equal ENDDATE, 2026-12-31, not SIGNDATE or
			// STARTDATE.
			Assert.Equal("2026-12-31", HR.Scalar("select reminderdate from t_reminder where userid='" + user + "'"));
		}

		[Fact]
		public void DocumentFileIsStoredAndOpenedAgain()
		{
			EmployeeBI emp = HR.Employee(HR.Dept(), "存档员工");
			DocumentBI doc = HR.F.DocumentBI;
			doc.EMPLOYEEID = emp.EMPLOYEEID;
			doc.DOCUMENTNAME = "学历证明";
			doc.DOCUMENTTYPE = "证书";
			HR.Add(doc);
			// A unique file name under the temp folder keeps repeated runs from reading each
			// other's content.
			string file = Path.Combine(Path.GetTempPath(), HR.Unique("doc") + ".txt");
			File.WriteAllText(file, "毕业证书扫描件");

			Assert.True(doc.UpdateFromFile(file), HR.Said());
			// A second object, given only DOCUMENTID, opens the file, so OpenFile has to find the
			// stored content by the ID alone.
			DocumentBI open = HR.Watch(HR.F.DocumentBI);
			open.DOCUMENTID = doc.DOCUMENTID;
			string copy = open.OpenFile();
			Assert.True(copy != null, HR.Said());
			// The text read from the returned path must be exactly what was written before
			// UpdateFromFile.
			Assert.Equal("毕业证书扫描件", File.ReadAllText(copy));
		}

		[Fact]
		public void ApplicantIsTakenOnAsTrialEmployee()
		{
			string dept = HR.Dept();
			EmprecruitBI recruit = HR.F.CreateEmprecruitBI();
			recruit.EMPLOYEENAME = HR.Unique("应聘者");
			recruit.SEX = "女";
			recruit.DEPTID = dept;
			HR.Add(recruit);

			// InEmployee gets the recruit ID, null, the start date and the department, and returns
			// the new employee's ID. The test treats null as failure and shows the collected
			// errors.
			string employeeid = recruit.InEmployee(recruit.RECRUITID, null, "2024-03-01", dept);
			Assert.True(employeeid != null, HR.Said());
			EmployeeBI emp = HR.F.EmployeeBI;
			emp.IDValue = employeeid;
			// The employee is read back by ID and must carry the applicant's name and the status
			// 试用. Re-reading the recruit then shows CURRENTSTATE moved to 已录用.
			Assert.True(emp.Retrieve());
			Assert.Equal(recruit.EMPLOYEENAME, emp.EMPLOYEENAME);
			Assert.Equal("试用", emp.STATUS);
			recruit.Retrieve();
			Assert.Equal("已录用", recruit.CURRENTSTATE);
		}

		[Fact]
		public void DormitoryBedIsLodgedChargedAndLeft()
		{
			EmployeeBI emp = HR.Employee(HR.Dept(), "住宿员工");
			DormitoryBI dorm = HR.F.DormitoryBI;
			dorm.DORMITORYNAME = HR.Unique("宿舍");
			// Dormitory, room and bed are inserted in that order because each child takes the ID
			// that HR.Add left on its parent.
			HR.Add(dorm);
			RoomBI room = HR.F.RoomBI;
			room.DORMITORYID = dorm.DORMITORYID;
			room.ROOMNO = "101";
			HR.Add(room);
			BedBI bed = HR.F.BedBI;
			bed.ROOMID = room.ROOMID;
			bed.BEDNO = "1";
			HR.Add(bed);

			LodgingBI lodging = HR.Watch(HR.F.LodgingBI);
			// Moving in takes two calls keyed on the bed ID and the same date, an application and
			// then an audit. After the audit, the re-read bed must show 已占 and this employee.
			Assert.True(lodging.ApplyMoveIn(bed.BEDID, emp.EMPLOYEEID, "2024-03-01"), HR.Said());
			Assert.True(lodging.AuditMoveIn(bed.BEDID, "2024-03-01"), HR.Said());
			bed.Retrieve();
			Assert.Equal("已占", bed.BEDSTATUS);
			Assert.Equal(emp.EMPLOYEEID, bed.EMPLOYEEID);

			RoomFeesBI fees = HR.Watch(HR.F.CreateRoomFeesBI());
			fees.ROOMID = room.ROOMID;
			fees.ROOMFEESMONTH = "2024-03";
			fees.WATERFEES = "31";
			fees.ELECFEES = "62";
			HR.Add(fees);
			// Account gets the fee record's ID, the room number and the dormitory name. The
			// employee is the room's only lodger here, so the whole water fee of 31 is expected on
			// their t_employeefees row for 2024-03.
			Assert.True(fees.Account(fees.ROOMFEESID, "101", dorm.DORMITORYNAME), HR.Said());
			Assert.Equal(31m, Convert.ToDecimal(HR.Scalar("select waterfees from t_employeefees where employeeid='" + emp.EMPLOYEEID + "' and employeefeesmonth='2024-03'")));

			// MoveOut acts on the record named by IDValue, here the bed's ID. Afterwards the bed's
			// EMPLOYEEID reads as an empty string and exactly one lodging-history row names the
			// bed.
			lodging.IDValue = bed.BEDID;
			Assert.True(lodging.MoveOut("2024-04-30", "离宿"), HR.Said());
			bed.Retrieve();
			Assert.Equal("", bed.EMPLOYEEID);
			Assert.Single(HR.F.LodginghistoryBI.QueryByCondition("bedid='" + bed.BEDID + "'").Table.Rows);
		}

		[Fact]
		public void AuditedRequisitionTakesGoodsFromStock()
		{
			EmployeeBI emp = HR.Employee(HR.Dept(), "领用员工");
			ResBI res = HR.F.CreateResBI();
			res.RESNAME = HR.Unique("工作服");
			res.QUANTITY = "10";
			HR.Add(res);
			BorrowBI borrow = HR.F.BorrowBI;
			borrow.EMPLOYEEID = emp.EMPLOYEEID;
			borrow.BORROWDATE = "2024-03-01";
			HR.Add(borrow);
			BorrowDetailBI detail = HR.F.BorrowDetailBI;
			detail.BORROWID = borrow.BORROWID;
			detail.RESID = res.RESID;
			// Stock starts at 10, and this line takes 3 of it with NEEDRETURN set to 是.
			detail.AMOUNT = "3";
			detail.NEEDRETURN = "是";
			HR.Add(detail);

			// The audit moves the stock, so 10 minus 3 leaves 7, and UnAudit puts the 3 back to
			// reach 10. QUANTITY is text, so it is parsed to decimal, and res is re-read each time
			// because it still holds the old value.
			Assert.True(borrow.Audit("仓管员"), HR.Said());
			res.Retrieve();
			Assert.Equal(7m, decimal.Parse(res.QUANTITY));
			Assert.True(borrow.UnAudit(), HR.Said());
			res.Retrieve();
			Assert.Equal(10m, decimal.Parse(res.QUANTITY));
		}

		[Fact]
		public void TrainingOfAPlanIsListedForTheEmployee()
		{
			EmployeeBI emp = HR.Employee(HR.Dept(), "学员");
			TrainingPlanBI plan = HR.F.CreateTrainingPlanBI();
			plan.COURSENAME = "质量管理";
			plan.STARTDATE = "2024-04-01";
			HR.Add(plan);
			TrainingBI training = HR.F.TrainingBI;
			training.EMPLOYEEID = emp.EMPLOYEEID;
			training.TRAININGPLANID = plan.TRAININGPLANID;
			training.COURSENAME = plan.COURSENAME;
			training.RESULT = "合格";
			HR.Add(training);

			// The employee is new, so the first row of the view must be the training just added,
			// and its columns are read by their lower-case names.
			DataView dv = HR.F.TrainingBI.QueryByEmployeeID(emp.EMPLOYEEID);
			Assert.Equal("质量管理", dv[0]["coursename"].ToString());
			Assert.Equal("合格", dv[0]["result"].ToString());
		}

		[Fact]
		public void TransferIsRecordedAndDated()
		{
			string dept = HR.Dept();
			EmployeeBI emp = HR.Employee(dept, "调动员工");
			TransferBI transfer = HR.F.TransferBI;
			transfer.EMPLOYEEID = emp.EMPLOYEEID;
			transfer.TRANSFERTYPE = "转岗";
			transfer.TRANSFERDATE = "2024-07-01";
			transfer.OLDDEPTID = dept;
			// A second HR.Dept makes the old and new departments differ.
			transfer.NEWDEPTID = HR.Dept();
			HR.Add(transfer);

			// The last transfer date comes back as text in the same yyyy-MM-dd form it was stored
			// in.
			Assert.Equal("2024-07-01", HR.F.TransferBI.GetLastTransferDate(emp.EMPLOYEEID));
			Assert.Equal("转岗", HR.F.TransferBI.QueryByEmployeeID(emp.EMPLOYEEID)[0]["transfertype"].ToString());
		}

		[Fact]
		public void PositionAndItsSalaryLevelsAreFound()
		{
			string dept = HR.Dept();
			DeptPositionBI position = HR.F.DeptPositionBI;
			position.DEPTID = dept;
			position.POSITIONNAME = "班组长";
			HR.Add(position);
			SalaryLevelBI level = HR.F.CreateSalaryLevelBI();
			level.DEPTPOSITIONID = position.DEPTPOSITIONID;
			level.SALARYLEVELNAME = "一级";
			level.SALARY = "3500";
			HR.Add(level);

			// GetIDBy finds the position from the department and the name, and GetPositionNameByID
			// goes the other way. The salary levels are listed by position ID, here the single
			// level 一级.
			Assert.Equal(position.DEPTPOSITIONID, HR.F.DeptPositionBI.GetIDBy(dept, "班组长"));
			Assert.Equal("班组长", HR.F.DeptPositionBI.GetPositionNameByID(position.DEPTPOSITIONID));
			Assert.Equal("一级", HR.F.CreateSalaryLevelBI().QueryByDeptPositionID(position.DEPTPOSITIONID)[0]["salarylevelname"].ToString());
		}
	}
}
