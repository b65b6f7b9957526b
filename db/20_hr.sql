-- Schema of the HR business layer (013_HumanResource): the tables, views and stored procedures its
-- business objects' given SQL names, with the columns that SQL reads and writes. Loaded into the
-- database humanresource after db/10_framework.sql (the u_* framework tables the views join).
-- Plain MariaDB; table and view names lower case (the server runs lower_case_table_names=1).
-- Ids are strings the program makes (IDBAccess.GetNewId) and inserts itself, so id columns are
-- plain varchar primary keys. Dates are varchar like the values the program writes ('yyyy-MM-dd'),
-- which the given SQL compares with '' and cuts as strings; money and factors are decimal, counts int.
-- t_customercolumn*, t_custometable1..3 and t_employeetable1..3 hold only their key (and employeeid):
-- the custom-column and custom-table screens add their columns at run time (alter table ... add).
-- Re-runnable: each table is dropped and created anew, views and routines are replaced.

-- SQL Server's CHARINDEX(find, text), which the given SQL uses (EmployeeBO.ServiceLengthAccount).
drop function if exists charindex;
create function charindex(findtext varchar(4000), intext varchar(4000)) returns int deterministic
return locate(findtext, intext);

-- ---------------------------------------------------------------------------------------------
-- Tables
-- ---------------------------------------------------------------------------------------------

drop table if exists t_activityinfo;
create table t_activityinfo (
	activityinfoid varchar(50) not null,
	activityid varchar(100),
	canaccessbymanager varchar(100),
	canaccessbyparentmanager varchar(100),
	primary key (activityinfoid)
);

drop table if exists t_bankaccount;
create table t_bankaccount (
	bankaccountid varchar(50) not null,
	employeeid varchar(100),
	accountno varchar(100),
	bankname varchar(100),
	accoutname varchar(100),
	primary key (bankaccountid)
);

drop table if exists t_basesalaryfactorref;
create table t_basesalaryfactorref (
	basesalaryfactorrefid varchar(50) not null,
	factorname varchar(100),
	basesalary decimal(18,2),
	description varchar(500),
	primary key (basesalaryfactorrefid)
);

drop table if exists t_bed;
create table t_bed (
	bedid varchar(50) not null,
	startdate varchar(100),
	roomid varchar(100),
	bedno varchar(100),
	bedstatus varchar(100),
	employeeid varchar(100),
	description varchar(500),
	primary key (bedid)
);

drop table if exists t_borrow;
create table t_borrow (
	borrowid varchar(50) not null,
	employeeid varchar(100),
	employeeno varchar(100),
	employeename varchar(100),
	warehouseman varchar(100),
	assessor varchar(100),
	borrowdate varchar(100),
	description varchar(500),
	status varchar(100),
	primary key (borrowid)
);

drop table if exists t_borrowdetail;
create table t_borrowdetail (
	borrowdetailsid varchar(50) not null,
	borrowid varchar(100),
	resid varchar(100),
	resourcename varchar(100),
	units varchar(100),
	price decimal(18,2),
	amount decimal(18,2),
	total decimal(18,2),
	needreturn varchar(100),
	hasreturn varchar(100),
	returndate varchar(100),
	description varchar(500),
	primary key (borrowdetailsid)
);

drop table if exists t_columndefinition;
create table t_columndefinition (
	columndefinitionid varchar(50) not null,
	dbobjectname varchar(100),
	dbcolumnname varchar(100),
	datatype varchar(100),
	datalength int,
	kindname varchar(100),
	defaultvalue varchar(500),
	iskey varchar(100),
	description varchar(500),
	chinesename varchar(100),
	primary key (columndefinitionid)
);

drop table if exists t_contract;
create table t_contract (
	contractid varchar(50) not null,
	contracttype varchar(100),
	employeeid varchar(100),
	signdate varchar(100),
	contractname varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	description varchar(500),
	status varchar(100),
	documentid varchar(100),
	hasenddate varchar(100),
	diffnumber varchar(100),
	fileno varchar(100),
	primary key (contractid)
);

drop table if exists t_customercolumn;
create table t_customercolumn (
	empid varchar(50) not null,
	primary key (empid)
);

drop table if exists t_customercolumn_contract;
create table t_customercolumn_contract (
	customercolumn_contractid varchar(50) not null,
	primary key (customercolumn_contractid)
);

drop table if exists t_customercolumn_education;
create table t_customercolumn_education (
	customercolumn_educationid varchar(50) not null,
	primary key (customercolumn_educationid)
);

drop table if exists t_customercolumn_emprecruit;
create table t_customercolumn_emprecruit (
	customercolumn_emprecruitid varchar(50) not null,
	primary key (customercolumn_emprecruitid)
);

drop table if exists t_customercolumn_reward;
create table t_customercolumn_reward (
	customercolumn_rewardid varchar(50) not null,
	primary key (customercolumn_rewardid)
);

drop table if exists t_customercolumn_training;
create table t_customercolumn_training (
	customercolumn_trainingid varchar(50) not null,
	primary key (customercolumn_trainingid)
);

drop table if exists t_customercolumn_workexperience;
create table t_customercolumn_workexperience (
	customercolumn_workexperienceid varchar(50) not null,
	primary key (customercolumn_workexperienceid)
);

drop table if exists t_custometable1;
create table t_custometable1 (
	custometable1id varchar(50) not null,
	primary key (custometable1id)
);

drop table if exists t_custometable2;
create table t_custometable2 (
	custometable2id varchar(50) not null,
	primary key (custometable2id)
);

drop table if exists t_custometable3;
create table t_custometable3 (
	custometable3id varchar(50) not null,
	primary key (custometable3id)
);

drop table if exists t_deptchange;
create table t_deptchange (
	deptchangeid varchar(50) not null,
	changedate varchar(100),
	changetype varchar(100),
	operator varchar(100),
	deptid varchar(100),
	deptname varchar(100),
	parentdeptid varchar(100),
	manager varchar(100),
	parentmanager varchar(100),
	telephone varchar(100),
	description varchar(500),
	status varchar(100),
	primary key (deptchangeid)
);

drop table if exists t_deptposition;
create table t_deptposition (
	deptpositionid varchar(50) not null,
	deptid varchar(100),
	positionname varchar(100),
	description varchar(500),
	documentid varchar(100),
	establishment int,
	primary key (deptpositionid)
);

drop table if exists t_deptposition_activity;
create table t_deptposition_activity (
	deptposition_acitivityid varchar(50) not null,
	deptpositionid varchar(100),
	activityid varchar(100),
	primary key (deptposition_acitivityid)
);

