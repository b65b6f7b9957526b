/*
 * Builds one complete employee appraisal in the database once per test class, then checks the
 * appraisal queries against it. The Appraisal fixture inserts each row through the factory,
 * parents before the rows that point at them, and keeps a list of what it entered so Dispose can
 * remove it after the class's tests. The tests build their query conditions from the IDs the
 * fixture keeps in its public fields. Some tests change the shared rows, and several of them set
 * the rows back before they finish.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using rennenex.business;
using eval.business;
using eval.business.bi;
using eval.business.bo;
using eval.business.util;
using Xunit;

namespace Eval.Tests
{
	/// <summary>
	/// One employee appraisal entered through the factory: a department with two employees, a scheme,
	/// a property group of four properties (assessed, self, constant, calculated), an indicator tree,
	/// a level group, default values with a formula, a run with a record, object, relation and values.
	/// </summary>
	public class Appraisal : IDisposable
	{
		/// <summary>
		/// The tests reach the same factory through this field, so fixture and tests use one
		/// connection.
		/// </summary>
		public ABOFactory F = ABOFactory.BOFactory;
		/// <summary>
		/// New rows go to the front of the list, so Dispose deletes them newest first, removing
		/// dependent rows before the rows they reference.
		/// </summary>
		List<BusinessInterface> entered = new List<BusinessInterface>();
		public string Dept, Emp, Boss, Account, Group, Root, Child, Levels, Evaluation, Record;
		public string[] Props = new string[4];
		public string RootPath;

		/// <summary>
		/// Asserting the insert makes a failed setup step stop construction, so later rows are
		/// never built on an ID that was not created.
		/// </summary>
		public string Add(BusinessInterface bo)
		{
			Assert.True(bo.Insert());
			entered.Insert(0, bo);
			return bo.IDValue;
		}

		public Appraisal()
		{
			DepartmentBI dept = F.GetDepartmentBI(); dept.DEPTNAME = "测试部";
			Dept = Add(dept);
			EmployeeBI emp = F.GetEmployeeBI(); emp.EMPLOYEENAME = "张三"; emp.DEPTID = Dept;
			Emp = Add(emp);
			EmployeeBI boss = F.GetEmployeeBI(); boss.EMPLOYEENAME = "李四"; boss.DEPTID = Dept;
			Boss = Add(boss);
			EvaluationaccountBI account = F.GetEvaluationaccountBI(); account.ACCOUNTNAME = "月度考核"; account.OBJECTTYPE = EvalObjectType.EMPLOYEE;
			Account = Add(account);
			Evaluationaccount_deptBI link = F.GetEvaluationaccount_dept(); link.EVALUATIONACCOUNTID = Account; link.DEPTID = Dept;
			Add(link);
			PropertygroupBI group = F.GetPropertygroupBI(); group.GROUPNAME = "评分属性";
			Group = Add(group);
			// The order fixes the meaning of each Props index that the tests rely on: 0 assessed,
			// 1 self, 2 constant, 3 calculated.
			string[] types = { "考评", IndicatorpropertyBO.SELFEVAL, IndicatorpropertyBO.CONSTANT, IndicatorpropertyBO.CALCULATE };
			for (int i = 0; i < 4; ++i)
			{
				IndicatorpropertyBI prop = F.GetIndicatorpropertyBI(); prop.PROPERTYGROUPID = Group; prop.PROPERTYNAME = types[i] + "分"; prop.PROPERTYTYPE = types[i]; prop.VALUETYPE = "数值"; prop.ORDERED = i.ToString();
				Props[i] = Add(prop);
			}
			IndicatorBI root = F.GetIndicatorBI(); root.EVALUATIONACCOUNTID = Account; root.INDICATORNAME = "工作业绩"; root.PROPERTYGROUPID = Group;
			Root = Add(root);
			// The path contains the root's own ID, which exists only after the insert, so the row
			// is inserted first and then updated. If the root's ID were 5, its path would be
			// "/t5/".
			RootPath = "/t" + Root + "/";
			root.INDICATORPATH = RootPath; root.Update();
			IndicatorBI child = F.GetIndicatorBI(); child.EVALUATIONACCOUNTID = Account; child.INDICATORNAME = "工作质量"; child.PROPERTYGROUPID = Group; child.PARENTINDICATORID = Root;
			Child = Add(child);
			// The child's path extends the root's path; with a root of 5 and a child of 8 it
			// becomes "/t5/8/".
			child.INDICATORPATH = RootPath + Child + "/"; child.Update();
			LevelgroupBI levels = F.GetLevelgroupBI(); levels.LEVELGROUPNAME = "五级评分";
			Levels = Add(levels);
			// Levels are entered from highest to lowest: names "5级" down to "1级" with values i*20,
			// that is 100, 80, 60, 40 and 20.
			for (int i = 5; i >= 1; --i)
			{
				LeveldetailBI level = F.GetLeveldetailBI(); level.LEVELGROUPID = Levels; level.LEVELDETAILNAME = i + "级"; level.LEVEVALUE = (i * 20).ToString();
				Add(level);
			}
			// The child indicator gets three defaults: a level group for the assessed property,
			// the weight 0.6 for the constant property, and the SQL formula for the calculated
			// property.
			DefaultvalueBI score = F.GetDefaultvalueBI(); score.INDICATORID = Child; score.INDICATORPROPERTYID = Props[0]; score.LEVELGROUPID = Levels;
			Add(score);
			DefaultvalueBI weight = F.GetDefaultvalueBI(); weight.INDICATORID = Child; weight.INDICATORPROPERTYID = Props[2]; weight.DEFAULTVALUE = "0.6";
			Add(weight);
			DefaultvalueBI total = F.GetDefaultvalueBI(); total.INDICATORID = Child; total.INDICATORPROPERTYID = Props[3]; total.DBFORMULAR = Formula;
			Add(total);
			EvaluationobjectBI obj = F.GetEvaluationobjectBI(); obj.EVALUATIONACCOUNTID = Account; obj.OBJECTID = Emp;
			Add(obj);
			EvaluationrelationBI relation = F.GetEvaluationrelationBI(); relation.INDICATORID = Child; relation.INDICATORPROPERTYID = Props[0]; relation.OBJECTID = Emp; relation.ASSESSOR = Boss;
			Add(relation);
			EvaluationBI evaluation = F.GetEvaluationBI(); evaluation.EVALUATIONACCOUNTID = Account; evaluation.EVALUATIONNAME = "十二月"; evaluation.STATUS = EvaluationStatus.ACTIVE;
			Evaluation = Add(evaluation);
			EvaluationrecordBI record = F.GetEvaluationrecordBI(); record.EVALUATIONID = Evaluation; record.OBJECTID = Emp; record.STATUS = EvaluationStatus.ACTIVE;
			Record = Add(record);
			// Values by property: 80 assessed, 90 self, 0.6 constant, and an empty calculated
			// value that RecalculateItem fills. The text values are "良0" to "良3", all entered by
			// the boss as assessor.
			string[] values = { "80", "90", "0.6", "" };
			for (int i = 0; i < 4; ++i)
			{
				IndicatorpropertyvalueBI value = F.GetIndicatorpropertyvalueBI(); value.EVALUATIONID = Evaluation; value.OBJECTID = Emp; value.INDICATORID = Child;
				value.INDICATORPROPERTYID = Props[i]; value.PROPERTYVALUE = values[i]; value.TEXTVALUE = "良" + i; value.ASSESSOR = Boss;
				Add(value);
			}
		}

		public string Formula
		{
			// The @evaluationid, @objectid and @indicatorid placeholders select one item, and the
			// sum covers the assessed and self values only, so the fixture's data gives 80+90=170.
			// The string embeds Props, so it is valid only after the properties have been
			// inserted.
			get { return "SELECT SUM(propertyvalue) FROM t_indicatorpropertyvalue WHERE evaluationid=@evaluationid AND objectid=@objectid AND indicatorid=@indicatorid AND indicatorpropertyid IN (" + Props[0] + "," + Props[1] + ")"; }
		}

		public void Dispose()
		{
			foreach (BusinessInterface bo in entered)
				bo.Delete();
		}
	}

	/// <summary>
	/// The appraisal queries on the data the fixture enters.
	/// </summary>
	public class AppraisalTests : IClassFixture<Appraisal>
	{
		Appraisal a;
		ABOFactory f;

		/// <summary>
		/// xUnit passes in the single fixture instance it created for this class.
		/// </summary>
		public AppraisalTests(Appraisal appraisal)
		{
			a = appraisal;
			f = appraisal.F;
		}

		static decimal Number(string s)
		{
			// The invariant culture makes "0.6" parse the same way whatever the machine's locale
			// is.
			return decimal.Parse(s, CultureInfo.InvariantCulture);
		}

		[Fact]
		public void SchemesAndTheirDepartments()
		{
			Assert.Equal(EvalObjectType.EMPLOYEE, f.GetEvaluationaccountBI().GetObjectType(a.Account));
			Assert.Equal(EvalObjectType.EMPLOYEE, f.GetEvaluationaccountBI().QueryAccountobjecttype("evaluationaccountid=" + a.Account));
			// The check holds only while the fixture's scheme has the highest scheme ID in the
			// database.
			Assert.Equal(a.Account, f.GetEvaluationaccountBI().QueryAccountMax());
			DataView depts = f.GetEvaluationaccount_dept().ShortQueryByCondition("evaluationaccountid=" + a.Account);
			Assert.Equal("测试部", depts[0]["deptname"]);
		}

		[Fact]
		public void IndicatorTree()
		{
			IndicatorBI bi = f.GetIndicatorBI();
			Assert.Equal("工作质量", bi.GetNameByID(a.Child));
			Assert.Equal("工作业绩", bi.QueryIndicatorname("indicatorid=" + a.Root));
			// The call rewrites the path prefix on every indicator under the old path, so the
			// child's path follows its parent's. The next call moves it back.
			Assert.True(bi.UpdateIndicatorPath(a.RootPath, "/moved/"));
			bi.IDValue = a.Child;
			bi.Retrieve();
			Assert.Equal("/moved/" + a.Child + "/", bi.INDICATORPATH);
			Assert.True(bi.UpdateIndicatorPath("/moved/", a.RootPath));
			// This clears the root's group in the shared data, and the cleared group reads back as
			// an empty string, not null.
			Assert.True(bi.ClearPropertyGroup(a.Root));
			bi.IDValue = a.Root;
			bi.Retrieve();
			Assert.Equal("", bi.PROPERTYGROUPID);
		}

		[Fact]
		public void PropertiesAndGroups()
		{
			IndicatorpropertyBI bi = f.GetIndicatorpropertyBI();
			Assert.Equal("评分属性", f.GetPropertygroupBI().GetNameByID(a.Group));
			Assert.Equal("评分属性", f.GetPropertygroupBI().QueryGroupname("propertygroupid=" + a.Group));
			// All four queries reach the same four properties of the group: by indicator, by
			// group, by scheme and by condition.
			Assert.Equal(4, bi.QueryByIndicatorID(a.Child).Count);
			Assert.Equal(4, bi.QueryByGroupID(a.Group).Count);
			Assert.Equal(4, bi.QueryAllProperty(a.Account).Count);
			Assert.Equal(4, bi.ShortQueryByConditionindicatorid("indicatorid=" + a.Child).Count);
			// Each property type occurs exactly once, so row 0 of each typed query is the matching
			// fixture property.
			Assert.Equal(a.Props[3], bi.QueryCalculateProperty(a.Account)[0]["indicatorpropertyid"].ToString());
			Assert.Equal(a.Props[2], bi.QueryConstProperty(a.Account)[0]["indicatorpropertyid"].ToString());
			Assert.Equal(a.Props[1], bi.QuerySelfEvalProperty(a.Account)[0]["indicatorpropertyid"].ToString());
			Assert.Equal(IndicatorpropertyBO.CALCULATE, bi.GetPropertyType(a.Props[3]));
			Assert.Equal("数值", bi.GetValueType(a.Props[3]));
		}

		[Fact]
		public void Levels()
		{
			Assert.Equal("五级评分", f.GetLevelgroupBI().QueryGroupname("levelgroupid=" + a.Levels));
			Assert.Equal(5, f.GetLeveldetailBI().ShortQueryByCondition("levelgroupid=" + a.Levels).Count);
			DataView dv = f.GetDefaultvalueBI().QueryLevels(a.Child, a.Props[0]);
			Assert.Equal(5, dv.Count);
			// The levels were entered from 5 down to 1, yet the query lists "1级" first, so it
			// sorts the levels instead of returning them in entry order.
			Assert.Equal("1级", dv[0]["leveldetailname"]);
		}

		[Fact]
		public void DefaultValuesAndFormulas()
		{
			DefaultvalueBI bi = f.GetDefaultvalueBI();
			// The default value comes back as a string, so it is parsed before it is compared with
			// 0.6.
			Assert.Equal(0.6m, Number(bi.GetDefaultValue(a.Child, a.Props[2])));
			Assert.Equal(a.Formula, bi.GetDBFormular(a.Child, a.Props[3]));
			Assert.Equal(a.Levels, bi.Querylevelgroupid("indicatorpropertyid=" + a.Props[0]));
			// The count of 3 matches the three defaults entered for the child: level group, weight
			// and formula.
			Assert.Equal(3, bi.ShortQueryByCondition("indicatorid=" + a.Child).Count);
			Assert.Equal("五级评分", bi.GetDefaultValueByCondition("indicatorid=" + a.Child)[0]["levelgroupname"]);
		}

		[Fact]
		public void ExecuteAndTestSQLFormular()
		{
			IndicatorpropertyvalueBI bi = f.GetIndicatorpropertyvalueBI();
			// The expression is evaluated through the database and the result comes back as text.
			Assert.Equal("7", bi.ExecuteSQLFormular("1+2*3"));
			bi.TestSQLFormular("SELECT COUNT(*) FROM t_indicator");
			// TestSQLFormular lets the failure escape as an exception. ExecuteSQLFormular below
			// catches it, returns an empty string and raises FireBusinessError instead.
			Assert.ThrowsAny<Exception>(() => bi.TestSQLFormular("1+"));
			string error = null;
			bi.FireBusinessError += (s, e) => error = e.ErrMsg;
			Assert.Equal("", bi.ExecuteSQLFormular("1+"));
			Assert.NotNull(error);
		}

		[Fact]
		public void RecalculateItem()
		{
			IndicatorpropertyvalueBI bi = f.GetIndicatorpropertyvalueBI();
			// Recalculating runs the stored formula for the item and writes 80+90=170 into the
			// calculated value. A self-evaluation property has no formula, so the second call
			// reports false.
			Assert.True(bi.RecalculateItem(a.Evaluation, a.Emp, a.Child, a.Props[3]));
			Assert.Equal(170m, Number(bi.GetPropertyValue(a.Evaluation, a.Emp, a.Child, a.Props[3])));
			Assert.False(bi.RecalculateItem(a.Evaluation, a.Emp, a.Child, a.Props[1]));
		}

		[Fact]
		public void EvaluationsAndResults()
		{
			EvaluationBI bi = f.GetEvaluationBI();
			Assert.Equal(a.Account, bi.GetAccountID(a.Evaluation));
			Assert.Equal(a.Account, bi.QueryAccountid("evaluationid=" + a.Evaluation));
			// The boss is the assessor on the fixture's values, so only the boss has an active
			// evaluation to assess, and the employee has none.
			Assert.Equal(a.Evaluation, bi.QueryActiveAssessEvaluation(a.Boss)[0]["evaluationid"].ToString());
			Assert.Empty(bi.QueryActiveAssessEvaluation(a.Emp).Cast<DataRowView>());
			DataView result = bi.QueryEvaluationResultBy(a.Evaluation, a.Group, "indicatorpropertyid=" + a.Props[0]);
			// Here the value comes back as a decimal, not a string, so no parsing is needed.
			Assert.Equal(80m, result[0]["propertyvalue"]);
			// One detail row per entered value, four in all.
			Assert.Equal(4, f.GetIndicatorpropertyvalueBI().QueryIndicatorPropertyDetail(a.Emp, a.Evaluation).Count);
			Assert.Equal(90m, Number(f.GetIndicatorpropertyvalueBI().GetPropertyValue(a.Evaluation, a.Emp, a.Child, a.Props[1])));
			string item = "evaluationid=" + a.Evaluation + " AND indicatorpropertyid=" + a.Props[1];
			Assert.Equal(90m, Number(f.GetEvaluationdetailvalueBI().QueryvalueIndicatorpropertyvalue(item)));
			// Property 1 was entered with text "良" plus its index.
			Assert.Equal("良1", f.GetEvaluationdetailvalueBI().QueryTextIndicatorpropertyvalue(item));
		}

		[Fact]
		public void ActivatingAndClosingRecords()
		{
			EvaluationrecordBI bi = f.GetEvaluationrecordBI();
			string condition = "evaluationrecordid=" + a.Record;
			// Closing the record also removes the employee's active self-evaluation. Reactivating
			// it puts the record back in the state the other tests expect.
			Assert.True(bi.CloseRecordByCondition(condition));
			Assert.Equal(EvaluationStatus.CLOSED, bi.EmployeesQueryByCondition(condition)[0]["status"]);
			Assert.Empty(f.GetEvaluationBI().QueryActiveSelfEvaluation(a.Emp).Cast<DataRowView>());
			Assert.True(bi.ActivateRecordByCondition(condition));
			DataView dv = bi.EmployeesQueryByCondition(condition);
			Assert.Equal(EvaluationStatus.ACTIVE, dv[0]["status"]);
			Assert.Equal("张三", dv[0]["employeename"]);
			Assert.Equal(a.Evaluation, f.GetEvaluationBI().QueryActiveSelfEvaluation(a.Emp)[0]["evaluationid"].ToString());
			// The scheme's objects are employees, so the department query finds nothing.
			Assert.Empty(bi.DeptQueryByCondition(condition).Cast<DataRowView>());
		}

		[Fact]
		public void ObjectsAndRelations()
		{
			string scheme = "evaluationaccountid=" + a.Account;
			Assert.Equal("张三", f.GetEvaluationobjectBI().EmployeesQueryByCondition(scheme)[0]["employeename"]);
			Assert.Empty(f.GetEvaluationobjectBI().DeptQueryByCondition(scheme).Cast<DataRowView>());
			EvaluationrelationBI bi = f.GetEvaluationrelationBI();
			// The relation runs from object to assessor, so swapping the employee and the boss
			// below returns no rows.
			DataView dv = bi.QueryEvaluationRelation(a.Emp, a.Boss, a.Account);
			Assert.Equal("李四", dv[0]["assessorname"]);
			Assert.Equal("工作质量", dv[0]["indicatorname"]);
			Assert.Empty(bi.QueryEvaluationRelation(a.Boss, a.Emp, a.Account).Cast<DataRowView>());
			Assert.Equal("张三", bi.EmployeesQueryByCondition(scheme)[0]["employeename"]);
			Assert.Empty(bi.DeptQueryByCondition(scheme).Cast<DataRowView>());
			// The fixture entered exactly one relation for the employee.
			Assert.Single(bi.ShortQueryByCondition("objectid=" + a.Emp).Cast<DataRowView>());
		}
	}
}
