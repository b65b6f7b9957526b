-- Attendance and card-consumption tables of 001 (att) and the views its business objects and 002 (report) read.
-- Plain MariaDB, idempotent. The views join t_employee (db/20_hr.sql) and u_department (db/10_framework.sql).

-- 多月循环设置
CREATE TABLE IF NOT EXISTS t_monthconfig (
	monthconfigid int NOT NULL PRIMARY KEY,
	workmonth varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 考勤机
CREATE TABLE IF NOT EXISTS t_attmachine (
	attmachineid int NOT NULL PRIMARY KEY,
	attmachineno varchar(100),
	machinename varchar(100),
	spec varchar(100),
	connecttype varchar(100),
	ipaddress varchar(100),
	serialport varchar(100),
	description text,
	sdktype varchar(100),
	commpwd varchar(100),
	adscription varchar(100)
) DEFAULT CHARSET=utf8mb4;

-- 考勤时段
CREATE TABLE IF NOT EXISTS t_attclass (
	attclassid int NOT NULL PRIMARY KEY,
	attclassname varchar(100),
	checkintime varchar(100),
	checkouttime varchar(100),
	startcheckin varchar(100),
	endcheckin varchar(100),
	startcheckout varchar(100),
	endcheckout varchar(100),
	displaycolor varchar(100),
	lateignore decimal(18,2),
	leaveignore decimal(18,2),
	needcheckin varchar(100),
	needcheckout varchar(100),
	countday decimal(18,2),
	countminute decimal(18,2),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 考勤参数
CREATE TABLE IF NOT EXISTS t_attparam (
	attparamid int NOT NULL PRIMARY KEY,
	paramtype varchar(100),
	paramname varchar(100),
	paramvalue varchar(100),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 班次
CREATE TABLE IF NOT EXISTS t_shift (
	shiftid int NOT NULL PRIMARY KEY,
	shiftname varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	cycleunit varchar(100),
	cycle int,
	description text,
	shifttype varchar(100)
) DEFAULT CHARSET=utf8mb4;

-- 班次明细
CREATE TABLE IF NOT EXISTS t_shiftdetail (
	shiftdetailid int NOT NULL PRIMARY KEY,
	shiftid int,
	startday int,
	endday int,
	attclassid int,
	countovertime varchar(100)
) DEFAULT CHARSET=utf8mb4;

-- 排班
CREATE TABLE IF NOT EXISTS t_employeeshift (
	employeeshiftid int NOT NULL PRIMARY KEY,
	employeeid varchar(50),
	shiftid int,
	startdate varchar(100),
	enddate varchar(100),
	shifttype varchar(100)
) DEFAULT CHARSET=utf8mb4;

-- 临时排班
CREATE TABLE IF NOT EXISTS t_tempshift (
	tempshiftid int NOT NULL PRIMARY KEY,
	employeeid varchar(50),
	startdate varchar(100),
	enddate varchar(100),
	attclassid int,
	countovertime varchar(100),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 考勤流水记录
CREATE TABLE IF NOT EXISTS t_attrecord (
	attrecordid int NOT NULL PRIMARY KEY,
	attmachineid int,
	employeeid varchar(50),
	cardno varchar(100),
	checkdate varchar(100),
	checktime varchar(100),
	checktype varchar(100),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 原始考勤记录
CREATE TABLE IF NOT EXISTS t_attrawrecord (
	attrawrecordid int NOT NULL PRIMARY KEY,
	attmachineid int,
	cardno varchar(100),
	checkdate varchar(100),
	checktime varchar(100),
	checktype varchar(100),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 考勤日报
CREATE TABLE IF NOT EXISTS t_attdailyreport (
	attdailyreportid int NOT NULL PRIMARY KEY,
	employeeid varchar(50),
	reportdate varchar(100),
	shiftname varchar(100),
	in1 varchar(100),
	out1 varchar(100),
	in2 varchar(100),
	out2 varchar(100),
	in3 varchar(100),
	out3 varchar(100),
	in4 varchar(100),
	out4 varchar(100),
	in5 varchar(100),
	out5 varchar(100),
	att00 decimal(18,2),
	att01 decimal(18,2),
	att02 decimal(18,2),
	att03 decimal(18,2),
	att04 decimal(18,2),
	att05 decimal(18,2),
	att06 decimal(18,2),
	att07 decimal(18,2),
	att08 decimal(18,2),
	att09 decimal(18,2),
	att10 decimal(18,2),
	att11 decimal(18,2),
	att12 decimal(18,2),
	att13 decimal(18,2),
	att14 decimal(18,2),
	att15 decimal(18,2),
	att16 decimal(18,2),
	att17 decimal(18,2),
	att18 decimal(18,2),
	att19 decimal(18,2),
	att20 decimal(18,2),
	att21 decimal(18,2),
	att22 decimal(18,2),
	att23 decimal(18,2),
	att24 decimal(18,2),
	att25 decimal(18,2),
	att26 decimal(18,2),
	att27 decimal(18,2),
	att28 decimal(18,2),
	att29 decimal(18,2),
	att30 decimal(18,2),
	att31 decimal(18,2),
	att32 decimal(18,2),
	att33 decimal(18,2),
	att34 decimal(18,2),
	att35 decimal(18,2),
	att36 decimal(18,2),
	att37 decimal(18,2),
	att38 decimal(18,2),
	att39 decimal(18,2),
	att40 decimal(18,2),
	att41 decimal(18,2),
	att42 decimal(18,2),
	att43 decimal(18,2),
	att44 decimal(18,2),
	att45 decimal(18,2),
	att46 decimal(18,2),
	att47 decimal(18,2),
	att48 decimal(18,2),
	att49 decimal(18,2),
	attstring00 varchar(200),
	attstring01 varchar(200),
	attstring02 varchar(200),
	attstring03 varchar(200),
	attstring04 varchar(200),
	attstring05 varchar(200),
	attstring06 varchar(200),
	attstring07 varchar(200),
	attstring08 varchar(200),
	attstring09 varchar(200),
	status varchar(100),
	description text,
	attclass1 varchar(100),
	attclass2 varchar(100),
	attclass3 varchar(100),
	attclass4 varchar(100),
	attclass5 varchar(100),
	countovertime1 varchar(100),
	countovertime2 varchar(100),
	countovertime3 varchar(100),
	countovertime4 varchar(100),
	countovertime5 varchar(100),
	dayofweek varchar(100)
) DEFAULT CHARSET=utf8mb4;

-- 日报项目
CREATE TABLE IF NOT EXISTS t_dailyreportitem (
	dayreportitemid int NOT NULL PRIMARY KEY,
	itemname varchar(100),
	displayformular text,
	dbformular text,
	description text,
	orderid int,
	digit int,
	itemtype varchar(100),
	hascolor varchar(100),
	comparation varchar(100),
	comparevalue decimal(18,2)
) DEFAULT CHARSET=utf8mb4;

-- 考勤月报
CREATE TABLE IF NOT EXISTS t_attmonthreport (
	attmonthreportid int NOT NULL PRIMARY KEY,
	employeeid varchar(50),
	workmonth varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	att00 decimal(18,2),
	att01 decimal(18,2),
	att02 decimal(18,2),
	att03 decimal(18,2),
	att04 decimal(18,2),
	att05 decimal(18,2),
	att06 decimal(18,2),
	att07 decimal(18,2),
	att08 decimal(18,2),
	att09 decimal(18,2),
	att10 decimal(18,2),
	att11 decimal(18,2),
	att12 decimal(18,2),
	att13 decimal(18,2),
	att14 decimal(18,2),
	att15 decimal(18,2),
	att16 decimal(18,2),
	att17 decimal(18,2),
	att18 decimal(18,2),
	att19 decimal(18,2),
	att20 decimal(18,2),
	att21 decimal(18,2),
	att22 decimal(18,2),
	att23 decimal(18,2),
	att24 decimal(18,2),
	att25 decimal(18,2),
	att26 decimal(18,2),
	att27 decimal(18,2),
	att28 decimal(18,2),
	att29 decimal(18,2),
	att30 decimal(18,2),
	att31 decimal(18,2),
	att32 decimal(18,2),
	att33 decimal(18,2),
	att34 decimal(18,2),
	att35 decimal(18,2),
	att36 decimal(18,2),
	att37 decimal(18,2),
	att38 decimal(18,2),
	att39 decimal(18,2),
	att40 decimal(18,2),
	att41 decimal(18,2),
	att42 decimal(18,2),
	att43 decimal(18,2),
	att44 decimal(18,2),
	att45 decimal(18,2),
	att46 decimal(18,2),
	att47 decimal(18,2),
	att48 decimal(18,2),
	att49 decimal(18,2),
	attstring00 varchar(200),
	attstring01 varchar(200),
	attstring02 varchar(200),
	attstring03 varchar(200),
	attstring04 varchar(200),
	attstring05 varchar(200),
	attstring06 varchar(200),
	attstring07 varchar(200),
	attstring08 varchar(200),
	attstring09 varchar(200),
	status varchar(100),
	description text,
	att50 decimal(18,2),
	att51 decimal(18,2),
	att52 decimal(18,2),
	att53 decimal(18,2),
	att54 decimal(18,2),
	att55 decimal(18,2),
	att56 decimal(18,2),
	att57 decimal(18,2),
	att58 decimal(18,2),
	att59 decimal(18,2),
	attstring10 varchar(200),
	attstring11 varchar(200),
	attstring12 varchar(200),
	attstring13 varchar(200),
	attstring14 varchar(200),
	attstring15 varchar(200),
	attstring16 varchar(200),
	attstring17 varchar(200),
	attstring18 varchar(200),
	attstring19 varchar(200),
	attstring20 varchar(200),
	attstring21 varchar(200),
	attstring22 varchar(200),
	attstring23 varchar(200),
	attstring24 varchar(200),
	attstring25 varchar(200),
	attstring26 varchar(200),
	attstring27 varchar(200),
	attstring28 varchar(200),
	attstring29 varchar(200),
	attstring30 varchar(200),
	attstring31 varchar(200),
	attstring32 varchar(200),
	attstring33 varchar(200),
	attstring34 varchar(200),
	attstring35 varchar(200),
	attstring36 varchar(200),
	attstring37 varchar(200),
	attstring38 varchar(200),
	attstring39 varchar(200)
) DEFAULT CHARSET=utf8mb4;

-- 月报项目
CREATE TABLE IF NOT EXISTS t_monthreportitem (
	monthreportitemid int NOT NULL PRIMARY KEY,
	itemname varchar(100),
	displayformular text,
	dbformular text,
	description text,
	orderid int,
	digit int,
	itemtype varchar(100),
	hascolor varchar(100),
	comparation varchar(100),
	comparevalue decimal(18,2)
) DEFAULT CHARSET=utf8mb4;

-- 补签卡单
CREATE TABLE IF NOT EXISTS t_addcheckbill (
	addcheckbillid int NOT NULL PRIMARY KEY,
	employeeid varchar(50),
	checkdate varchar(100),
	checktime1 varchar(100),
	checktime2 varchar(100),
	checktime3 varchar(100),
	checktime4 varchar(100),
	checktime5 varchar(100),
	checktime6 varchar(100),
	checktime7 varchar(100),
	checktime8 varchar(100),
	checktime9 varchar(100),
	checktime10 varchar(100),
	description text,
	status varchar(100),
	auditor varchar(100),
	addchecktype varchar(100)
) DEFAULT CHARSET=utf8mb4;

-- 请假单
CREATE TABLE IF NOT EXISTS t_attleavebill (
	attleavebillid int NOT NULL PRIMARY KEY,
	employeeid varchar(50),
	leavetype varchar(100),
	starttime varchar(100),
	endtime varchar(100),
	countdays varchar(100),
	reason varchar(100),
	status varchar(100),
	auditor varchar(100),
	description text,
	leavebillno varchar(100),
	timeradio varchar(100),
	countminutes varchar(100)
) DEFAULT CHARSET=utf8mb4;

-- 请假类型
CREATE TABLE IF NOT EXISTS t_attleavetype (
	attleavetypeid int NOT NULL PRIMARY KEY,
	attleavetype varchar(100),
	timeratio decimal(18,2),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 调班单
CREATE TABLE IF NOT EXISTS t_attchangebill (
	attchangebillid int NOT NULL PRIMARY KEY,
	changebillno varchar(100),
	changetype varchar(100),
	reason varchar(100),
	status varchar(100),
	auditor varchar(100)
) DEFAULT CHARSET=utf8mb4;

-- 调班后排班
CREATE TABLE IF NOT EXISTS t_changeafterdetail (
	changeafterdetailid int NOT NULL PRIMARY KEY,
	attchangebillid int,
	startdate varchar(100),
	enddate varchar(100),
	attclassid int,
	countovertime varchar(100),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 调班前排班
CREATE TABLE IF NOT EXISTS t_changebeforedetail (
	changebeforedetailid int NOT NULL PRIMARY KEY,
	attchangebillid int,
	startdate varchar(100),
	enddate varchar(100),
	attclassid int,
	countovertime varchar(100),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 调班人员
CREATE TABLE IF NOT EXISTS t_attchangeemployee (
	attchangeemployeeid int NOT NULL PRIMARY KEY,
	attchangebillid int,
	employeeid varchar(50)
) DEFAULT CHARSET=utf8mb4;

-- 加班单
CREATE TABLE IF NOT EXISTS t_attovertimebill (
	attovertimebillid int NOT NULL PRIMARY KEY,
	employeeid varchar(50),
	overtimetype varchar(100),
	starttime varchar(100),
	endtime varchar(100),
	countminute decimal(18,2),
	status varchar(100),
	auditor varchar(100),
	description text,
	overtimebillno varchar(100),
	timeratio decimal(18,2)
) DEFAULT CHARSET=utf8mb4;

-- 加班类型
CREATE TABLE IF NOT EXISTS t_overtimetype (
	overtimetypeid int NOT NULL PRIMARY KEY,
	overtimetype varchar(100),
	timeratio decimal(18,2),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 法定假日
CREATE TABLE IF NOT EXISTS t_holiday (
	holidayid int NOT NULL PRIMARY KEY,
	holidayname varchar(100),
	starttime varchar(100),
	endtime varchar(100),
	holidaytype varchar(100),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 考勤人员
CREATE TABLE IF NOT EXISTS t_attuserinfo (
	attuserinfoid int NOT NULL PRIMARY KEY,
	employeeid varchar(50),
	enrollno varchar(100),
	cardno varchar(100),
	amount decimal(18,2),
	password varchar(100),
	privilege int,
	description text,
	cardstatus varchar(100)
) DEFAULT CHARSET=utf8mb4;

-- 指纹
CREATE TABLE IF NOT EXISTS t_attfingerprint (
	attfingerprintid int NOT NULL PRIMARY KEY,
	employeeid varchar(50),
	fingerindex int,
	textprint text,
	imageprint text,
	description text
) DEFAULT CHARSET=utf8mb4;

-- 人脸信息
CREATE TABLE IF NOT EXISTS t_attfacialfeature (
	attfacialfeatureid int NOT NULL PRIMARY KEY,
	employeeid varchar(50),
	facialfeature text,
	photo text,
	description text
) DEFAULT CHARSET=utf8mb4;

-- 消费机
CREATE TABLE IF NOT EXISTS t_consumemachine (
	consumemachineid int NOT NULL PRIMARY KEY,
	machineno varchar(100),
	machinename varchar(100),
	spec varchar(100),
	connecttype varchar(100),
	ipaddress varchar(100),
	serialno varchar(100),
	registerno varchar(100),
	sdktype varchar(100),
	commpwd varchar(100),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 充值记录
CREATE TABLE IF NOT EXISTS t_chargerecord (
	chargerecordid int NOT NULL PRIMARY KEY,
	chargedate varchar(100),
	employeeid varchar(50),
	cardno varchar(100),
	chargetype varchar(100),
	oldbalance decimal(18,2),
	chargeamount decimal(18,2),
	newbalance decimal(18,2),
	machineid int,
	description text
) DEFAULT CHARSET=utf8mb4;

-- 消费记录
CREATE TABLE IF NOT EXISTS t_consumerecord (
	consumerecordid int NOT NULL PRIMARY KEY,
	employeeid varchar(50),
	cardno varchar(100),
	consumedate varchar(100),
	consumetime varchar(100),
	consumeamount decimal(18,2),
	balance decimal(18,2),
	machineid int,
	description text,
	auditor varchar(100)
) DEFAULT CHARSET=utf8mb4;

-- 挂失记录
CREATE TABLE IF NOT EXISTS t_lostcard (
	lostcardid int NOT NULL PRIMARY KEY,
	lostdate varchar(100),
	employeeid varchar(50),
	lostcardno varchar(100),
	replacedate varchar(100),
	machineids varchar(100),
	newcardno varchar(100),
	description text
) DEFAULT CHARSET=utf8mb4;

-- 发卡器
CREATE TABLE IF NOT EXISTS t_issuemachine (
	issuemachineid int NOT NULL PRIMARY KEY,
	machineno varchar(100),
	machinename varchar(100),
	spec varchar(100),
	connecttype varchar(100),
	ipaddress varchar(100),
	sdktype varchar(100),
	commpwd varchar(100),
	description text
) DEFAULT CHARSET=utf8mb4;
-- 消费记录，带员工工号、姓名和消费机名称
CREATE OR REPLACE VIEW v_consumerecord AS
SELECT c.consumerecordid, c.employeeid, e.employeeno, e.employeename, c.cardno, c.consumedate, c.consumetime, c.consumeamount,
	c.balance, c.machineid, m.machinename, c.description, c.auditor
FROM t_consumerecord c LEFT JOIN t_employee e ON c.employeeid = e.employeeid
	LEFT JOIN t_consumemachine m ON c.machineid = m.consumemachineid;

-- 充值记录，带员工工号、姓名
CREATE OR REPLACE VIEW v_chargerecord AS
SELECT r.chargerecordid, r.chargedate, r.employeeid, e.employeeno, e.employeename, r.cardno, r.chargetype, r.oldbalance,
	r.chargeamount, r.newbalance, r.machineid, r.description
FROM t_chargerecord r LEFT JOIN t_employee e ON r.employeeid = e.employeeid;

-- 考勤日报，带员工工号、姓名和部门
CREATE OR REPLACE VIEW v_attdailyreport AS
SELECT r.*, e.employeeno, e.employeename, e.deptid, d.deptname
FROM t_attdailyreport r LEFT JOIN t_employee e ON r.employeeid = e.employeeid
	LEFT JOIN u_department d ON e.deptid = d.deptid;

-- 考勤月报，带员工工号、姓名和部门
CREATE OR REPLACE VIEW v_attmonthreport AS
SELECT r.*, e.employeeno, e.employeename, e.deptid, d.deptname
FROM t_attmonthreport r LEFT JOIN t_employee e ON r.employeeid = e.employeeid
	LEFT JOIN u_department d ON e.deptid = d.deptid;