drop table if exists t_deptprefix;
create table t_deptprefix (
	deptid varchar(50) not null,
	prefix varchar(100),
	digit int,
	firstnumber varchar(100),
	remarks varchar(500),
	primary key (deptid)
);

drop table if exists t_document;
create table t_document (
	documentid varchar(50) not null,
	employeeid varchar(100),
	documentname varchar(100),
	documenttype varchar(100),
	filename varchar(500),
	iscopied varchar(100),
	reminderdate varchar(100),
	createdate varchar(100),
	changedate varchar(100),
	description varchar(500),
	associatedid varchar(100),
	sourcefile longblob,
	primary key (documentid)
);

drop table if exists t_dormitory;
create table t_dormitory (
	dormitoryid varchar(50) not null,
	dormitoryname varchar(100),
	dormitoryaddress varchar(500),
	telephone varchar(100),
	description varchar(500),
	primary key (dormitoryid)
);

drop table if exists t_education;
create table t_education (
	educationid varchar(50) not null,
	employeeid varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	degree varchar(100),
	shoolname varchar(100),
	major varchar(100),
	description varchar(500),
	primary key (educationid)
);

drop table if exists t_employee;
create table t_employee (
	employeeid varchar(50) not null,
	employeeno varchar(100),
	employeename varchar(100),
	sex varchar(100),
	idcardno varchar(100),
	birthday varchar(100),
	people varchar(100),
	marriage varchar(100),
	politics varchar(100),
	birthplace varchar(100),
	lastschool varchar(100),
	major varchar(100),
	degree varchar(100),
	pictureid varchar(100),
	deptid varchar(100),
	positionname varchar(100),
	positionpay decimal(18,2),
	title varchar(100),
	positiontype varchar(100),
	startdate varchar(100),
	servicelength int,
	basesalary decimal(18,2),
	mobile varchar(100),
	telephone varchar(100),
	email varchar(100),
	contactaddress varchar(500),
	address varchar(500),
	othercontact varchar(500),
	description varchar(500),
	status varchar(100),
	outdate varchar(100),
	bloodtype varchar(100),
	computerlevel varchar(100),
	foreignlanguage varchar(100),
	languagelevel varchar(100),
	urgentcontact varchar(100),
	urgentperson varchar(100),
	sourceworker varchar(100),
	passeddate varchar(100),
	iccardno varchar(100),
	hassalary decimal(18,2),
	positionpayfactor decimal(18,4),
	employeetype varchar(100),
	basesalaryfactor decimal(18,4),
	leavetype varchar(100),
	leavecause varchar(500),
	oid int,
	tempidcardno varchar(100),
	deptname varchar(100),
	primary key (employeeid)
);

drop table if exists t_employeefees;
create table t_employeefees (
	employeefeesid varchar(50) not null,
	employeefeesmonth varchar(100),
	employeeid varchar(100),
	waterfees decimal(18,2),
	elecfees decimal(18,2),
	managefees decimal(18,2),
	description varchar(500),
	WATERFEESallowance decimal(18,2),
	ELECPRICESallowance decimal(18,2),
	deductwaterfee decimal(18,2),
	deductelecprice decimal(18,2),
	compensate decimal(18,2),
	primary key (employeefeesid)
);

drop table if exists t_employeetable1;
create table t_employeetable1 (
	employeetable1id varchar(50) not null,
	employeeid varchar(100),
	primary key (employeetable1id)
);

drop table if exists t_employeetable2;
create table t_employeetable2 (
	employeetable2id varchar(50) not null,
	employeeid varchar(100),
	primary key (employeetable2id)
);

drop table if exists t_employeetable3;
create table t_employeetable3 (
	employeetable3id varchar(50) not null,
	employeeid varchar(100),
	primary key (employeetable3id)
);

drop table if exists t_emprecruit;
create table t_emprecruit (
	recruitid varchar(50) not null,
	deptid varchar(100),
	employeeid varchar(100),
	employeename varchar(100),
	idcardno varchar(100),
	sex varchar(100),
	people varchar(100),
	birthday varchar(100),
	birthplace varchar(100),
	tempidcardno varchar(100),
	politics varchar(100),
	degree varchar(100),
	positionname varchar(100),
	sourcename varchar(100),
	telephone varchar(100),
	mobile varchar(100),
	email varchar(100),
	othercontact varchar(500),
	address varchar(500),
	contactaddress varchar(500),
	resume varchar(1000),
	indate varchar(100),
	currentstate varchar(100),
	marriage varchar(100),
	lastschool varchar(100),
	major varchar(100),
	remark varchar(500),
	netresumeno varchar(100),
	photo longblob,
	primary key (recruitid)
);

drop table if exists t_endtryoutapply;
create table t_endtryoutapply (
	endtryoutapplyid varchar(50) not null,
	employeeid varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	traininglist varchar(500),
	evaluation varchar(500),
	endtryouttype varchar(100),
	newenddate varchar(100),
	disagreereason varchar(500),
	trainingmark int,
	basesalary decimal(18,2),
	basesalaryfactor decimal(18,4),
	positionsalary decimal(18,2),
	positionfactor decimal(18,4),
	status varchar(100),
	description varchar(500),
	positionpayfactor decimal(18,4),
	primary key (endtryoutapplyid)
);

drop table if exists t_familymember;
create table t_familymember (
	familymemberid varchar(50) not null,
	employeeid varchar(100),
	membername varchar(100),
	relationship varchar(100),
	workplace varchar(100),
	postion varchar(100),
	telephone varchar(100),
	description varchar(500),
	membertype varchar(100),
	sex varchar(100),
	birthday varchar(100),
	address varchar(500),
	primary key (familymemberid)
);

drop table if exists t_leaveapply;
create table t_leaveapply (
	leaveapplyid varchar(50) not null,
	employeeid varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	leavetype varchar(100),
	leavedate varchar(100),
	leavecause varchar(500),
	leavedesc varchar(500),
	employeesay varchar(500),
	companysay varchar(500),
	status varchar(100),
	description varchar(500),
	primary key (leaveapplyid)
);

drop table if exists t_lodginghistory;
create table t_lodginghistory (
	lodginghistoryid varchar(50) not null,
	dormitoryname varchar(100),
	dormitoryaddress varchar(500),
	roomno varchar(100),
	bedno varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	employeeid varchar(100),
	employeeno varchar(100),
	employeename varchar(100),
	description varchar(500),
	roomid varchar(100),
	bedid varchar(100),
	deductwaterfee decimal(18,2),
	deductelecprice decimal(18,2),
	compensate decimal(18,2),
	primary key (lodginghistoryid)
);

