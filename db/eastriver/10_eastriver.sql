-- Stand-in for the outside programs' database that 013's bridges write when AttType selects one
-- (loaded into the database eastriver; the program reaches it as ABusinessParams.EastRiverDBAccess,
-- also named BeldeViaDBAccess):
--   依时利 attendance (E2*/EREmployeeBO, SyrarelEmployeeBO, DepartsBO): employee, departs
--   科密 attendance (C2*/HREmployeeBO, HRDeptBO): hremployee, hrdept, sysinfo
--   西可 attendance (I2*/J2*/EmplyBO, BuMenBO, EquCardBO): emply, bumen, equcard
--   金蝶 accounting (Jindie2EmployeeBO/ItemBO, EmpBO): t_item, t_emp
-- One table per name the code uses, with the columns its SQL reads and writes; plain varchar,
-- except the accounting item ids, which the code takes as max(fitemid)+1.
-- Re-runnable: each table is dropped and created anew.

drop table if exists bumen;
create table bumen (
	ID varchar(100),
	`上级` varchar(100),
	`部门编号` varchar(100),
	`部门名称` varchar(100),
	`部门级别` varchar(100),
	`序号` varchar(100),
	primary key (ID)
);

drop table if exists departs;
create table departs (
	depart_id varchar(100),
	inside_id varchar(100),
	group_id varchar(100),
	depart_name varchar(100),
	principal varchar(100),
	emp_prefix varchar(100),
	manager1 varchar(100),
	job_id1 varchar(100),
	manager2 varchar(100),
	job_id2 varchar(100),
	plan_num varchar(100),
	linktel varchar(100),
	remark varchar(100),
	primary key (depart_id)
);

drop table if exists employee;
create table employee (
	emp_id varchar(100),
	card_id varchar(100),
	emp_fname varchar(100),
	emp_lname varchar(100),
	id_card varchar(100),
	no_sign varchar(100),
	depart_id varchar(100),
	job_id varchar(100),
	rule_id varchar(100),
	edu_id varchar(100),
	native_id varchar(100),
	nation_id varchar(100),
	status_id varchar(100),
	put_up varchar(100),
	dorm_id varchar(100),
	bed_id varchar(100),
	group_id varchar(100),
	birth_date varchar(100),
	hire_date varchar(100),
	contract_date varchar(100),
	contract_over_date varchar(100),
	CardBegDate varchar(100),
	CardEndDate varchar(100),
	leave_date varchar(100),
	dimission_type_id varchar(100),
	sex varchar(100),
	marriage varchar(100),
	email varchar(100),
	phone_code varchar(100),
	address varchar(100),
	post_code varchar(100),
	link_man varchar(100),
	leave_cause varchar(100),
	shifts varchar(100),
	issued varchar(100),
	issue_date varchar(100),
	icid varchar(100),
	rest_kind varchar(100),
	rest_days varchar(100),
	worktime_kind varchar(100),
	shift_id varchar(100),
	work_hrs varchar(100),
	CardKind varchar(100),
	card_balance varchar(100),
	card_times varchar(100),
	charge_money varchar(100),
	charge_date varchar(100),
	last_date varchar(100),
	last_balance varchar(100),
	over_pwd varchar(100),
	access_level varchar(100),
	access_pwd varchar(100),
	card_sn varchar(100),
	card_sequ varchar(100),
	meal_order varchar(100),
	meal_money varchar(100),
	meal_times varchar(100),
	day_times varchar(100),
	day_money varchar(100),
	is_black varchar(100),
	is_white varchar(100),
	balance_time varchar(100),
	day_consume varchar(100),
	pre_balance varchar(100),
	pre_sequ varchar(100),
	photo varchar(100),
	remark varchar(100),
	DayMaxMoney varchar(100),
	DayTime varchar(100),
	TimeMaxMoney varchar(100),
	DayTotalMoney varchar(100),
	DayTotalTime varchar(100),
	isOver_time varchar(100),
	kind varchar(100),
	cardbeg_date varchar(100),
	cardend_date varchar(100),
	join_date varchar(100),
	temp_month varchar(100),
	iswait varchar(100),
	hander_code varchar(100),
	http_address varchar(100),
	force_pwd varchar(100),
	isPatrol varchar(100),
	door_card varchar(100),
	op_date varchar(100),
	op_user varchar(100),
	returncard_id varchar(100),
	returncard_date varchar(100),
	leave_text varchar(100),
	def0 varchar(100),
	def1 varchar(100),
	def2 varchar(100),
	def3 varchar(100),
	def4 varchar(100),
	def5 varchar(100),
	def6 varchar(100),
	def7 varchar(100),
	def8 varchar(100),
	def9 varchar(100),
	idencompany varchar(100),
	primary key (emp_id)
);

drop table if exists emply;
create table emply (
	`人员ID` varchar(100),
	`员工号` varchar(100),
	`姓名` varchar(100),
	`性别` varchar(100),
	`工号牌` varchar(100),
	`部门` varchar(100),
	`职务` varchar(100),
	`岗位` varchar(100),
	`人员状态` varchar(100),
	`卡ID` varchar(100),
	`卡印刷号` varchar(100),
	`卡序列号` varchar(100),
	`卡状态` varchar(100),
	`刷卡区域` varchar(100),
	`组编号` varchar(100),
	`出生日期` varchar(100),
	`身份证` varchar(100),
	`电话` varchar(100),
	`入职日期` varchar(100),
	`离职日期` varchar(100),
	primary key (`人员ID`)
);

