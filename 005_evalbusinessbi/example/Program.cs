/*
 * Runs one end-to-end pass over the evaluation business objects: each record is created through
 * Add, which hooks error counting and remembers the object, and later steps reuse the ids returned
 * by earlier ones. Results are printed through the two Show overloads, and at the end every
 * remembered object is deleted. The errors counter shared with OnError becomes the exit code, so
 * any reported business error makes the run return 1.
 */
using System;
using System.Collections;
using System.Data;
using rennenex.business;
using eval.business;
using eval.business.bi;
using eval.business.bo;
using eval.business.util;

namespace eval.example
{
	/// <summary>
	/// 示例：通过 ABOFactory.BOFactory 录入一个员工考核模板（部门、员工、指标树、属性组、评分标准、
	/// 缺省值和公式），开始一次考核并录入考核值，执行各个考核查询，最后删除录入的数据。
	/// 数据库连接取自环境变量 HR_CONNECTION。
	/// </summary>
	class Program
	{
		/// <summary>
		/// Counts errors raised by objects that went through Add; objects created only for queries
		/// are never subscribed, so their errors are not counted.
		/// </summary>
		static int errors;
		/// <summary>
		/// Holds the newest object first because Add inserts at index 0, so the final loop deletes
		/// in reverse order of creation and removes rows that hold other rows' ids before those
		/// rows.
		/// </summary>
		static ArrayList entered = new ArrayList();
		static ABOFactory f = ABOFactory.BOFactory;

		static void OnError(object sender, BusinessErrorEventArgs e)
		{
			errors++;
			Console.WriteLine("  错误: " + e.ErrMsg);
		}

		/// <summary>
		/// 插入并记下业务对象，返回新编号
		/// </summary>
		static string Add(BusinessInterface bo)
		{
			// Subscribing before Insert lets a failed insert be counted; the object is remembered
			// even then, so it is still deleted at the end.
			bo.FireBusinessError += OnError;
			bo.Insert();
			entered.Insert(0, bo);
			// Insert is what assigns the new id (DefaultDefaultvalueBO takes it from NewID before
			// the SQL runs), so IDValue is read only after it.
			return bo.IDValue;
		}

		static void Show(string title, object value)
		{
			Console.WriteLine(title + ": " + value);
		}

		static void Show(string title, DataView dv)
		{
			// A null view, which DefaultDefaultvalueBO's queries return on failure, prints as
			// "null"; otherwise the row count is followed by one line per row with its fields
			// joined by " | ".
			Console.WriteLine(title + ": " + (dv == null ? "null" : dv.Count + " 行"));
			for (int i = 0; dv != null && i < dv.Count; ++i)
				Console.WriteLine("  " + string.Join(" | ", Array.ConvertAll(dv[i].Row.ItemArray, Convert.ToString)));
		}