drop table if exists t_marry;
create table t_marry (
	marryid varchar(50) not null,
	employeeid varchar(100),
	ismarry varchar(100),
	marrynumber varchar(100),
	goodlength varchar(100),
	checkupdate varchar(100),
	beardetails varchar(500),
	birthstep varchar(100),
	description varchar(500),
	primary key (marryid)
);

drop table if exists t_parttimejob;
create table t_parttimejob (
	parttimejobid varchar(50) not null,
	employeeid varchar(100),
	deptid varchar(100),
	positionname varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	accountid varchar(100),
	description varchar(500),
	primary key (parttimejobid)
);

drop table if exists t_position_salesman;
create table t_position_salesman (
	position_salesmanid varchar(50) not null,
	deptpositionid varchar(100),
	employeeid varchar(100),
	primary key (position_salesmanid)
);

drop table if exists t_positionfactorref;
create table t_positionfactorref (
	positionfactorrefid varchar(50) not null,
	factorname varchar(100),
	positionpay decimal(18,2),
	description varchar(500),
	primary key (positionfactorrefid)
);

drop table if exists t_positionlevel;
create table t_positionlevel (
	positionlevelid int not null,
	positionlevelname varchar(100),
	bottomsalarylevel varchar(100),
	topsalarylevel varchar(100),
	basesalary decimal(18,2),
	description varchar(500),
	primary key (positionlevelid)
);

drop table if exists t_privilege;
create table t_privilege (
	privilegeid varchar(50) not null,
	deptpositionid varchar(100),
	deptid varchar(100),
	userid varchar(100),
	primary key (privilegeid)
);

drop table if exists t_product;
create table t_product (
	productid varchar(50) not null,
	productcode varchar(100),
	productname varchar(100),
	producttype1 varchar(100),
	producttype2 varchar(100),
	unit1 varchar(100),
	unit2 varchar(100),
	description varchar(500),
	primary key (productid)
);

drop table if exists t_productprocedure;
create table t_productprocedure (
	productprocedureid varchar(50) not null,
	productid varchar(100),
	workprocedureid varchar(100),
	price decimal(18,2),
	primary key (productprocedureid)
);

drop table if exists t_recommend;
create table t_recommend (
	recommendid varchar(50) not null,
	recommendeeid varchar(100),
	recommenderid varchar(100),
	recommendername varchar(100),
	telephone varchar(100),
	address varchar(500),
	description varchar(500),
	primary key (recommendid)
);

drop table if exists t_recoverapply;
create table t_recoverapply (
	recoverapplyid varchar(50) not null,
	employeeid varchar(100),
	recoverdate varchar(100),
	deptid varchar(100),
	deptname varchar(100),
	positionname varchar(100),
	employeetype varchar(100),
	positiontype varchar(100),
	employeestatus varchar(100),
	recovercause varchar(500),
	status varchar(100),
	description varchar(500),
	primary key (recoverapplyid)
);

drop table if exists t_recruitapply;
create table t_recruitapply (
	recruitapplyid varchar(50) not null,
	deptpositionid varchar(100),
	recruitcount int,
	recruitreason varchar(500),
	startdate varchar(100),
	sex varchar(100),
	marriage varchar(100),
	agefrom varchar(100),
	ageto varchar(100),
	degree varchar(100),
	major varchar(100),
	language varchar(100),
	languagelevel varchar(100),
	computerlevel varchar(100),
	experience varchar(500),
	relatedexperience varchar(500),
	`character` varchar(500),
	technical varchar(500),
	others varchar(500),
	status varchar(100),
	description varchar(500),
	validdate varchar(100),
	primary key (recruitapplyid)
);

drop table if exists t_recruitaudit;
create table t_recruitaudit (
	recruitauditid varchar(50) not null,
	recruitid varchar(100),
	deptid varchar(100),
	positionname varchar(100),
	interview varchar(500),
	testing varchar(500),
	evaluation varchar(500),
	tryoutlength varchar(100),
	tryoutsalary decimal(18,2),
	salary decimal(18,2),
	startdate varchar(100),
	dormitory varchar(100),
	others varchar(500),
	status varchar(100),
	description varchar(500),
	interviewman varchar(100),
	testman varchar(100),
	mainman varchar(100),
	primary key (recruitauditid)
);

drop table if exists t_recruitauditdetail;
create table t_recruitauditdetail (
	recruitauditdetailid varchar(50) not null,
	itemname varchar(100),
	performance varchar(100),
	description varchar(500),
	recruitauditid varchar(100),
	primary key (recruitauditdetailid)
);

drop table if exists t_recruitlist;
create table t_recruitlist (
	recruitlistid varchar(50) not null,
	deptpositionid varchar(100),
	recruitcount int,
	recruitreason varchar(500),
	startdate varchar(100),
	sex varchar(100),
	marriage varchar(100),
	agefrom varchar(100),
	ageto varchar(100),
	degree varchar(100),
	major varchar(100),
	language varchar(100),
	languagelevel varchar(100),
	computerlevel varchar(100),
	experience varchar(500),
	relatedexperience varchar(500),
	`character` varchar(500),
	technical varchar(500),
	others varchar(500),
	validdate varchar(100),
	netjobno varchar(100),
	primary key (recruitlistid)
);

drop table if exists t_recruitplan;
create table t_recruitplan (
	recruitplanid varchar(50) not null,
	recruityear varchar(100),
	deptid varchar(100),
	recruitdesc varchar(500),
	status varchar(100),
	description varchar(500),
	primary key (recruitplanid)
);

drop table if exists t_recruitplandetail;
create table t_recruitplandetail (
	recruitplandetailid varchar(50) not null,
	recruitplanid varchar(100),
	deptpositionid varchar(100),
	positionname varchar(100),
	currentcount int,
	changecount int,
	savecount int,
	primary key (recruitplandetailid)
);

drop table if exists t_reminder;
create table t_reminder (
	reminderid varchar(50) not null,
	userid varchar(100),
	remindername varchar(100),
	remindertype varchar(100),
	reminderdate varchar(100),
	enddate varchar(100),
	alertdate varchar(100),
	repeattype varchar(100),
	associatedid varchar(100),
	isalert varchar(100),
	description varchar(500),
	alerttime varchar(100),
	islunardate varchar(100),
	employeeid varchar(100),
	primary key (reminderid)
);

drop table if exists t_res;
create table t_res (
	resid varchar(50) not null,
	resname varchar(100),
	restype varchar(100),
	resspec varchar(100),
	units varchar(100),
	price decimal(18,2),
	quantity decimal(18,2),
	isreturn varchar(100),
	description varchar(500),
	primary key (resid)
);