drop table if exists equcard;
create table equcard (
	CardNO varchar(100),
	EmplID varchar(100),
	EmplName varchar(100),
	CardType varchar(100),
	CardStatus varchar(100),
	ChgTypeNo varchar(100),
	BalanceValidDate varchar(100),
	ValidDate varchar(100),
	Pws varchar(100),
	OperDate varchar(100),
	OperId varchar(100),
	DrCardType varchar(100),
	DrTeamId varchar(100),
	EndDate varchar(100),
	primary key (CardNO)
);

drop table if exists hrdept;
create table hrdept (
	deptid varchar(100),
	DeptNo varchar(100),
	DeptName varchar(100),
	ParentDeptID varchar(100),
	Remark varchar(100),
	primary key (deptid)
);

drop table if exists hremployee;
create table hremployee (
	EmplID varchar(100),
	WorkID varchar(100),
	CardID varchar(100),
	DeptID varchar(100),
	EmplName varchar(100),
	Sex varchar(100),
	Married varchar(100),
	IdentityID varchar(100),
	CanUseDoor varchar(100),
	OperateType varchar(100),
	PassWord varchar(100),
	TeamID varchar(100),
	ShiftID varchar(100),
	RuleID varchar(100),
	WeekendID varchar(100),
	HolidayEnable varchar(100),
	CanUseEqu varchar(100),
	EntryDate varchar(100),
	LeaveYN varchar(100),
	LeaveDate varchar(100),
	Remark varchar(100),
	LastOperId varchar(100),
	LastOperDate varchar(100),
	FormalDate varchar(100),
	Birthday varchar(100),
	TmpAddress varchar(100),
	TmpID varchar(100),
	HomeAddress varchar(100),
	Contact varchar(100),
	primary key (EmplID)
);

drop table if exists t_emp;
create table t_emp (
	FItemID int,
	FGender varchar(100),
	FBirthday varchar(100),
	FEmail varchar(100),
	FAddress varchar(100),
	FPhone varchar(100),
	FID varchar(100),
	FDuty varchar(100),
	FDegree varchar(100),
	FHireDate varchar(100),
	FLeaveDate varchar(100),
	FEmpGroupID varchar(100),
	FItemDepID varchar(100),
	FBankID varchar(100),
	FBankAccount varchar(100),
	FNote varchar(100),
	FBrNO varchar(100),
	FName varchar(100),
	FParentID varchar(100),
	FDeleted varchar(100),
	FDepartmentID varchar(100),
	FEmpGroup varchar(100),
	FNumber varchar(100),
	FShortNumber varchar(100),
	FIsCreditMgr varchar(100),
	FCreditPeriod varchar(100),
	FCreditLevel varchar(100),
	FProfessionalGroup varchar(100),
	FOperationGroup varchar(100),
	FModifyTime varchar(100),
	FJobTypeID varchar(100),
	FAllotPercent varchar(100),
	FCreditDays varchar(100),
	FCreditAmount varchar(100),
	FOtherARAcctID varchar(100),
	FOtherAPAcctID varchar(100),
	FPreARAcctID varchar(100),
	FPreAPAcctID varchar(100),
	FMobilePhone varchar(100),
	primary key (FItemID)
);

drop table if exists t_item;
create table t_item (
	fitemid int,
	FItemClassID varchar(100),
	FExternID varchar(100),
	FNumber varchar(100),
	FParentID varchar(100),
	FLevel varchar(100),
	FDetail varchar(100),
	FName varchar(100),
	FUnUsed varchar(100),
	FBrNo varchar(100),
	FFullNumber varchar(100),
	FDiff varchar(100),
	FDeleted varchar(100),
	FShortNumber varchar(100),
	FFullName varchar(100),
	UUID varchar(100),
	FGRCommonID varchar(100),
	FSystemType varchar(100),
	FUseSign varchar(100),
	FChkUserID varchar(100),
	FAccessory varchar(100),
	FGrControl varchar(100),
	FModifyTime varchar(100),
	primary key (fitemid)
);

-- The id counter the program's data access keeps in every database it takes new ids from
-- (IDBAccess.GetNewId, called on this connection for departs, employee, bumen, t_item, t_emp); the
-- same table as in db/10_framework.sql.
create table if not exists s_newid (
	tablename varchar(100) not null primary key,
	currentid bigint not null default 0
);
delete from s_newid;

-- The system table whose company name C2DeptBO renames with the root department.
drop table if exists sysinfo;
create table sysinfo (
	sysname varchar(100) not null,
	gb varchar(200),
	primary key (sysname)
);

-- Rows such a database always holds: the company name, and the accounting program's first item
-- (Jindie2EmployeeBO numbers new items from max(fitemid)).
insert into sysinfo (sysname, gb) values ('companyname', '');
insert into t_item (FItemID, FItemClassID, FNumber, FParentID, FLevel, FDetail, FName, FDeleted)
	values (1000, '0', '1001', '0', '1', '1', '现金', '0');
