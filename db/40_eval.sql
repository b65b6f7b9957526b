-- 005 evalbusinessbi: appraisal tables (t_<entity>, columns from the En column structs)
CREATE TABLE IF NOT EXISTS t_evaluationaccount (
	evaluationaccountid int NOT NULL PRIMARY KEY,
	accountname varchar(100) NULL,
	cycletype varchar(100) NULL,
	objecttype varchar(100) NULL,
	typeclass varchar(100) NULL,
	status varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_evaluationaccount_dept (
	evaluationaccount_deptid int NOT NULL PRIMARY KEY,
	evaluationaccountid int NULL,
	deptid int NULL
);
CREATE TABLE IF NOT EXISTS t_department (
	deptid int NOT NULL PRIMARY KEY,
	deptname varchar(100) NULL,
	parentdeptid int NULL,
	manager varchar(100) NULL,
	telephone varchar(100) NULL,
	description varchar(500) NULL,
	status varchar(100) NULL
);
CREATE TABLE IF NOT EXISTS t_recordproperty (
	recordpropertyid int NOT NULL PRIMARY KEY,
	evaluationaccountid int NULL,
	propertyname varchar(100) NULL,
	valuetype varchar(100) NULL,
	defaultvalue varchar(100) NULL,
	displayformular varchar(2000) NULL,
	dbformular varchar(2000) NULL,
	description varchar(500) NULL,
	ordered int NULL
);
CREATE TABLE IF NOT EXISTS t_indicator (
	indicatorid int NOT NULL PRIMARY KEY,
	evaluationaccountid int NULL,
	propertygroupid int NULL,
	indicatorname varchar(100) NULL,
	parentindicatorid int NULL,
	description varchar(500) NULL,
	orderid int NULL,
	indicatoridtype varchar(100) NULL,
	indicatorpath varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_propertygroup (
	propertygroupid int NOT NULL PRIMARY KEY,
	groupname varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_indicatorproperty (
	indicatorpropertyid int NOT NULL PRIMARY KEY,
	propertygroupid int NULL,
	propertyname varchar(100) NULL,
	valuetype varchar(100) NULL,
	propertytype varchar(100) NULL,
	digit int NULL,
	summaryfunction varchar(100) NULL,
	description varchar(500) NULL,
	ordered int NULL
);
CREATE TABLE IF NOT EXISTS t_defaultvalue (
	defaultvalueid int NOT NULL PRIMARY KEY,
	indicatorid int NULL,
	indicatorpropertyid int NULL,
	defaultvalue decimal(18,4) NULL,
	defaulttextvalue varchar(500) NULL,
	displayformular varchar(2000) NULL,
	dbformular varchar(2000) NULL,
	levelgroupid int NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_levelgroup (
	levelgroupid int NOT NULL PRIMARY KEY,
	levelgroupname varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_evaluation (
	evaluationid int NOT NULL PRIMARY KEY,
	evaluationaccountid int NULL,
	evaluationname varchar(100) NULL,
	effectivedate varchar(30) NULL,
	expirationdate varchar(30) NULL,
	startdate varchar(30) NULL,
	enddate varchar(30) NULL,
	status varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_evaluationrecord (
	evaluationrecordid int NOT NULL PRIMARY KEY,
	evaluationid int NULL,
	objectid int NULL,
	status varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_leveldetail (
	leveldetailid int NOT NULL PRIMARY KEY,
	levelgroupid int NULL,
	leveldetailname varchar(100) NULL,
	description varchar(500) NULL,
	levevalue decimal(18,4) NULL
);
CREATE TABLE IF NOT EXISTS t_evaluationobject (
	evaluationobjectid int NOT NULL PRIMARY KEY,
	evaluationaccountid int NULL,
	objectid int NULL
);
CREATE TABLE IF NOT EXISTS t_indicatordetail (
	indicatordetailid int NOT NULL PRIMARY KEY,
	indicatorid int NULL,
	detailname varchar(100) NULL,
	detailvalue decimal(18,4) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_recordpropertyvalue (
	recordpropertyid int NULL,
	evaluationrecordid int NULL,
	propertyvalue decimal(18,4) NULL,
	textvalue varchar(500) NULL,
	recordpropertyvalueid int NOT NULL PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS t_indicatorpropertyvalue (
	evaluationid int NULL,
	indicatorid int NULL,
	indicatorpropertyid int NULL,
	evaluationdate varchar(30) NULL,
	objectid int NULL,
	propertyvalue decimal(18,4) NULL,
	textvalue varchar(500) NULL,
	assessor int NULL,
	status varchar(100) NULL,
	description varchar(500) NULL,
	indicatorpropertyvalueid int NOT NULL PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS t_evaluationdetailvalue (
	evaluationdetailvalueid int NOT NULL PRIMARY KEY,
	evaluationid int NULL,
	evaluationdate varchar(30) NULL,
	objectid int NULL,
	indicatorid int NULL,
	detailname varchar(100) NULL,
	etailvalue decimal(18,4) NULL,
	assessor int NULL,
	status varchar(100) NULL,
	description varchar(500) NULL
);
CREATE TABLE IF NOT EXISTS t_evaluationrelation (
	evaluationrelationid int NOT NULL PRIMARY KEY,
	indicatorpropertyid int NULL,
	indicatorid int NULL,
	objectid int NULL,
	assessor int NULL
);
-- t_employee is 013's (db/20_hr.sql): it holds every column of EmployeeEnColumn, deptname and tempidcardno included