drop table if exists t_resumedetail;
create table t_resumedetail (
	resumedetailid varchar(50) not null,
	fieldname varchar(100),
	websitename varchar(100),
	startword varchar(100),
	endword varchar(100),
	primary key (resumedetailid)
);

drop table if exists t_reward;
create table t_reward (
	rewardid varchar(50) not null,
	employeeid varchar(100),
	rewardtype varchar(100),
	amount decimal(18,2),
	rewarddate varchar(100),
	ispayed varchar(100),
	description varchar(500),
	rewardno varchar(100),
	rewarditems varchar(100),
	status varchar(100),
	auditor varchar(100),
	primary key (rewardid)
);

drop table if exists t_rewardtype;
create table t_rewardtype (
	rewardtypeid varchar(50) not null,
	rewardtype varchar(100),
	rewarditems varchar(100),
	description varchar(500),
	primary key (rewardtypeid)
);

drop table if exists t_room;
create table t_room (
	roomid varchar(50) not null,
	dormitoryid varchar(100),
	roomno varchar(100),
	status varchar(100),
	bednumber int,
	honor varchar(500),
	equipment varchar(500),
	description varchar(500),
	deptid varchar(100),
	WATERFEESallowance decimal(18,2),
	ELECPRICESallowance decimal(18,2),
	primary key (roomid)
);

drop table if exists t_roomfees;
create table t_roomfees (
	roomfeesid varchar(50) not null,
	roomfeesmonth varchar(100),
	roomid varchar(100),
	watermeterstart decimal(18,2),
	watermeterend decimal(18,2),
	waterprice decimal(18,2),
	waterfees decimal(18,2),
	elecmeterstart decimal(18,2),
	elecmeterend decimal(18,2),
	elecprice decimal(18,2),
	elecfees decimal(18,2),
	managefees decimal(18,2),
	iscounted varchar(100),
	description varchar(500),
	WATERFEESallowance decimal(18,2),
	ELECPRICESallowance decimal(18,2),
	primary key (roomfeesid)
);

drop table if exists t_ruledocument;
create table t_ruledocument (
	ruledocumentid varchar(50) not null,
	ruledocumenttype varchar(100),
	documentname varchar(100),
	description varchar(500),
	updatetime varchar(100),
	startdate varchar(100),
	expiredate varchar(100),
	updateuser varchar(100),
	fileid varchar(100),
	primary key (ruledocumentid)
);

drop table if exists t_salarylevel;
create table t_salarylevel (
	salarylevelid varchar(50) not null,
	deptpositionid varchar(100),
	salarylevelname varchar(100),
	salary decimal(18,2),
	description varchar(500),
	primary key (salarylevelid)
);

drop table if exists t_salarylevelref;
create table t_salarylevelref (
	salarylevelrefid varchar(50) not null,
	salarylevel varchar(100),
	salary decimal(18,2),
	description varchar(500),
	primary key (salarylevelrefid)
);

drop table if exists t_training;
create table t_training (
	trainingid varchar(50) not null,
	employeeid varchar(100),
	trainingplanid varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	starttime varchar(100),
	endtime varchar(100),
	coursename varchar(100),
	trainingtype varchar(100),
	trainingmode varchar(100),
	trainingorg varchar(100),
	teacher varchar(100),
	trainingplace varchar(100),
	purpose varchar(500),
	description varchar(500),
	trainingfees decimal(18,2),
	companypaid decimal(18,2),
	result varchar(100),
	ispassed varchar(100),
	comment varchar(500),
	certification varchar(100),
	selfpaid decimal(18,2),
	isstay varchar(100),
	staydate varchar(100),
	primary key (trainingid)
);

drop table if exists t_trainingplan;
create table t_trainingplan (
	trainingplanid varchar(50) not null,
	startdate varchar(100),
	enddate varchar(100),
	starttime varchar(100),
	endtime varchar(100),
	coursename varchar(100),
	trainingtype varchar(100),
	trainingmode varchar(100),
	trainingorg varchar(100),
	teacher varchar(100),
	trainingplace varchar(100),
	purpose varchar(500),
	traningfees decimal(18,2),
	description varchar(500),
	planstatus varchar(100),
	auditor varchar(100),
	auditdate varchar(100),
	isstay varchar(100),
	staydate varchar(100),
	primary key (trainingplanid)
);

drop table if exists t_trainingplan_employee;
create table t_trainingplan_employee (
	trainingplan_employeeid varchar(50) not null,
	trainingplanid varchar(100),
	employeeid varchar(100),
	primary key (trainingplan_employeeid)
);

drop table if exists t_transfer;
create table t_transfer (
	transferid varchar(50) not null,
	employeeid varchar(100),
	transferdate varchar(100),
	transfertype varchar(100),
	olddeptid varchar(100),
	olddeptname varchar(100),
	oldposition varchar(100),
	oldpositionpay decimal(18,2),
	oldpositionfactor decimal(18,4),
	oldbasesalary decimal(18,2),
	oldbasesalaryfactor decimal(18,4),
	newdeptid varchar(100),
	newdeptname varchar(100),
	newposition varchar(100),
	newpositionpay decimal(18,2),
	newpositionfactor decimal(18,4),
	newbasesalary decimal(18,2),
	newbasesalaryfactor decimal(18,4),
	description varchar(500),
	oldemployeestatus varchar(100),
	oldemployeetype varchar(100),
	oldpositiontype varchar(100),
	newemployeestatus varchar(100),
	newemployeetype varchar(100),
	newpositiontype varchar(100),
	primary key (transferid)
);

drop table if exists t_transfer1;
create table t_transfer1 (
	transferid varchar(50) not null,
	transferno varchar(100),
	transfername varchar(100),
	effectdate varchar(100),
	status varchar(100),
	auditor varchar(100),
	description varchar(500),
	submitdate varchar(100),
	primary key (transferid)
);

drop table if exists t_transfer1detail;
create table t_transfer1detail (
	transferdetailid varchar(50) not null,
	beforevalue varchar(500),
	aftervalue varchar(500),
	transferid varchar(100),
	transferitem varchar(100),
	dbitem varchar(500),
	description varchar(500),
	itemtype varchar(100),
	itemname varchar(100),
	itemenname varchar(100),
	oldvalue varchar(500),
	newvalue varchar(500),
	olddisplay varchar(500),
	newdisplay varchar(500),
	employeeid varchar(100),
	primary key (transferdetailid)
);