		static int Main()
		{
			// 部门、员工
			DepartmentBI dept = f.GetDepartmentBI();
			dept.DEPTNAME = "研发部";
			string deptid = Add(dept);
			EmployeeBI emp = f.GetEmployeeBI();
			emp.EMPLOYEENO = "E001"; emp.EMPLOYEENAME = "张三"; emp.DEPTID = deptid; emp.DEPTNAME = "研发部";
			string empid = Add(emp);
			EmployeeBI boss = f.GetEmployeeBI();
			boss.EMPLOYEENO = "E002"; boss.EMPLOYEENAME = "李四"; boss.DEPTID = deptid; boss.DEPTNAME = "研发部";
			string bossid = Add(boss);

			// 模板及其部门
			EvaluationaccountBI account = f.GetEvaluationaccountBI();
			account.ACCOUNTNAME = "月度考核"; account.CYCLETYPE = "月"; account.OBJECTTYPE = EvalObjectType.EMPLOYEE; account.STATUS = EvaluationStatus.ACTIVE;
			string accountid = Add(account);
			Evaluationaccount_deptBI accountdept = f.GetEvaluationaccount_dept();
			accountdept.EVALUATIONACCOUNTID = accountid; accountdept.DEPTID = deptid;
			Add(accountdept);
			Show("模板对象类型", f.GetEvaluationaccountBI().GetObjectType(accountid));
			Show("最大模板编号", f.GetEvaluationaccountBI().QueryAccountMax());
			// Conditions are passed as WHERE text with the id written straight into it.
			Show("模板的部门", f.GetEvaluationaccount_dept().ShortQueryByCondition("evaluationaccountid=" + accountid));

			// 属性组和属性
			PropertygroupBI group = f.GetPropertygroupBI();
			group.GROUPNAME = "评分属性";
			string groupid = Add(group);
			// Row i gives the name and type of property i, and propids keeps the same index: [0]
			// assessed score, [1] self score, [2] weight, [3] total; the default values, formula
			// and entered values below depend on this order.
			string[,] props = { { "考评分", "考评" }, { "自评分", IndicatorpropertyBO.SELFEVAL }, { "权重", IndicatorpropertyBO.CONSTANT }, { "总分", IndicatorpropertyBO.CALCULATE } };
			string[] propids = new string[4];
			for (int i = 0; i < 4; ++i)
			{
				IndicatorpropertyBI prop = f.GetIndicatorpropertyBI();
				// ORDERED comes from the loop index, so the four properties are numbered 0 to 3.
				prop.PROPERTYGROUPID = groupid; prop.PROPERTYNAME = props[i, 0]; prop.PROPERTYTYPE = props[i, 1]; prop.VALUETYPE = "数值"; prop.ORDERED = i.ToString();
				propids[i] = Add(prop);
			}
			Show("属性组名称", f.GetPropertygroupBI().GetNameByID(groupid));

			// 指标树
			IndicatorBI root = f.GetIndicatorBI();
			root.EVALUATIONACCOUNTID = accountid; root.INDICATORNAME = "工作业绩"; root.PROPERTYGROUPID = groupid; root.ORDERID = "1";
			string rootid = Add(root);
			// The path needs the new id, so it is written by a second Update after Add; a root id
			// of 7 gives "/7/".
			root.INDICATORPATH = "/" + rootid + "/"; root.Update();
			IndicatorBI child = f.GetIndicatorBI();
			child.EVALUATIONACCOUNTID = accountid; child.INDICATORNAME = "工作质量"; child.PROPERTYGROUPID = groupid; child.PARENTINDICATORID = rootid; child.ORDERID = "2";
			string childid = Add(child);
			// The child's path extends its parent's: root "/7/" and child id 8 give "/7/8/".
			child.INDICATORPATH = root.INDICATORPATH + childid + "/"; child.Update();
			IndicatordetailBI detail = f.GetIndicatordetailBI();
			detail.INDICATORID = childid; detail.DETAILNAME = "差错率"; detail.DETAILVALUE = "2";
			Add(detail);
			// Passes the root path and the same path with "/0" in front, for example "/7/" and
			// "/0/7/".
			f.GetIndicatorBI().UpdateIndicatorPath(root.INDICATORPATH, "/0" + root.INDICATORPATH);
			Show("指标树", f.GetIndicatorBI().QueryByCondition("evaluationaccountid=" + accountid));
			Show("指标名称", f.GetIndicatorBI().GetNameByID(childid));
			Show("指标的属性", f.GetIndicatorpropertyBI().QueryByIndicatorID(childid));
			Show("模板的计算属性", f.GetIndicatorpropertyBI().QueryCalculateProperty(accountid));

			// 评分标准、缺省值和公式
			LevelgroupBI levels = f.GetLevelgroupBI();
			levels.LEVELGROUPNAME = "五级评分";
			string levelgroupid = Add(levels);
			for (int i = 1; i <= 5; ++i)
			{
				LeveldetailBI level = f.GetLeveldetailBI();
				// Level values come out as 20, 40, 60, 80 and 100 for levels 1 to 5.
				level.LEVELGROUPID = levelgroupid; level.LEVELDETAILNAME = i + "级"; level.LEVEVALUE = (i * 20).ToString();
				Add(level);
			}
			DefaultvalueBI weight = f.GetDefaultvalueBI();
			// The weight property gets a fixed default of 0.6 for the child indicator.
			weight.INDICATORID = childid; weight.INDICATORPROPERTYID = propids[2]; weight.DEFAULTVALUE = "0.6";
			Add(weight);
			DefaultvalueBI score = f.GetDefaultvalueBI();
			// The assessed score gets a level group instead of a fixed value, so its default is
			// chosen from the five levels.
			score.INDICATORID = childid; score.INDICATORPROPERTYID = propids[0]; score.LEVELGROUPID = levelgroupid;
			Add(score);
			DefaultvalueBI total = f.GetDefaultvalueBI();
			total.INDICATORID = childid; total.INDICATORPROPERTYID = propids[3];
			// The total's formula sums the stored values of the assessed and self scores for the
			// same evaluation, object and indicator; the two property ids are spliced into the
			// text, while the three @ names stay parameters.
			total.DBFORMULAR = "SELECT SUM(propertyvalue) FROM t_indicatorpropertyvalue WHERE evaluationid=@evaluationid AND objectid=@objectid AND indicatorid=@indicatorid AND indicatorpropertyid IN (" + propids[0] + "," + propids[1] + ")";
			Add(total);
			Show("权重缺省值", f.GetDefaultvalueBI().GetDefaultValue(childid, propids[2]));
			Show("考评分的评分标准", f.GetDefaultvalueBI().QueryLevels(childid, propids[0]));
			Show("公式 1+2*3", f.GetIndicatorpropertyvalueBI().ExecuteSQLFormular("1+2*3"));
			try
			{
				// An incomplete formula is expected to throw; its message is printed and is not
				// counted in errors.
				f.GetIndicatorpropertyvalueBI().TestSQLFormular("1+");
			}
			catch (Exception e)
			{
				Show("试算错误公式", e.Message);
			}

			// 考核、考核对象、考核关系、考核记录和考核值
			EvaluationobjectBI obj = f.GetEvaluationobjectBI();
			obj.EVALUATIONACCOUNTID = accountid; obj.OBJECTID = empid;
			Add(obj);
			EvaluationrelationBI relation = f.GetEvaluationrelationBI();
			// The boss is the assessor of the employee's assessed score on the child indicator.
			relation.INDICATORID = childid; relation.INDICATORPROPERTYID = propids[0]; relation.OBJECTID = empid; relation.ASSESSOR = bossid;
			Add(relation);
			EvaluationBI evaluation = f.GetEvaluationBI();
			evaluation.EVALUATIONACCOUNTID = accountid; evaluation.EVALUATIONNAME = "2026年12月考核"; evaluation.STARTDATE = "2026-12-01"; evaluation.STATUS = EvaluationStatus.ACTIVE;
			string evaluationid = Add(evaluation);
			EvaluationrecordBI record = f.GetEvaluationrecordBI();
			// The record starts closed so that the self-evaluation counts below can be taken
			// before and after it is activated.
			record.EVALUATIONID = evaluationid; record.OBJECTID = empid; record.STATUS = EvaluationStatus.CLOSED;
			string recordid = Add(record);
			RecordpropertyBI recordprop = f.GetRecordpropertyBI();
			recordprop.EVALUATIONACCOUNTID = accountid; recordprop.PROPERTYNAME = "评语";
			RecordpropertyvalueBI recordvalue = f.GetRecordpropertyvalueBI();
			// Add(recordprop) runs as the right side of the assignment, so the record property is
			// inserted and its id is stored in the value in one step.
			recordvalue.RECORDPROPERTYID = Add(recordprop); recordvalue.EVALUATIONRECORDID = recordid; recordvalue.TEXTVALUE = "表现良好";
			Add(recordvalue);
			for (int i = 0; i < 4; ++i)
			{
				IndicatorpropertyvalueBI value = f.GetIndicatorpropertyvalueBI();
				value.EVALUATIONID = evaluationid; value.OBJECTID = empid; value.INDICATORID = childid; value.INDICATORPROPERTYID = propids[i];
				// Values 80, 90, 0.6 and an empty total go to the four properties in propids
				// order; the self score (i == 1) is entered by the employee and the rest by the
				// boss.
				value.PROPERTYVALUE = new string[] { "80", "90", "0.6", "" }[i]; value.ASSESSOR = i == 1 ? empid : bossid;
				Add(value);
			}
			EvaluationdetailvalueBI detailvalue = f.GetEvaluationdetailvalueBI();
			detailvalue.EVALUATIONID = evaluationid; detailvalue.OBJECTID = empid; detailvalue.INDICATORID = childid; detailvalue.DETAILNAME = "差错率"; detailvalue.ETAILVALUE = "1";
			Add(detailvalue);

			Show("考核人的活动考核", f.GetEvaluationBI().QueryActiveAssessEvaluation(bossid));
			Show("自评考核（记录终止时）", f.GetEvaluationBI().QueryActiveSelfEvaluation(empid).Count);
			f.GetEvaluationrecordBI().ActivateRecordByCondition("evaluationid=" + evaluationid);
			Show("自评考核（记录激活后）", f.GetEvaluationBI().QueryActiveSelfEvaluation(empid).Count);
			Show("员工考核记录", f.GetEvaluationrecordBI().EmployeesQueryByCondition("evaluationid=" + evaluationid));
			Show("考核对象", f.GetEvaluationobjectBI().EmployeesQueryByCondition("evaluationaccountid=" + accountid));
			Show("考核关系", f.GetEvaluationrelationBI().QueryEvaluationRelation(empid, bossid, accountid));
			// Recalculates the total from the formula stored above; with 80 and 90 entered, that
			// formula's sum is 170.
			Show("重新计算总分", f.GetIndicatorpropertyvalueBI().RecalculateItem(evaluationid, empid, childid, propids[3]));
			Show("总分", f.GetIndicatorpropertyvalueBI().GetPropertyValue(evaluationid, empid, childid, propids[3]));
			Show("考核结果", f.GetEvaluationBI().QueryEvaluationResultBy(evaluationid, groupid, null));
			f.GetEvaluationrecordBI().CloseRecordByCondition("evaluationid=" + evaluationid);
			Show("关闭后的记录", f.GetEvaluationrecordBI().EmployeesQueryByCondition("evaluationid=" + evaluationid));

			// 删除录入的数据
			foreach (BusinessInterface bo in entered)
				bo.Delete();
			// Counts the evaluation after the deletes, to show whether its row is gone.
			Show("删除后的考核数", f.GetEvaluationBI().GetCountByCondition("evaluationid=" + evaluationid));
			Show("错误数", errors);
			// Exit code 0 only when no business error was reported.
			return errors == 0 ? 0 : 1;
		}
	}
}
