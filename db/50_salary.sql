-- Salary module (007 salarybusinessbi, 016 salaryui): tables of the salary business objects and the views
-- the screens read. Loads after 10_framework.sql (u_department, u_role), 20_hr.sql (t_employee,
-- t_productprocedure) and 40_eval.sql (t_evaluationaccount, t_evaluation).
CREATE TABLE IF NOT EXISTS t_account (
	accountid int NOT NULL PRIMARY KEY,
	accountname varchar(100) NULL,
	accountstatus varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_salaryitem (
	salaryitemid int NOT NULL PRIMARY KEY,
	accountid varchar(100) NULL,
	itemname varchar(100) NULL,
	itemtype varchar(100) NULL,
	displayformular varchar(500) NULL,
	dbformular varchar(500) NULL,
	description varchar(500) NULL,
	oid varchar(100) NULL
);
CREATE TABLE IF NOT EXISTS t_employeeaccount (
	employeeaccountid int NOT NULL PRIMARY KEY,
	employeeid varchar(50) NULL,
	accountid varchar(100) NULL
);
CREATE TABLE IF NOT EXISTS t_piecepaycard (
	piecepaycardid int NOT NULL PRIMARY KEY,
	employeeid varchar(50) NULL,
	piecepaycardno varchar(100) NULL,
	piecepaydate varchar(100) NULL,
	holidayrate decimal(18,2) NULL,
	piecepaytotal decimal(18,2) NULL
);
CREATE TABLE IF NOT EXISTS t_piecepaydetail (
	piecepaydetailid int NOT NULL PRIMARY KEY,
	piecepaycardid varchar(100) NULL,
	piecepaydetaildate varchar(100) NULL,
	productprocedureid varchar(100) NULL,
	unitprice decimal(18,2) NULL,
	badprice decimal(18,2) NULL,
	quantity decimal(18,2) NULL,
	badquantity decimal(18,2) NULL,
	adjustcause varchar(100) NULL,
	adjustprice decimal(18,2) NULL,
	total decimal(18,2) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_adjustprice (
	adjustpriceid int NOT NULL PRIMARY KEY,
	adjustcause varchar(100) NULL,
	adjustprice decimal(18,2) NULL
);
CREATE TABLE IF NOT EXISTS t_salary (
	salaryid int NOT NULL PRIMARY KEY,
	employeeid varchar(50) NULL,
	accountid varchar(100) NULL,
	salarydate varchar(100) NULL,
	col00 decimal(18,2) NULL,
	col01 decimal(18,2) NULL,
	col02 decimal(18,2) NULL,
	col03 decimal(18,2) NULL,
	col04 decimal(18,2) NULL,
	col05 decimal(18,2) NULL,
	col06 decimal(18,2) NULL,
	col07 decimal(18,2) NULL,
	col08 decimal(18,2) NULL,
	col09 decimal(18,2) NULL,
	col10 decimal(18,2) NULL,
	col11 decimal(18,2) NULL,
	col12 decimal(18,2) NULL,
	col13 decimal(18,2) NULL,
	col14 decimal(18,2) NULL,
	col15 decimal(18,2) NULL,
	col16 decimal(18,2) NULL,
	col17 decimal(18,2) NULL,
	col18 decimal(18,2) NULL,
	col19 decimal(18,2) NULL,
	col20 decimal(18,2) NULL,
	col21 decimal(18,2) NULL,
	col22 decimal(18,2) NULL,
	col23 decimal(18,2) NULL,
	col24 decimal(18,2) NULL,
	col25 decimal(18,2) NULL,
	col26 decimal(18,2) NULL,
	col27 decimal(18,2) NULL,
	col28 decimal(18,2) NULL,
	col29 decimal(18,2) NULL,
	col30 decimal(18,2) NULL,
	col31 decimal(18,2) NULL,
	col32 decimal(18,2) NULL,
	col33 decimal(18,2) NULL,
	col34 decimal(18,2) NULL,
	col35 decimal(18,2) NULL,
	col36 decimal(18,2) NULL,
	col37 decimal(18,2) NULL,
	col38 decimal(18,2) NULL,
	col39 decimal(18,2) NULL,
	col40 decimal(18,2) NULL,
	col41 decimal(18,2) NULL,
	col42 decimal(18,2) NULL,
	col43 decimal(18,2) NULL,
	col44 decimal(18,2) NULL,
	col45 decimal(18,2) NULL,
	col46 decimal(18,2) NULL,
	col47 decimal(18,2) NULL,
	col48 decimal(18,2) NULL,
	col49 decimal(18,2) NULL,
	col50 decimal(18,2) NULL,
	col51 decimal(18,2) NULL,
	col52 decimal(18,2) NULL,
	col53 decimal(18,2) NULL,
	col54 decimal(18,2) NULL,
	col55 decimal(18,2) NULL,
	col56 decimal(18,2) NULL,
	col57 decimal(18,2) NULL,
	col58 decimal(18,2) NULL,
	col59 decimal(18,2) NULL,
	col60 decimal(18,2) NULL,
	col61 decimal(18,2) NULL,
	col62 decimal(18,2) NULL,
	col63 decimal(18,2) NULL,
	col64 decimal(18,2) NULL,
	col65 decimal(18,2) NULL,
	col66 decimal(18,2) NULL,
	col67 decimal(18,2) NULL,
	col68 decimal(18,2) NULL,
	col69 decimal(18,2) NULL,
	col70 decimal(18,2) NULL,
	col71 decimal(18,2) NULL,
	col72 decimal(18,2) NULL,
	col73 decimal(18,2) NULL,
	col74 decimal(18,2) NULL,
	col75 decimal(18,2) NULL,
	col76 decimal(18,2) NULL,
	col77 decimal(18,2) NULL,
	col78 decimal(18,2) NULL,
	col79 decimal(18,2) NULL,
	col80 decimal(18,2) NULL,
	col81 decimal(18,2) NULL,
	col82 decimal(18,2) NULL,
	col83 decimal(18,2) NULL,
	col84 decimal(18,2) NULL,
	col85 decimal(18,2) NULL,
	col86 decimal(18,2) NULL,
	col87 decimal(18,2) NULL,
	col88 decimal(18,2) NULL,
	col89 decimal(18,2) NULL,
	col90 decimal(18,2) NULL,
	col91 decimal(18,2) NULL,
	col92 decimal(18,2) NULL,
	col93 decimal(18,2) NULL,
	col94 decimal(18,2) NULL,
	col95 decimal(18,2) NULL,
	col96 decimal(18,2) NULL,
	col97 decimal(18,2) NULL,
	col98 decimal(18,2) NULL,
	col99 decimal(18,2) NULL,
	total decimal(18,2) NULL,
	status varchar(100) NULL,
	description varchar(500) NULL,
	deptid varchar(50) NULL,
	salarytext00 varchar(100) NULL,
	salarytext01 varchar(100) NULL,
	salarytext02 varchar(100) NULL,
	salarytext03 varchar(100) NULL,
	salarytext04 varchar(100) NULL,
	salarytext05 varchar(100) NULL,
	salarytext06 varchar(100) NULL,
	salarytext07 varchar(100) NULL,
	salarytext08 varchar(100) NULL,
	salarytext09 varchar(100) NULL
);
CREATE TABLE IF NOT EXISTS t_peitem (
	peitemid int NOT NULL PRIMARY KEY,
	itemcode varchar(100) NULL,
	itemname varchar(100) NULL,
	itemclass varchar(100) NULL,
	description varchar(500) NULL,
	displayformular varchar(500) NULL,
	dbformular varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_perule (
	peruleid int NOT NULL PRIMARY KEY,
	rulename varchar(100) NULL,
	rulestatus varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_perule_peitem (
	perule_peitemid int NOT NULL PRIMARY KEY,
	peruleid varchar(100) NULL,
	peitemid varchar(100) NULL
);
CREATE TABLE IF NOT EXISTS t_perule_employee (
	perule_employeeid int NOT NULL PRIMARY KEY,
	peruleid varchar(100) NULL,
	employeeid varchar(50) NULL
);
CREATE TABLE IF NOT EXISTS t_performance (
	performanceid int NOT NULL PRIMARY KEY,
	peruleid varchar(100) NULL,
	employeeid varchar(50) NULL,
	performancedate varchar(100) NULL,
	total decimal(18,2) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_pesubitem (
	pesubitemid int NOT NULL PRIMARY KEY,
	peitemid varchar(100) NULL,
	pelevelid varchar(100) NULL,
	pesubitemname varchar(100) NULL,
	weighted decimal(18,2) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_pelevel (
	pelevelid int NOT NULL PRIMARY KEY,
	pelevelname varchar(100) NULL,
	pelevelvalue decimal(18,2) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_performancedetail (
	performancedetailid int NOT NULL PRIMARY KEY,
	performanceid varchar(100) NULL,
	peitemid varchar(100) NULL,
	pesubitemid varchar(100) NULL,
	itemvalue decimal(18,2) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_role_peitem (
	role_peitemid int NOT NULL PRIMARY KEY,
	roleid varchar(50) NULL,
	peitemid varchar(100) NULL
);
CREATE TABLE IF NOT EXISTS t_itemformat (
	itemformatid int NOT NULL PRIMARY KEY,
	itemformatname varchar(100) NULL,
	accountid varchar(100) NULL,
	displayitems varchar(500) NULL,
	payeditemname varchar(100) NULL,
	payedtaxitemname varchar(100) NULL
);
CREATE TABLE IF NOT EXISTS t_attendanceitem (
	attendanceitemid int NOT NULL PRIMARY KEY,
	itemname varchar(100) NULL,
	columnname varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_attendance (
	attendanceid int NOT NULL PRIMARY KEY,
	workmonth varchar(100) NULL,
	employeeid varchar(50) NULL,
	employeeno varchar(100) NULL,
	att00 varchar(100) NULL,
	att01 varchar(100) NULL,
	att02 varchar(100) NULL,
	att03 varchar(100) NULL,
	att04 varchar(100) NULL,
	att05 varchar(100) NULL,
	att06 varchar(100) NULL,
	att07 varchar(100) NULL,
	att08 varchar(100) NULL,
	att09 varchar(100) NULL,
	att10 varchar(100) NULL,
	att11 varchar(100) NULL,
	att12 varchar(100) NULL,
	att13 varchar(100) NULL,
	att14 varchar(100) NULL,
	att15 varchar(100) NULL,
	att16 varchar(100) NULL,
	att17 varchar(100) NULL,
	att18 varchar(100) NULL,
	att19 varchar(100) NULL,
	att20 varchar(100) NULL,
	att21 varchar(100) NULL,
	att22 varchar(100) NULL,
	att23 varchar(100) NULL,
	att24 varchar(100) NULL,
	att25 varchar(100) NULL,
	att26 varchar(100) NULL,
	att27 varchar(100) NULL,
	att28 varchar(100) NULL,
	att29 varchar(100) NULL,
	att30 varchar(100) NULL,
	att31 varchar(100) NULL,
	att32 varchar(100) NULL,
	att33 varchar(100) NULL,
	att34 varchar(100) NULL,
	att35 varchar(100) NULL,
	att36 varchar(100) NULL,
	att37 varchar(100) NULL,
	att38 varchar(100) NULL,
	att39 varchar(100) NULL,
	att40 varchar(100) NULL,
	att41 varchar(100) NULL,
	att42 varchar(100) NULL,
	att43 varchar(100) NULL,
	att44 varchar(100) NULL,
	att45 varchar(100) NULL,
	att46 varchar(100) NULL,
	att47 varchar(100) NULL,
	att48 varchar(100) NULL,
	att49 varchar(100) NULL,
	att50 varchar(100) NULL,
	att51 varchar(100) NULL,
	att52 varchar(100) NULL,
	att53 varchar(100) NULL,
	att54 varchar(100) NULL,
	att55 varchar(100) NULL,
	att56 varchar(100) NULL,
	att57 varchar(100) NULL,
	att58 varchar(100) NULL,
	att59 varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_function (
	functionid int NOT NULL PRIMARY KEY,
	functionname varchar(100) NULL,
	functiontype varchar(100) NULL,
	functionformula varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_payeditemformat (
	payeditemformatid int NOT NULL PRIMARY KEY,
	salarydate varchar(100) NULL,
	itemformatid varchar(100) NULL,
	payeddate varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_account_dept (
	account_deptid int NOT NULL PRIMARY KEY,
	accountid varchar(100) NULL,
	deptid varchar(50) NULL
);
CREATE TABLE IF NOT EXISTS t_tempsalary (
	tempsalaryid int NOT NULL PRIMARY KEY,
	employeeid varchar(50) NULL,
	accountid varchar(100) NULL,
	salarydate varchar(100) NULL,
	col00 decimal(18,2) NULL,
	col01 decimal(18,2) NULL,
	col02 decimal(18,2) NULL,
	col03 decimal(18,2) NULL,
	col04 decimal(18,2) NULL,
	col05 decimal(18,2) NULL,
	col06 decimal(18,2) NULL,
	col07 decimal(18,2) NULL,
	col08 decimal(18,2) NULL,
	col09 decimal(18,2) NULL,
	col10 decimal(18,2) NULL,
	col11 decimal(18,2) NULL,
	col12 decimal(18,2) NULL,
	col13 decimal(18,2) NULL,
	col14 decimal(18,2) NULL,
	col15 decimal(18,2) NULL,
	col16 decimal(18,2) NULL,
	col17 decimal(18,2) NULL,
	col18 decimal(18,2) NULL,
	col19 decimal(18,2) NULL,
	col20 decimal(18,2) NULL,
	col21 decimal(18,2) NULL,
	col22 decimal(18,2) NULL,
	col23 decimal(18,2) NULL,
	col24 decimal(18,2) NULL,
	col25 decimal(18,2) NULL,
	col26 decimal(18,2) NULL,
	col27 decimal(18,2) NULL,
	col28 decimal(18,2) NULL,
	col29 decimal(18,2) NULL,
	col30 decimal(18,2) NULL,
	col31 decimal(18,2) NULL,
	col32 decimal(18,2) NULL,
	col33 decimal(18,2) NULL,
	col34 decimal(18,2) NULL,
	col35 decimal(18,2) NULL,
	col36 decimal(18,2) NULL,
	col37 decimal(18,2) NULL,
	col38 decimal(18,2) NULL,
	col39 decimal(18,2) NULL,
	col40 decimal(18,2) NULL,
	col41 decimal(18,2) NULL,
	col42 decimal(18,2) NULL,
	col43 decimal(18,2) NULL,
	col44 decimal(18,2) NULL,
	col45 decimal(18,2) NULL,
	col46 decimal(18,2) NULL,
	col47 decimal(18,2) NULL,
	col48 decimal(18,2) NULL,
	col49 decimal(18,2) NULL,
	col50 decimal(18,2) NULL,
	col51 decimal(18,2) NULL,
	col52 decimal(18,2) NULL,
	col53 decimal(18,2) NULL,
	col54 decimal(18,2) NULL,
	col55 decimal(18,2) NULL,
	col56 decimal(18,2) NULL,
	col57 decimal(18,2) NULL,
	col58 decimal(18,2) NULL,
	col59 decimal(18,2) NULL,
	total decimal(18,2) NULL,
	status varchar(100) NULL,
	description varchar(500) NULL,
	deptid varchar(50) NULL
);
CREATE TABLE IF NOT EXISTS t_ercompany (
	company_id int NOT NULL PRIMARY KEY,
	company_ch_name varchar(100) NULL,
	company_en_name varchar(100) NULL,
	company_address varchar(100) NULL,
	phone_code varchar(100) NULL,
	fax_code varchar(100) NULL,
	principal varchar(100) NULL,
	machine_code varchar(100) NULL,
	serial_no varchar(100) NULL
);
CREATE TABLE IF NOT EXISTS t_attdata (
	attdataid int NOT NULL PRIMARY KEY,
	emp_id varchar(100) NULL,
	sign_date varchar(100) NULL,
	sign_count varchar(100) NULL,
	in1 varchar(100) NULL,
	out1 varchar(100) NULL,
	in2 varchar(100) NULL,
	out2 varchar(100) NULL,
	in3 varchar(100) NULL,
	out3 varchar(100) NULL,
	in4 varchar(100) NULL,
	out4 varchar(100) NULL,
	in5 varchar(100) NULL,
	out5 varchar(100) NULL,
	plan_days varchar(100) NULL,
	work_days varchar(100) NULL,
	absent_days varchar(100) NULL,
	leave_days varchar(100) NULL,
	fact_hrs varchar(100) NULL,
	ot_hrs varchar(100) NULL,
	sun_hrs varchar(100) NULL,
	hd_hrs varchar(100) NULL,
	late_mins varchar(100) NULL,
	late_count varchar(100) NULL,
	leave_mins varchar(100) NULL,
	leave_count varchar(100) NULL,
	onwatch_hrs varchar(100) NULL,
	notes varchar(100) NULL
);
CREATE TABLE IF NOT EXISTS t_attcolumn (
	attcolumnid int NOT NULL PRIMARY KEY,
	columnname varchar(100) NULL,
	columncaption varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_insurance (
	insuranceid int NOT NULL PRIMARY KEY,
	insurancename varchar(100) NULL,
	periods varchar(100) NULL,
	defaultamount decimal(18,2) NULL,
	personalrate decimal(18,2) NULL,
	personalamount decimal(18,2) NULL,
	companyrate decimal(18,2) NULL,
	companyamount decimal(18,2) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_insuranceeffect (
	insuranceeffectid int NOT NULL PRIMARY KEY,
	insuranceregisterid varchar(100) NULL,
	effectdate varchar(100) NULL,
	expirationdate varchar(100) NULL,
	amount decimal(18,2) NULL,
	personalamount decimal(18,2) NULL,
	companyamount decimal(18,2) NULL,
	salarymonth varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_insuranceregister (
	insuranceregisterid int NOT NULL PRIMARY KEY,
	registerdate varchar(100) NULL,
	employeeid varchar(50) NULL,
	insurancename varchar(100) NULL,
	insuranceno varchar(100) NULL,
	defaultamount decimal(18,2) NULL,
	personalamount decimal(18,2) NULL,
	companyamount decimal(18,2) NULL,
	lasteffectdate varchar(100) NULL,
	expirationdate varchar(100) NULL,
	description varchar(500) NULL,
	iscancel varchar(100) NULL,
	canceldate varchar(100) NULL,
	cancelcause varchar(100) NULL,
	periods varchar(100) NULL
);
CREATE TABLE IF NOT EXISTS t_evaluationitem (
	evaluationitemid int NOT NULL PRIMARY KEY,
	evaluationaccountid varchar(100) NULL,
	itemname varchar(100) NULL,
	parentitemname varchar(100) NULL,
	itemtype varchar(100) NULL,
	displayformular varchar(500) NULL,
	dbformular varchar(500) NULL,
	weight decimal(18,2) NULL,
	description varchar(500) NULL,
	orderid varchar(100) NULL
);
CREATE TABLE IF NOT EXISTS t_evaluationdetail (
	evaluationdetailid int NOT NULL PRIMARY KEY,
	evaluationid varchar(100) NULL,
	evaluationdate varchar(100) NULL,
	objectid varchar(100) NULL,
	itemname varchar(100) NULL,
	pelevelvalue decimal(18,2) NULL,
	description varchar(500) NULL
);

-- settled payroll months (same columns as t_salary)
CREATE TABLE IF NOT EXISTS t_salaryhistory (
	salaryid int NOT NULL PRIMARY KEY,
	employeeid varchar(50) NULL,
	accountid varchar(100) NULL,
	salarydate varchar(100) NULL,
	col00 decimal(18,2) NULL,
	col01 decimal(18,2) NULL,
	col02 decimal(18,2) NULL,
	col03 decimal(18,2) NULL,
	col04 decimal(18,2) NULL,
	col05 decimal(18,2) NULL,
	col06 decimal(18,2) NULL,
	col07 decimal(18,2) NULL,
	col08 decimal(18,2) NULL,
	col09 decimal(18,2) NULL,
	col10 decimal(18,2) NULL,
	col11 decimal(18,2) NULL,
	col12 decimal(18,2) NULL,
	col13 decimal(18,2) NULL,
	col14 decimal(18,2) NULL,
	col15 decimal(18,2) NULL,
	col16 decimal(18,2) NULL,
	col17 decimal(18,2) NULL,
	col18 decimal(18,2) NULL,
	col19 decimal(18,2) NULL,
	col20 decimal(18,2) NULL,
	col21 decimal(18,2) NULL,
	col22 decimal(18,2) NULL,
	col23 decimal(18,2) NULL,
	col24 decimal(18,2) NULL,
	col25 decimal(18,2) NULL,
	col26 decimal(18,2) NULL,
	col27 decimal(18,2) NULL,
	col28 decimal(18,2) NULL,
	col29 decimal(18,2) NULL,
	col30 decimal(18,2) NULL,
	col31 decimal(18,2) NULL,
	col32 decimal(18,2) NULL,
	col33 decimal(18,2) NULL,
	col34 decimal(18,2) NULL,
	col35 decimal(18,2) NULL,
	col36 decimal(18,2) NULL,
	col37 decimal(18,2) NULL,
	col38 decimal(18,2) NULL,
	col39 decimal(18,2) NULL,
	col40 decimal(18,2) NULL,
	col41 decimal(18,2) NULL,
	col42 decimal(18,2) NULL,
	col43 decimal(18,2) NULL,
	col44 decimal(18,2) NULL,
	col45 decimal(18,2) NULL,
	col46 decimal(18,2) NULL,
	col47 decimal(18,2) NULL,
	col48 decimal(18,2) NULL,
	col49 decimal(18,2) NULL,
	col50 decimal(18,2) NULL,
	col51 decimal(18,2) NULL,
	col52 decimal(18,2) NULL,
	col53 decimal(18,2) NULL,
	col54 decimal(18,2) NULL,
	col55 decimal(18,2) NULL,
	col56 decimal(18,2) NULL,
	col57 decimal(18,2) NULL,
	col58 decimal(18,2) NULL,
	col59 decimal(18,2) NULL,
	col60 decimal(18,2) NULL,
	col61 decimal(18,2) NULL,
	col62 decimal(18,2) NULL,
	col63 decimal(18,2) NULL,
	col64 decimal(18,2) NULL,
	col65 decimal(18,2) NULL,
	col66 decimal(18,2) NULL,
	col67 decimal(18,2) NULL,
	col68 decimal(18,2) NULL,
	col69 decimal(18,2) NULL,
	col70 decimal(18,2) NULL,
	col71 decimal(18,2) NULL,
	col72 decimal(18,2) NULL,
	col73 decimal(18,2) NULL,
	col74 decimal(18,2) NULL,
	col75 decimal(18,2) NULL,
	col76 decimal(18,2) NULL,
	col77 decimal(18,2) NULL,
	col78 decimal(18,2) NULL,
	col79 decimal(18,2) NULL,
	col80 decimal(18,2) NULL,
	col81 decimal(18,2) NULL,
	col82 decimal(18,2) NULL,
	col83 decimal(18,2) NULL,
	col84 decimal(18,2) NULL,
	col85 decimal(18,2) NULL,
	col86 decimal(18,2) NULL,
	col87 decimal(18,2) NULL,
	col88 decimal(18,2) NULL,
	col89 decimal(18,2) NULL,
	col90 decimal(18,2) NULL,
	col91 decimal(18,2) NULL,
	col92 decimal(18,2) NULL,
	col93 decimal(18,2) NULL,
	col94 decimal(18,2) NULL,
	col95 decimal(18,2) NULL,
	col96 decimal(18,2) NULL,
	col97 decimal(18,2) NULL,
	col98 decimal(18,2) NULL,
	col99 decimal(18,2) NULL,
	total decimal(18,2) NULL,
	status varchar(100) NULL,
	description varchar(500) NULL,
	deptid varchar(50) NULL,
	salarytext00 varchar(100) NULL,
	salarytext01 varchar(100) NULL,
	salarytext02 varchar(100) NULL,
	salarytext03 varchar(100) NULL,
	salarytext04 varchar(100) NULL,
	salarytext05 varchar(100) NULL,
	salarytext06 varchar(100) NULL,
	salarytext07 varchar(100) NULL,
	salarytext08 varchar(100) NULL,
	salarytext09 varchar(100) NULL
);

-- custom columns of insurance registrations and insurance effects (columns are added at run time)
CREATE TABLE IF NOT EXISTS t_customercolumn_insurance (
	customercolumn_insuranceid int NOT NULL PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS t_customercolumn_insuranceeffect (
	customercolumn_insuranceeffectid int NOT NULL PRIMARY KEY
);

-- t_productprocedure is the HR table (20_hr.sql); the piece-rate screens also use these columns of it
ALTER TABLE t_productprocedure ADD COLUMN IF NOT EXISTS procedureid varchar(100) NULL;
ALTER TABLE t_productprocedure ADD COLUMN IF NOT EXISTS productprocedurecode varchar(100) NULL;
ALTER TABLE t_productprocedure ADD COLUMN IF NOT EXISTS productprocedurename varchar(100) NULL;
ALTER TABLE t_productprocedure ADD COLUMN IF NOT EXISTS unitprice decimal(18,2) NULL;
ALTER TABLE t_productprocedure ADD COLUMN IF NOT EXISTS badprice decimal(18,2) NULL;
ALTER TABLE t_productprocedure ADD COLUMN IF NOT EXISTS description varchar(500) NULL;
ALTER TABLE t_productprocedure ADD COLUMN IF NOT EXISTS worktime decimal(18,2) NULL;
ALTER TABLE t_productprocedure ADD COLUMN IF NOT EXISTS timeprice decimal(18,2) NULL;
-- t_evaluation is the appraisal table (40_eval.sql); the salary evaluation records add the cycle
ALTER TABLE t_evaluation ADD COLUMN IF NOT EXISTS cycle varchar(100) NULL;

-- employees (not dismissed) with their salary account set, if any
CREATE OR REPLACE VIEW v_employeeaccount AS
SELECT e.employeeid, e.employeeno, e.employeename, e.deptid, d.deptname, e.positionname,
	ea.employeeaccountid, ea.accountid, a.accountname
FROM t_employee e
	LEFT JOIN t_employeeaccount ea ON ea.employeeid = e.employeeid
	LEFT JOIN t_account a ON a.accountid = ea.accountid
	LEFT JOIN u_department d ON d.deptid = e.deptid
WHERE e.status IS NULL OR e.status <> '离职';

-- open payroll months with the employee's number and name
CREATE OR REPLACE VIEW v_salary AS
SELECT s.*, e.employeeno, e.employeename, d.deptname
FROM t_salary s
	LEFT JOIN t_employee e ON e.employeeid = s.employeeid
	LEFT JOIN u_department d ON d.deptid = s.deptid;

CREATE OR REPLACE VIEW v_salaryhistory AS
SELECT s.*, e.employeeno, e.employeename, d.deptname
FROM t_salaryhistory s
	LEFT JOIN t_employee e ON e.employeeid = s.employeeid
	LEFT JOIN u_department d ON d.deptid = s.deptid;

CREATE OR REPLACE VIEW v_tempsalary AS
SELECT s.*, e.employeeno, e.employeename, d.deptname
FROM t_tempsalary s
	LEFT JOIN t_employee e ON e.employeeid = s.employeeid
	LEFT JOIN u_department d ON d.deptid = s.deptid;

-- piece-rate detail rows with their card's employee and the product procedure
CREATE OR REPLACE VIEW v_piecepaydetail AS
SELECT p.piecepaydetailid, p.piecepaycardid, p.piecepaydetaildate, p.productprocedureid,
	pp.productprocedurecode, pp.productprocedurename, p.unitprice, p.badprice, p.quantity, p.badquantity,
	p.adjustcause, p.adjustprice, p.total, p.description,
	c.employeeid, e.employeeno, e.employeename, e.deptid, d.deptname
FROM t_piecepaydetail p
	LEFT JOIN t_piecepaycard c ON c.piecepaycardid = p.piecepaycardid
	LEFT JOIN t_employee e ON e.employeeid = c.employeeid
	LEFT JOIN u_department d ON d.deptid = e.deptid
	LEFT JOIN t_productprocedure pp ON pp.productprocedureid = p.productprocedureid;

-- HR's v_parttimejob with the account set's name (t_account exists only from here on)
CREATE OR REPLACE VIEW v_parttimejob AS
SELECT x.parttimejobid, x.employeeid, x.deptid, x.positionname, x.startdate, x.enddate, x.accountid,
	ac.accountname, x.description, e.employeeno, e.employeename, e.deptid AS fromdeptid, d.deptname
FROM t_parttimejob x LEFT JOIN t_account ac ON x.accountid = ac.accountid
	LEFT JOIN t_employee e ON x.employeeid = e.employeeid LEFT JOIN u_department d ON x.deptid = d.deptid;