drop table if exists t_transferapply;
create table t_transferapply (
	transferapplyid varchar(50) not null,
	employeeid varchar(100),
	transfercause varchar(500),
	transfertype varchar(100),
	transferdate varchar(100),
	olddeptid varchar(100),
	olddeptname varchar(100),
	oldposition varchar(100),
	oldpositionpay decimal(18,2),
	oldpositionfactor decimal(18,4),
	oldbasesalary decimal(18,2),
	oldbasesalaryfactor decimal(18,4),
	newdeptid varchar(100),
	newdeptname varchar(100),
	newposition varchar(100),
	newpositionpay decimal(18,2),
	newpositionfactor decimal(18,4),
	newbasesalary decimal(18,2),
	newbasesalaryfactor decimal(18,4),
	status varchar(100),
	description varchar(500),
	oldemployeetype varchar(100),
	oldpositiontype varchar(100),
	oldemployeestatus varchar(100),
	newemployeetype varchar(100),
	newpositiontype varchar(100),
	newemployeestatus varchar(100),
	oldpositionpayfactor decimal(18,4),
	newpositionpayfactor decimal(18,4),
	primary key (transferapplyid)
);

drop table if exists t_tryoutapply;
create table t_tryoutapply (
	tryoutapplyid varchar(50) not null,
	emprecruitid varchar(100),
	deptpositionid varchar(100),
	basesalary decimal(18,2),
	basesalaryfactor decimal(18,4),
	positionpay decimal(18,2),
	positionpayfactor decimal(18,4),
	startdate varchar(100),
	enddate varchar(100),
	status varchar(100),
	description varchar(500),
	isneedbed varchar(100),
	primary key (tryoutapplyid)
);

drop table if exists t_userinfo;
create table t_userinfo (
	userinfoid varchar(50) not null,
	userid varchar(100),
	employeeid varchar(100),
	deptpositionid varchar(100),
	primary key (userinfoid)
);

drop table if exists t_wantprogram;
create table t_wantprogram (
	deptpositionid varchar(50) not null,
	inreasoncout int,
	rcount int,
	degreedesire varchar(100),
	agedesire varchar(100),
	programcount int,
	description varchar(500),
	primary key (deptpositionid)
);

drop table if exists t_waterelecfees;
create table t_waterelecfees (
	waterelecfees varchar(50) not null,
	monthname varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	roomno varchar(100),
	dormitoryname varchar(100),
	bedno varchar(100),
	employeeno varchar(100),
	employeename varchar(100),
	WATERMETERSTART decimal(18,2),
	WATERMETEREND decimal(18,2),
	WATERPRICE decimal(18,2),
	WATERFEES decimal(18,2),
	ELECMETERSTART decimal(18,2),
	ELECMETEREND decimal(18,2),
	ELECPRICE decimal(18,2),
	ELECFEES decimal(18,2),
	MANAGEFEES decimal(18,2),
	ISCOUNTED varchar(100),
	DESCRIPTION varchar(500),
	WATERFEESallowance decimal(18,2),
	ELECPRICESallowance decimal(18,2),
	summoney decimal(18,2),
	roomid varchar(100),
	dormitoryid varchar(100),
	bedid varchar(100),
	deductwaterfee decimal(18,2),
	deductelecprice decimal(18,2),
	compensate decimal(18,2),
	primary key (waterelecfees)
);

drop table if exists t_website;
create table t_website (
	websiteid varchar(50) not null,
	websitename varchar(100),
	loginpage varchar(500),
	resumepage varchar(500),
	proxyname varchar(500),
	getuserstatuspage varchar(500),
	publishjobpage varchar(500),
	publishjobsuccesspage varchar(500),
	checkregisterpage varchar(500),
	registerpage varchar(500),
	getnewresumecountpage varchar(500),
	getnewresumelistpage varchar(500),
	getallresumelistpage varchar(500),
	welcomeform varchar(500),
	intervalsecondpage varchar(500),
	picturefolder varchar(500),
	description varchar(500),
	primary key (websiteid)
);

drop table if exists t_workexperience;
create table t_workexperience (
	workexperienceid varchar(50) not null,
	employeeid varchar(100),
	startdate varchar(100),
	enddate varchar(100),
	position varchar(100),
	company varchar(100),
	reason varchar(500),
	description varchar(500),
	primary key (workexperienceid)
);

drop table if exists t_worklength;
create table t_worklength (
	worklengthid varchar(50) not null,
	employeeid varchar(100),
	worktype varchar(100),
	worklength varchar(100),
	description varchar(500),
	primary key (worklengthid)
);

drop table if exists t_workprocedure;
create table t_workprocedure (
	workprocedureid varchar(50) not null,
	workprocedureno varchar(100),
	workprocedurename varchar(100),
	description varchar(500),
	primary key (workprocedureid)
);

-- ---------------------------------------------------------------------------------------------
-- Stored procedures the given SQL calls (as "exec name 'arg'"; on MariaDB: call name('arg')).
-- ---------------------------------------------------------------------------------------------

-- The month's water/electricity fees of each room split evenly among the people who lodged in
-- it during the month (lodging history plus current occupants), one row per person.
drop procedure if exists p_QueryWaterfeesElecfees;
create procedure p_QueryWaterfeesElecfees(in amonth varchar(20))
select o.roomid, o.bedid, r.dormitoryid, o.deductwaterfee, o.deductelecprice, o.compensate,
	amonth as monthname, o.startdate, o.enddate, r.roomno, dm.dormitoryname, bd.bedno,
	e.employeeno, e.employeename, o.employeeid,
	rf.watermeterstart as WATERMETERSTART, rf.watermeterend as WATERMETEREND, rf.waterprice as WATERPRICE,
	round(ifnull(rf.waterfees, 0) / o.n, 2) as WATERFEES,
	rf.elecmeterstart as ELECMETERSTART, rf.elecmeterend as ELECMETEREND, rf.elecprice as ELECPRICE,
	round(ifnull(rf.elecfees, 0) / o.n, 2) as ELECFEES,
	round(ifnull(rf.managefees, 0) / o.n, 2) as MANAGEFEES,
	rf.description as DESCRIPTION, r.WATERFEESallowance, r.ELECPRICESallowance,
	round((ifnull(rf.waterfees, 0) + ifnull(rf.elecfees, 0) + ifnull(rf.managefees, 0)) / o.n, 2) as summoney
