-- Framework tables (part 009 rennenex): users, roles and privileges, departments, kinds and types,
-- system and user parameters, flows, files, regions, statistics and report definitions, and the
-- id counter behind IDBAccess.GetNewId. Column names follow the En column structs / BO properties.
-- Seed rows: the administrator (admin / admin), the root department, the kinds and system
-- parameters the code looks up by name (职务类型 is kind 48, as 014 names it), and the modules
-- the shells check by name (granted to the administrators' role).

create table if not exists s_newid (
	tablename varchar(100) not null primary key,
	currentid bigint not null default 0
);

create table if not exists u_role (
	roleid varchar(50) not null primary key,
	rolename varchar(100),
	description varchar(500)
);

create table if not exists u_user (
	userid varchar(50) not null primary key,
	roleid varchar(50),
	username varchar(100),
	password varchar(100),
	userstatus varchar(20),
	description varchar(500),
	encodepwd varchar(200),
	userdesk longblob,
	deskposition varchar(50),
	key (username)
);

create table if not exists u_module (
	moduleid varchar(50) not null primary key,
	parentmoduleid varchar(50),
	enmodulename varchar(100),
	modulename varchar(100),
	url varchar(500),
	ordercolumn varchar(20),
	description varchar(500)
);

create table if not exists u_process (
	processid varchar(50) not null primary key,
	moduleid varchar(50),
	processname varchar(100),
	description varchar(500)
);

create table if not exists u_rolemodule (
	rolemoduleid varchar(50) not null primary key,
	roleid varchar(50),
	moduleid varchar(50)
);

create table if not exists u_roleprocess (
	roleprocessid varchar(50) not null primary key,
	roleid varchar(50),
	processid varchar(50)
);

create table if not exists u_role_activity (
	role_activityid varchar(50) not null primary key,
	roleid varchar(50),
	activityid varchar(50)
);

create or replace view v_rolemodule as
	select a.rolemoduleid, a.roleid, r.rolename, a.moduleid, m.parentmoduleid, m.enmodulename, m.modulename, m.url, m.ordercolumn
	from u_rolemodule a join u_module m on a.moduleid = m.moduleid left join u_role r on a.roleid = r.roleid;

create table if not exists u_department (
	deptid varchar(50) not null primary key,
	deptname varchar(100),
	parentdeptid varchar(50),
	manager varchar(50),
	parentmanager varchar(50),
	telephone varchar(50),
	description varchar(500),
	status varchar(20),
	ordernumber varchar(20)
);

create table if not exists u_parentdepts (
	deptid varchar(50) not null primary key,
	parent1name varchar(100),
	parent2name varchar(100),
	parent3name varchar(100),
	parent4name varchar(100),
	parent5name varchar(100),
	parent6name varchar(100)
);

create table if not exists u_orglevel (
	orglevelid int not null primary key,
	orglevelname varchar(100),
	description varchar(500)
);

create table if not exists u_portalmember (
	portalmemberid varchar(50) not null primary key,
	userid varchar(50),
	associatedid varchar(50),
	description varchar(500)
);

create table if not exists u_userparam (
	userparamid varchar(50) not null primary key,
	userid varchar(50),
	paramname varchar(100),
	paramvalue varchar(1000),
	description varchar(500)
);

create table if not exists s_systemparam (
	paramid varchar(50) not null primary key,
	paramname varchar(100),
	paramvalue varchar(1000),
	description varchar(500)
);

create table if not exists s_system (
	systemid varchar(50) not null primary key,
	systemname varchar(100),
	chinesename varchar(100),
	description varchar(500),
	startdate varchar(20),
	enddate varchar(20),
	manager varchar(50)
);

create table if not exists s_kind (
	kindid int not null primary key,
	kindname varchar(100),
	parentkindid varchar(50),
	attr1 varchar(200),
	attr2 varchar(200),
	attr3 varchar(200),
	description varchar(500)
);

create table if not exists s_type (
	typeid int not null primary key,
	typename varchar(100),
	kindid varchar(50),
	parenttypeid varchar(50),
	attr1 varchar(200),
	attr2 varchar(200),
	attr3 varchar(200),
	description varchar(500),
	key (kindid)
);

create table if not exists s_querynode (
	querynodeid varchar(50) not null primary key,
	querynodename varchar(100),
	queryname varchar(100),
	tablename varchar(100),
	fieldname varchar(100),
	fieldtype varchar(50),
	kindname varchar(100),
	querydialog varchar(200),
	isvisible varchar(10)
);

create table if not exists s_file (
	fileid varchar(50) not null primary key,
	filename varchar(200),
	filetype varchar(50),
	physicalname varchar(200),
	createdate varchar(20),
	changedate varchar(20),
	iszipped varchar(10),
	description varchar(500),
	content longblob
);

create table if not exists s_updatefile (
	updatefileid varchar(50) not null primary key,
	versionnos varchar(200),
	filename varchar(200),
	description varchar(500)
);

create table if not exists u_flow (
	flowid varchar(50) not null primary key,
	flowname varchar(100),
	description varchar(500),
	flowtype varchar(50)
);

create table if not exists u_flow_file (
	flow_fileid varchar(50) not null primary key,
	flowid varchar(50),
	fileid varchar(50)
);

create table if not exists u_status (
	statusid varchar(50) not null primary key,
	flowid varchar(50),
	statusname varchar(100),
	description varchar(500)
);

create table if not exists u_activity (
	activityid varchar(50) not null primary key,
	flowid varchar(50),
	activityname varchar(100),
	description varchar(500),
	isaction varchar(10)
);

create table if not exists u_activity_status (
	activity_statusid varchar(50) not null primary key,
	activityid varchar(50),
	statusid varchar(50)
);

create table if not exists u_status_activity (
	status_activityid varchar(50) not null primary key,
	statusid varchar(50),
	activityid varchar(50)
);

create table if not exists u_flowlog (
	flowlogid varchar(50) not null primary key,
	flowid varchar(50),
	userid varchar(50),
	activityid varchar(50),
	statusid varchar(50),
	activitydate varchar(20),
	flowobjectid varchar(50),
	description varchar(500),
	key (flowid, flowobjectid)
);

create table if not exists s_province (
	provinceid varchar(10) not null primary key,
	provincename varchar(100)
);

create table if not exists s_city (
	cityid varchar(10) not null primary key,
	cityname varchar(100)
);

create table if not exists s_county (
	countyid varchar(10) not null primary key,
	countyname varchar(100)
);

create table if not exists s_statitem (
	statitemid varchar(50) not null primary key,
	statname varchar(100),
	statitemname varchar(100),
	tablename varchar(100),
	fieldname varchar(100),
	statsql varchar(2000),
	isnumber varchar(10),
	isgroup varchar(10),
	description varchar(500)
);

create table if not exists s_reportmodule (
	reportmoduleid varchar(50) not null primary key,
	reportmodulename varchar(100),
	modulename varchar(100),
	description varchar(500)
);

create table if not exists s_reporttemplate (
	reporttemplateid varchar(50) not null primary key,
	reportmoduleid varchar(50),
	reporttemplatename varchar(100),
	fileid varchar(50),
	filename varchar(200),
	templatetype varchar(50)
);

create table if not exists s_rmoduleparams (
	rmoduleparamsid varchar(50) not null primary key,
	reportmoduleid varchar(50),
	paramname varchar(100),
	displayname varchar(100),
	datatype varchar(50),
	description varchar(500)
);

create table if not exists s_rtempparams (
	rtempparamsid varchar(50) not null primary key,
	reporttemplateid varchar(50),
	paramname varchar(100),
	displayname varchar(100),
	datatype varchar(50),
	defaultvalue varchar(200),
	description varchar(500)
);

-- Seed rows
insert ignore into u_role (roleid, rolename, description) values ('1', '系统管理员', '系统管理员');
insert ignore into u_user (userid, roleid, username, password, userstatus, description) values ('1', '1', 'admin', 'admin', '正常', '系统管理员');
insert ignore into u_department (deptid, deptname, parentdeptid, status, ordernumber) values ('1', '本公司', '-1', '正常', '1');
insert ignore into u_parentdepts (deptid, parent1name) values ('1', '本公司');
insert ignore into s_kind (kindid, kindname, parentkindid) values
	('1', '员工类型', '0'), ('48', '职务类型', '0'), ('3', '工种类型', '0'), ('4', '当前状态', '0'),
	('5', '复职类型', '0'), ('6', '产品规格', '0'), ('7', '产品型号', '0');
insert ignore into s_systemparam (paramid, paramname, paramvalue, description) values
	('1', '企业名称', '本公司', '打印和报表上的企业名称'),
	('2', '提醒提前天数', '3', '工作提醒提前的天数'),
	('3', 'dbversion', '1.0', '数据库版本');
insert ignore into u_module (moduleid, parentmoduleid, modulename, ordercolumn) values
	('1', '0', '人力资源管理系统', '01'),
	('2', '1', '组织结构管理', '02'), ('3', '1', '人事档案管理', '03'), ('4', '1', '薪酬管理', '04'), ('5', '1', '系统操作管理', '05'),
	('6', '2', '企业基本信息', '06'), ('7', '2', '部门结构信息', '07'), ('8', '2', '企业职务配置', '08'),
	('9', '3', '人员信息', '09'), ('10', '3', '离职档案', '10'), ('11', '3', '统计分析', '11'),
	('12', '4', '薪酬帐套建立', '12'), ('13', '4', '人员账套配置', '13'), ('14', '4', '人员薪酬管理', '14'), ('15', '4', '薪酬历史查询', '15'), ('16', '4', '计件工资', '16'),
	('21', '4', '保险登记', '21'), ('22', '4', '投保记录', '22'), ('23', '4', '考核帐套', '23'), ('24', '4', '考核项目', '24'), ('25', '4', '考核规则', '25'),
	('17', '5', '数据库操作', '17'), ('18', '5', '用户角色', '18'), ('19', '5', '权限管理', '19'), ('20', '5', '修改密码', '20');
insert ignore into u_rolemodule (rolemoduleid, roleid, moduleid) values
	('1', '1', '1'), ('2', '1', '2'), ('3', '1', '3'), ('4', '1', '4'), ('5', '1', '5'), ('6', '1', '6'), ('7', '1', '7'),
	('8', '1', '8'), ('9', '1', '9'), ('10', '1', '10'), ('11', '1', '11'), ('12', '1', '12'), ('13', '1', '13'), ('14', '1', '14'),
	('15', '1', '15'), ('16', '1', '16'), ('17', '1', '17'), ('18', '1', '18'), ('19', '1', '19'), ('20', '1', '20'),
	('21', '1', '21'), ('22', '1', '22'), ('23', '1', '23'), ('24', '1', '24'), ('25', '1', '25');
insert ignore into s_reportmodule (reportmoduleid, reportmodulename, modulename) values
	('1', '费用录入', '后勤管理'), ('2', '费用明细', '后勤管理'), ('3', '物品领用', '后勤管理'),
	('4', '保险登记管理', '社保福利管理'), ('5', '投保记录管理', '社保福利管理'),
	('6', '人员账套配置', '薪酬管理'), ('7', '计件工资', '薪酬管理');
