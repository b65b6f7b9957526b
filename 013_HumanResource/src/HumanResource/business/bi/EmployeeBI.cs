using System;
using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// Employee 业务处理逻辑接口
	/// </summary>
	public interface EmployeeBI : DefaultEmployeeBI
	{
		bool IsDismiss {set;}
		string GetDeptPositionIDByEmployeeID(string employeeid);
		DataView QueryBYDept(string DeptId);
		DataView QueryBYState(bool IsIncumbency,string StrWhere);
		string GetTotalAppFactor(DateTime date);

		/// <summary>
		/// 返回当前部门下员工的最大排序号加1
		/// </summary>
		/// <param name="deptid">部门ID</param>
		/// <returns>员工的最大排序号加1</returns>
		int GetNewOID(string deptid);
		DataView QueryAllByCondition(string strWhere);
		DataView QueryAllColumnByCondition(string strWhere);
		DataView QueryWithMultiDept(string strWhere);
		DataView QuerySimpleByCondition(string strWhere);

		/// <summary>
		/// 检索前100位员工
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		DataView QueryTop100WithMultiDept(string strWhere);
		DataView QueryEmployeePosition(string strWhere);
		string GetPositionLevelByEmployeeID(string employeeid);

		/// <summary>
		/// 将员工离职
		/// </summary>
		/// <param name="isClearNo">是否清空员工工号，由于工号可能经常使用前面一部分保留，由员工控制规则，这里随机清空。</param>
		/// <param name="StrDate">日期</param>
		/// <param name="leavetype">离职类型</param>
		/// <param name="desc">离职描述</param>
		/// <returns>true表示成功，false表示失败</returns>
		bool Dismiss(bool isClearNo,string StrDate,string leavetype,string desc);

		/// <summary>
		/// 将离职员工复职
		/// </summary>
		/// <param name="deptid">复职后的部门编号</param>
		/// <param name="strDate">复职日期</param>
		/// <param name="desc">复职描述</param>
		/// <param name="bnewno">是否重新分配工号</param>
		/// <returns>true表示成功，false表示失败</returns>
		bool Recover(string deptid,string strDate,string desc,bool bnewno);

		/// <summary>
		/// 清空存储的照片
		/// </summary>
		void ClearPicture();

		/// <summary>
		/// 更新照片
		/// </summary>
		/// <param name="strFile">图片全路径</param>
		/// <returns></returns>
		bool UpdatePicture(string strFile);

		/// <summary>
		/// 设置员工生日提醒
		/// </summary>
		/// <param name="userid">用户编号</param>
		/// <param name="isLunarDate">是否阴历生日</param>
		/// <returns>true表示成功，false表示失败</returns>
		bool SetBirthdayAlert(string userid,bool isLunarDate);

		/// <summary>
		/// 取消员工生日提醒
		/// </summary>
		/// <param name="userid">用户编号</param>
		/// <returns>true表示成功，false表示失败</returns>
		bool CancelBirthdayAlert(string userid);

		/// <summary>
		/// 是否已设置生日提醒
		/// </summary>
		/// <param name="userid">用户编号</param>
		/// <returns>已设置返回true,否则返回false</returns>
		bool IsBirthdayAlert(string userid);
		bool IsLunarBirthday(string userid);
		bool ChcekWorkNoOnly(string WorkNO);

		/// <summary>
		/// 根据查询条件，查询月份没签订合同的员工
		/// </summary>
		/// <param name="strFromDate">入司日期</param>
		/// <param name="strWhere">查询条件</param>
		/// <returns>视图数据集</returns>
		DataView QueryWithoutContractFromMonthByCondition(string strFromDate,string strWhere);
		bool ServiceLengthAccount();
		bool ChcekIdentityCardOnly(string WorkNO);

		/// <summary>
		/// 设置暂住证到期提醒
		/// </summary>
		/// <param name="userid">用户编号</param>
		/// <returns>true表示成功，false表示失败</returns>
		bool SetCtayAlter(string userid);
		bool IsCtayAlter(string userid);
		bool SetMarryAlter(string Date,string userid);
		bool IsMarryAlter(string userid);
		bool CancelCtayAlter(string userid);
		bool CancelMarryAlter(string userid);

		/// <summary>
		/// 批量删除员工
		/// </summary>
		/// <param name="selectedids">员工编号集合</param>
		/// <returns>成功返回true，失败返回false</returns>
		bool DeleteByIDs(string[] selectedids);

		/// <summary>
		/// 为员工打印打包数据集
		/// </summary>
		/// <param name="strWhere">selectid in ("00fd8ed9-8015-47b4-aa79-852e16bd2adc","48de41a9-b6ae-1092-f281-1189b30b7c81") </param>
		/// <param name="bDeptPath">是否显示完整部门路径</param>
		/// <returns>数据集</returns>
		DataView GetSelectPrintEmployee(string strWhere,bool bDeptPath);

		/// <summary>
		/// 判断部门是否为空
		/// </summary>
		/// <param name="deptid">部门编号</param>
		/// <returns>true表示空部门</returns>
		bool IsEmptyDept(string deptid);

		/// <summary>
		/// 得到部门员工名录
		/// </summary>
		/// <param name="strWhere">查找条件</param>
		/// <returns>数据集</returns>
		DataView GetDeptEmployeeBeadroll(string strWhere);

		/// <summary>
		/// 统一设置工号
		/// </summary>
		/// <param name="deptcondition">查询条件</param>
		/// <param name="prefix">工号前缀</param>
		/// <param name="startno">起始工号数字</param>
		/// <param name="nolength">工号长度</param>
		/// <returns>true表示成功，false表示失败</returns>
		bool SetDeptWorkNo(string deptcondition,string prefix,int startno,int nolength);

		/// <summary>
		/// 取得离职员工视图
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		/// <returns>离职员工视图</returns>
		DataView GetDissEmployee(string strWhere);

		/// <summary>
		/// 返回部门的前缀字母和号码字符
		/// </summary>
		/// <param name="deptid">员工所属部门</param>
		/// <returns>返回前缀和后缀长度构成的视图</returns>
		DataView GetDeptPrefix(string deptid);

		/// <summary>
		/// 返回最新员工工号
		/// </summary>
		/// <param name="prefix">前缀</param>
		/// <returns>返回该前缀下的最新工号</returns>
		int GetNewEmployeeNo(string prefix);

		/// <summary>
		/// 保存员工排序
		/// </summary>
		/// <param name="dv">数据集</param>
		/// <returns>表示成功，失败返回false</returns>
		bool SaveOrderByDataView(DataView dv);

		/// <summary>
		/// 根据工号查询出员工信息
		/// </summary>
		/// <returns>true表示成功，false表示不成功</returns>
		bool RetrieveByEmployeeNo();

		/// <summary>
		/// 根据姓名检索员工信息
		/// </summary>
		/// <returns>true表示成功，false表示不成功</returns>
		bool RetrieveByEmployeeName();

		/// <summary>
		/// 批量更新员工部门编号
		/// </summary>
		/// <param name="condition">条件</param>
		/// <param name="newid">新部门编号</param>
		/// <returns>true表示成功，false表示失败</returns>
		bool UpdateDeptID(string condition,string newid);
		bool UpdateIDCopy(string employeeid,string employeename,string filename);
		string GetIDCopy(string employeeid);

		/// <summary>
		/// 查询离职率
		/// </summary>
		/// <param name="condition">条件</param>
		/// <param name="period">统计周期（月份或年份）</param>
		/// <param name="historydate">统计起始日期</param>
		/// <returns>视图</returns>
		DataView QueryHistoryReport(string condition,string period,string historydate);

		/// <summary>
		/// 查找某个阶段的在职员工
		/// </summary>
		/// <param name="startdate">开始日期</param>
		/// <param name="enddate">截至日期</param>
		/// <param name="strWhere">附加条件</param>
		/// <returns>视图数据集</returns>
		DataView QueryInPeriod(string startdate,string enddate,string strWhere);

		/// <summary>
		/// 更新岗位工资
		/// </summary>
		/// <param name="Oldsalary">原岗位工资</param>
		/// <param name="newsalary">新岗位工资</param>
		/// <returns></returns>
		bool UpdatePositionSalary(Decimal Oldsalary,Decimal newsalary);

		/// <summary>
		/// 通讯录
		/// </summary>
		/// <param name="strWhere">条件</param>
		/// <returns>视图数据集</returns>
		DataView QueryAddressBook(string strWhere);

		/// <summary>
		/// 返回未使用的工号
		/// </summary>
		/// <param name="profix">工号前缀</param>
		/// <param name="length">工号数字部分长度</param>
		/// <returns>从0开始到已使用工号最大的工号序列</returns>
		DataView GetUnusedWorkNo(string profix,int length);
	}
}