from (
	select h.*, count(*) over (partition by h.roomid) as n
	from (
		select roomid, bedid, employeeid, startdate, enddate, deductwaterfee, deductelecprice, compensate
		from t_lodginghistory
		union all
		select roomid, bedid, employeeid, startdate, null, 0, 0, 0
		from t_bed where employeeid is not null and employeeid <> ''
	) h
	where h.startdate <= concat(amonth, '-31')
		and (h.enddate is null or h.enddate = '' or h.enddate >= concat(amonth, '-01'))
) o
	join t_roomfees rf on rf.roomid = o.roomid and rf.roomfeesmonth = amonth
	left join t_room r on o.roomid = r.roomid
	left join t_dormitory dm on r.dormitoryid = dm.dormitoryid
	left join t_bed bd on o.bedid = bd.bedid
	left join t_employee e on o.employeeid = e.employeeid
order by dm.dormitoryname, r.roomno, bd.bedno;

-- The rows to enter a month's room fees from: every room, its meters starting where the room's
-- latest earlier month ended, that month's unit prices and management fee, the fees still 0,
-- the room's allowances, its bed count and how many people live in it now.
drop procedure if exists p_lodgAddWaterfeesElecfees;
create procedure p_lodgAddWaterfeesElecfees(in amonth varchar(20))
select dm.dormitoryname, r.roomid, r.dormitoryid, r.roomno,
	ifnull(prev.watermeterend, 0) as watermeterstart, ifnull(prev.watermeterend, 0) as watermeterend,
	ifnull(prev.waterprice, 0) as danWaterPricee, 0.00 as WaterPricee,
	ifnull(prev.elecmeterend, 0) as elecmeterstart, ifnull(prev.elecmeterend, 0) as elecmeterend,
	ifnull(prev.elecprice, 0) as danElecPrice, 0.00 as ElecPrice,
	ifnull(prev.managefees, 0) as managefees,
	r.WATERFEESallowance, r.ELECPRICESallowance, r.bednumber,
	(select count(*) from t_bed b where b.roomid = r.roomid and b.employeeid is not null and b.employeeid <> '') as cout
from t_room r
	left join t_dormitory dm on r.dormitoryid = dm.dormitoryid
	left join t_roomfees prev on prev.roomfeesid = (
		select f.roomfeesid from t_roomfees f
		where f.roomid = r.roomid and f.roomfeesmonth < amonth
		order by f.roomfeesmonth desc limit 1)
order by dm.dormitoryname, r.roomno;

-- SQL Server's sp_recompile / sp_refreshview, which the custom-column BOs call after changing a
-- table's columns: MariaDB keeps no compiled plans and expands views when used, so nothing to do.
drop procedure if exists sp_recompile;
create procedure sp_recompile(in objname varchar(200)) do 0;

drop procedure if exists sp_refreshview;
create procedure sp_refreshview(in viewname varchar(200)) do 0;
-- ---------------------------------------------------------------------------------------------
-- Views. Employee views carry the department name, its order number and the parent department
-- names (parent1name..parent6name) where the given SQL reads them from the view itself; views the
-- given SQL joins with u_parentdepts carry none of these, so the joined names stay unambiguous.
-- "Active" employees are those whose status is not 离职.
-- ---------------------------------------------------------------------------------------------

create or replace view v_employeeall as
select
	e.employeeid, e.employeeno, e.employeename, e.sex, e.idcardno, e.birthday, e.people, e.marriage,
	e.politics, e.birthplace, e.lastschool, e.major, e.degree, e.pictureid, e.deptid, e.positionname,
	e.positionpay, e.title, e.positiontype, e.startdate, e.servicelength, e.basesalary, e.mobile,
	e.telephone, e.email, e.contactaddress, e.address, e.othercontact, e.description, e.status,
	e.outdate, e.bloodtype, e.computerlevel, e.foreignlanguage, e.languagelevel, e.urgentcontact,
	e.urgentperson, e.sourceworker, e.passeddate, e.iccardno, e.hassalary, e.positionpayfactor,
	e.employeetype, e.basesalaryfactor, e.leavetype, e.leavecause, e.oid, e.tempidcardno,
	d.deptname, d.ordernumber,
	p.parent1name, p.parent2name, p.parent3name, p.parent4name, p.parent5name, p.parent6name
from t_employee e
	left join u_department d on e.deptid = d.deptid
	left join u_parentdepts p on e.deptid = p.deptid;

create or replace view v_employee as
select
	e.employeeid, e.employeeno, e.employeename, e.sex, e.idcardno, e.birthday, e.people, e.marriage,
	e.politics, e.birthplace, e.lastschool, e.major, e.degree, e.pictureid, e.deptid, e.positionname,
	e.positionpay, e.title, e.positiontype, e.startdate, e.servicelength, e.basesalary, e.mobile,
	e.telephone, e.email, e.contactaddress, e.address, e.othercontact, e.description, e.status,
	e.outdate, e.bloodtype, e.computerlevel, e.foreignlanguage, e.languagelevel, e.urgentcontact,
	e.urgentperson, e.sourceworker, e.passeddate, e.iccardno, e.hassalary, e.positionpayfactor,
	e.employeetype, e.basesalaryfactor, e.leavetype, e.leavecause, e.oid, e.tempidcardno,
	d.deptname, d.ordernumber,
	p.parent1name, p.parent2name, p.parent3name, p.parent4name, p.parent5name, p.parent6name
from t_employee e
	left join u_department d on e.deptid = d.deptid
	left join u_parentdepts p on e.deptid = p.deptid
where e.status is null or e.status <> '离职';

create or replace view v_dissemployee as
select
	e.employeeid, e.employeeno, e.employeename, e.sex, e.idcardno, e.birthday, e.people, e.marriage,
	e.politics, e.birthplace, e.lastschool, e.major, e.degree, e.pictureid, e.deptid, e.positionname,
	e.positionpay, e.title, e.positiontype, e.startdate, e.servicelength, e.basesalary, e.mobile,
	e.telephone, e.email, e.contactaddress, e.address, e.othercontact, e.description, e.status,
	e.outdate, e.bloodtype, e.computerlevel, e.foreignlanguage, e.languagelevel, e.urgentcontact,
	e.urgentperson, e.sourceworker, e.passeddate, e.iccardno, e.hassalary, e.positionpayfactor,
	e.employeetype, e.basesalaryfactor, e.leavetype, e.leavecause, e.oid, e.tempidcardno,
	d.deptname, d.ordernumber, c.accountno,
	p.parent1name, p.parent2name, p.parent3name, p.parent4name, p.parent5name, p.parent6name
from t_employee e
	left join u_department d on e.deptid = d.deptid
	left join u_parentdepts p on e.deptid = p.deptid
	left join t_bankaccount c on e.employeeid = c.employeeid
where e.status = '离职';

-- 年龄: age in years from birthday; 详细工龄: service length in years and months from startdate.
create or replace view v_employeex as
select
	e.employeeid, e.employeeno, e.employeename, e.sex, e.idcardno, e.birthday, e.people, e.marriage,
	e.politics, e.birthplace, e.lastschool, e.major, e.degree, e.pictureid, e.deptid, e.positionname,
	e.positionpay, e.title, e.positiontype, e.startdate, e.servicelength, e.basesalary, e.mobile,
	e.telephone, e.email, e.contactaddress, e.address, e.othercontact, e.description, e.status,
	e.outdate, e.bloodtype, e.computerlevel, e.foreignlanguage, e.languagelevel, e.urgentcontact,
	e.urgentperson, e.sourceworker, e.passeddate, e.iccardno, e.hassalary, e.positionpayfactor,
	e.employeetype, e.basesalaryfactor, e.leavetype, e.leavecause, e.oid, e.tempidcardno,
	d.deptname, d.ordernumber,
	p.parent1name, p.parent2name, p.parent3name, p.parent4name, p.parent5name, p.parent6name,
	timestampdiff(year, e.birthday, curdate()) as 年龄,
	concat(timestampdiff(month, e.startdate, curdate()) div 12, '年',
		timestampdiff(month, e.startdate, curdate()) mod 12, '个月') as 详细工龄
from t_employee e
	left join u_department d on e.deptid = d.deptid
	left join u_parentdepts p on e.deptid = p.deptid
where e.status is null or e.status <> '离职';

-- 岗级: the position level whose base salary is the employee's; 薪级: the salary level of the
-- employee's department position whose salary is the employee's position pay.
create or replace view v_employeeposition as
select e.employeeid, e.employeeno, e.employeename, e.deptid, d.deptname, d.ordernumber, e.oid,
	p.parent1name, p.parent2name, p.parent3name, p.parent4name, p.parent5name, p.parent6name,
	dp.deptpositionid, e.positionname,
	(select min(pl.positionlevelname) from t_positionlevel pl where pl.basesalary = e.basesalary) as 岗级,
	(select min(sl.salarylevelname) from t_salarylevel sl where sl.deptpositionid = dp.deptpositionid and sl.salary = e.positionpay) as 薪级,
	e.basesalary, e.basesalaryfactor, e.positionpay, e.positionpayfactor, e.startdate, e.passeddate, e.status
from t_employee e
	left join u_department d on e.deptid = d.deptid
	left join u_parentdepts p on e.deptid = p.deptid
	left join t_deptposition dp on dp.deptid = e.deptid and dp.positionname = e.positionname
where e.status is null or e.status <> '离职';

-- The employee print: every employee with the photo kept in t_document (t_employee.pictureid).
create or replace view v_employeerpt as
select
	e.employeeid, e.employeeno, e.employeename, e.sex, e.idcardno, e.birthday, e.people, e.marriage,
	e.politics, e.birthplace, e.lastschool, e.major, e.degree, e.pictureid, e.deptid, e.positionname,
	e.positionpay, e.title, e.positiontype, e.startdate, e.servicelength, e.basesalary, e.mobile,
	e.telephone, e.email, e.contactaddress, e.address, e.othercontact, e.description, e.status,
	e.outdate, e.bloodtype, e.computerlevel, e.foreignlanguage, e.languagelevel, e.urgentcontact,
	e.urgentperson, e.sourceworker, e.passeddate, e.iccardno, e.hassalary, e.positionpayfactor,
	e.employeetype, e.basesalaryfactor, e.leavetype, e.leavecause, e.oid, e.tempidcardno,
	d.deptname, d.ordernumber, doc.sourcefile
from t_employee e
	left join u_department d on e.deptid = d.deptid
	left join t_document doc on doc.documentid = e.pictureid;

create or replace view v_deptpositemployeecount as
select dp.deptpositionid, dp.deptid, dp.positionname,
	(select count(*) from t_employee e where e.deptid = dp.deptid and e.positionname = dp.positionname
		and (e.status is null or e.status <> '离职')) as employeecount,
	dp.establishment, dp.description, dp.documentid
from t_deptposition dp;

create or replace view v_wantprogram as
select d.deptid, d.deptname, d.manager, dp.deptpositionid, dp.positionname,
	w.inreasoncout, w.rcount, w.degreedesire, w.agedesire, w.programcount, w.description
from u_department d
	left join t_deptposition dp on dp.deptid = d.deptid
	left join t_wantprogram w on w.deptpositionid = dp.deptpositionid;

create or replace view v_contract as
select c.*, e.employeeno, e.employeename, e.deptid, d.deptname
from t_contract c
	left join t_employee e on c.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid;

create or replace view v_document as
select doc.documentid, doc.employeeid, doc.documentname, doc.documenttype, doc.filename, doc.iscopied,
	doc.reminderdate, doc.createdate, doc.changedate, doc.description, doc.associatedid,
	e.employeeno, e.employeename, e.deptid, d.deptname
from t_document doc
	left join t_employee e on doc.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid;

create or replace view v_education as
select x.*, e.employeeno, e.employeename, e.deptid, d.deptname
from t_education x
	left join t_employee e on x.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid;

create or replace view v_workexperience as
select x.*, e.employeeno, e.employeename, e.deptid, d.deptname
from t_workexperience x
	left join t_employee e on x.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid;

create or replace view v_training as
select x.*, e.employeeno, e.employeename, e.deptid, d.deptname, e.status as 员工状态,
	p.parent1name, p.parent2name, p.parent3name, p.parent4name, p.parent5name, p.parent6name
from t_training x
	left join t_employee e on x.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid
	left join u_parentdepts p on e.deptid = p.deptid;

create or replace view v_reward as
select x.*, e.employeeno, e.employeename, e.positionname, e.deptid, d.deptname, e.status as 员工状态,
	p.parent1name, p.parent2name, p.parent3name, p.parent4name, p.parent5name, p.parent6name
from t_reward x
	left join t_employee e on x.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid
	left join u_parentdepts p on e.deptid = p.deptid;

create or replace view v_transfer as
select x.*, e.employeeno, e.employeename, e.deptid, d.deptname
from t_transfer x
	left join t_employee e on x.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid;

create or replace view v_transfer1 as
select td.transferdetailid, td.transferid, td.itemtype, td.itemname, td.itemenname, td.oldvalue, td.newvalue,
	td.olddisplay, td.newdisplay, td.employeeid,
	t.transferno, t.transfername, t.effectdate, t.status, t.auditor, t.description, t.submitdate,
	e.employeeno, e.employeename, e.positionname, e.deptid, d.deptname, e.status as 员工状态,
	p.parent1name, p.parent2name, p.parent3name, p.parent4name, p.parent5name, p.parent6name
from t_transfer1detail td
	left join t_transfer1 t on td.transferid = t.transferid
	left join t_employee e on td.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid
	left join u_parentdepts p on e.deptid = p.deptid;

create or replace view v_parttimejob as
select x.parttimejobid, x.employeeid, x.deptid, x.positionname, x.startdate, x.enddate, x.accountid,
	cast(null as char(100)) as accountname, x.description,
	e.employeeno, e.employeename, e.deptid as fromdeptid, d.deptname
from t_parttimejob x
	left join t_employee e on x.employeeid = e.employeeid
	left join u_department d on x.deptid = d.deptid;

create or replace view v_borrow as
select b.*, e.deptid, d.deptname
from t_borrow b
	left join t_employee e on b.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid;

create or replace view v_borrowdetail as
select bd.borrowdetailsid, bd.borrowid, bd.resid, bd.resourcename, bd.units, bd.price, bd.amount, bd.total,
	bd.needreturn, bd.hasreturn, bd.returndate, bd.description,
	b.employeeid, b.employeeno, b.employeename, b.borrowdate, b.warehouseman, b.assessor, b.status,
	e.deptid, d.deptname
from t_borrowdetail bd
	left join t_borrow b on bd.borrowid = b.borrowid
	left join t_employee e on b.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid;

-- Beds with their room, dormitory and occupant.
create or replace view v_lodging as
select b.bedid, dm.dormitoryname, dm.dormitoryaddress, dm.telephone, r.roomno, b.bedno, b.bedstatus, b.startdate,
	e.employeeno, e.employeename, b.employeeid, e.deptid, r.honor, r.equipment, b.description, b.roomid,
	d.deptname, r.dormitoryid
from t_bed b
	left join t_room r on b.roomid = r.roomid
	left join t_dormitory dm on r.dormitoryid = dm.dormitoryid
	left join t_employee e on b.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid;

-- Per room: beds, occupied beds, free beds.
create or replace view v_lodgingstastics as
select dm.dormitoryname as 宿舍名称, r.roomno as 房间号,
	(select count(*) from t_bed b where b.roomid = r.roomid) as 床位数,
	(select count(*) from t_bed b where b.roomid = r.roomid and b.employeeid is not null and b.employeeid <> '') as 已住床位数,
	(select count(*) from t_bed b where b.roomid = r.roomid and (b.employeeid is null or b.employeeid = '')) as 空余床位数
from t_room r
	left join t_dormitory dm on r.dormitoryid = dm.dormitoryid;

-- Who lodged in which room when: the history, and the current occupants (no end date).
create or replace view v_roomhuman as
select h.roomid, h.bedid, h.employeeid, h.startdate, h.enddate from t_lodginghistory h
union all
select b.roomid, b.bedid, b.employeeid, b.startdate, null from t_bed b
where b.employeeid is not null and b.employeeid <> '';

create or replace view v_employeefees as
select f.*, e.employeeno, e.employeename, e.status, e.deptid, d.deptname,
	dm.dormitoryname, r.roomno, b.bedno
from t_employeefees f
	left join t_employee e on f.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid
	left join t_bed b on b.employeeid = f.employeeid
	left join t_room r on b.roomid = r.roomid
	left join t_dormitory dm on r.dormitoryid = dm.dormitoryid;

create or replace view v_leaveapply as
select x.*, e.employeeno, e.employeename, e.positionname, e.deptid, d.deptname
from t_leaveapply x
	left join t_employee e on x.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid;

create or replace view v_endtryoutapply as
select x.*, e.employeeno, e.employeename, e.positionname, e.deptid, d.deptname
from t_endtryoutapply x
	left join t_employee e on x.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid;

create or replace view v_recoverapply as
select x.*, e.employeeno, e.employeename
from t_recoverapply x
	left join t_employee e on x.employeeid = e.employeeid;

create or replace view v_transferapply as
select x.*, e.employeeno, e.employeename, e.deptid, d.deptname
from t_transferapply x
	left join t_employee e on x.employeeid = e.employeeid
	left join u_department d on e.deptid = d.deptid;

create or replace view v_recruitapply as
select x.*, dp.deptid, dp.positionname, d.deptname
from t_recruitapply x
	left join t_deptposition dp on x.deptpositionid = dp.deptpositionid
	left join u_department d on dp.deptid = d.deptid;

create or replace view v_recruitlist as
select x.*, dp.deptid, dp.positionname, d.deptname
from t_recruitlist x
	left join t_deptposition dp on x.deptpositionid = dp.deptpositionid
	left join u_department d on dp.deptid = d.deptid;

create or replace view v_recruitplan as
select x.*, d.deptname
from t_recruitplan x
	left join u_department d on x.deptid = d.deptid;

create or replace view v_recruitaudit as
select x.*, d.deptname, r.employeename, r.sex, r.idcardno
from t_recruitaudit x
	left join t_emprecruit r on x.recruitid = r.recruitid
	left join u_department d on x.deptid = d.deptid;

-- A flow object's log, with the acting user and the employee linked to that user.
create or replace view v_flowlog_employee as
select l.flowlogid, l.flowid, l.flowobjectid, l.activitydate, u.username, e.employeename,
	a.activityname, s.statusname, l.description
from u_flowlog l
	left join u_user u on l.userid = u.userid
	left join t_userinfo ui on ui.userid = l.userid
	left join t_employee e on ui.employeeid = e.employeeid
	left join u_activity a on l.activityid = a.activityid
	left join u_status s on l.statusid = s.statusid;

-- The items of the employee statistics (EmployeeAnalyseForm, statistic 员工信息统计): the fields it groups by and sums.
insert ignore into s_statitem (statitemid, statname, statitemname, tablename, fieldname, isnumber, isgroup) values
	('hr1', '员工信息统计', '部门', 'v_employee', 'deptname', '否', '是'),
	('hr2', '员工信息统计', '性别', 'v_employee', 'sex', '否', '是'),
	('hr3', '员工信息统计', '学历', 'v_employee', 'degree', '否', '是'),
	('hr4', '员工信息统计', '职务', 'v_employee', 'positionname', '否', '是'),
	('hr5', '员工信息统计', '员工类型', 'v_employee', 'employeetype', '否', '是'),
	('hr6', '员工信息统计', '基本工资', 'v_employee', 'basesalary', '是', '否'),
	('hr7', '员工信息统计', '工龄', 'v_employee', 'servicelength', '是', '否');
