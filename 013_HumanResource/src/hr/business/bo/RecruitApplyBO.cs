/*
 * Adds workflow behaviour to the recruitment-request business object: its properties expose the
 * flow's ID, name, object ID and status, and three public Fire methods raise the flow events. On
 * construction the object binds to the flow named in the constructor, creates a recruit-list
 * business object and subscribes to that object's errors. When a BeforeActivity event arrives for
 * an activity that FlowHelper reports as an action, Accept reloads the request and inserts a
 * matching recruit-list record, and a failure cancels the activity. QueryByCondition reads from
 * the v_recruitapply view instead of a table.
 */
using System;
using rennenex.business;
using rennenex.flow;
using rennenex.db;

namespace hr.business.bo {
    /// <summary>
    /// 基本业务对象：招人申请
    /// </summary>
    public class RecruitApplyBO : DefaultRecruitApplyBO, hr.business.bi.RecruitApplyBI {
        private string _flowid;
        private string _flowname;
        public event StatusChangedEventHandler OnStatusChanged;
        public event BeforeActivityEventHandler OnBeforeActivity;
        public event StatusChangedEventHandler OnAction;
    
        /// <summary>
        /// Worked out on every read from DEPTPOSITIONID through the business factory's
        /// DeptPositionBI; the setter discards the value.
        /// </summary>
        public string DeptID {
            get {
                string deptid = humanresource.business.ABusinessFactory.BusinessFactory.DeptPositionBI.GetDeptIDByID(this.DEPTPOSITIONID);
                return deptid;
            }
            set {
            }
        }

        /// <summary>
        /// FlowID and FlowName keep each other in step: setting either one looks up the other
        /// through FlowHelper.
        /// </summary>
        public string FlowID {
            get {
                return this._flowid;
            }
            set {
                this._flowid = value;
                this._flowname = this._flowhelper.GetFlowNameByID(value);
            }
        }

        /// <summary>
        /// The flow object ID is the record's own ID, IDValue.
        /// </summary>
        public string FlowObjectID {
            get {
                return this.IDValue;
            }
            set {
                this.IDValue = value;
            }
        }

        public string FlowName {
            get {
                return this._flowname;
            }
            set {
                this._flowname = value;
                this._flowid = this._flowhelper.GetFlowIDByName(value);
            }
        }

        /// <summary>
        /// Setting the status saves the whole record at once through Update, so a status change
        /// also writes any other property values not yet saved.
        /// </summary>
        public string CurrentStatus {
            get {
                return this.STATUS;
            }
            set {
                this.STATUS = value;
                this.Update();
            }
        }

        /// <summary>
        /// These raise the events directly; the constructor subscribes a handler to each event, so
        /// none is null on a newly built object.
        /// </summary>
        public void FireStatusChanged(object sender, StatusChangedEventArgs e) {
            this.OnStatusChanged(sender, e);
        }

        public void FireBeforeActivity(object sender, BeforeActivityEventArgs e) {
            this.OnBeforeActivity(sender, e);
        }

        public void FireAction(object sender, StatusChangedEventArgs e) {
            this.OnAction(sender, e);
        }
        
        /// <summary>
        /// Field initializers run before the constructor body, so _flowhelper and _recruitlistbi
        /// already exist when the constructor sets FlowName and hooks the error event.
        /// </summary>
        private FlowHelper _flowhelper = new FlowHelper();

        private hr.business.bi.RecruitListBI _recruitlistbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateRecruitListBI();
        
        /// <summary>
        /// Setting FlowName here also resolves FlowID. Errors raised by the recruit-list object are
        /// passed on to this object's ProcessException.
        /// </summary>
        public RecruitApplyBO() : base() {
            this.OnBeforeActivity += new BeforeActivityEventHandler(this.RecruitApplyBO_FireBeforeActivity);
            this.OnStatusChanged += new StatusChangedEventHandler(this.RecruitApplyBO_FireStatusChanged);
            this.OnAction += new StatusChangedEventHandler(this.RecruitApplyBO_OnAction);
            this.FlowName = "招人申请流程";
            this._recruitlistbi.FireBusinessError += new BusinessErrorEventHandler(this.bi_FireBusinessError);
        }

        /// <summary>
        /// Follows the same pattern as the base query but reads the v_recruitapply view, whose
        /// columns include deptid and deptname. It returns null if the query fails.
        /// </summary>
        public override System.Data.DataView QueryByCondition(string strWhere) {
            System.Data.DataView dvReturn = null;
            try {
                string strSql = "SELECT recruitapplyid,deptid,deptname,positionname,recruitcount,recruitreason,startdate,sex,marriage,agefrom,ageto,degree,major,language,languagelevel,computerlevel,experience,relatedexperience,character,technical,others,status,description FROM v_recruitapply";
                if (strWhere != null && strWhere.Length != 0) {
                    strSql += " WHERE " + strWhere; 
                }
                dvReturn = DBAccessFactory.GetDBAccess(null).QueryDataView(strSql,"v_recruitapply");
                if (this.IsShowChineseColumnName) {
                    dvReturn.Table.Columns["recruitapplyid"].Caption = "招人申请编号";
                    dvReturn.Table.Columns["deptid"].Caption = "部门编号";
                    dvReturn.Table.Columns["deptname"].Caption = "部门名称";
                    dvReturn.Table.Columns["positionname"].Caption = "职务名称";
                    dvReturn.Table.Columns["recruitcount"].Caption = "增补名额";
                    dvReturn.Table.Columns["recruitreason"].Caption = "增补理由";
                    dvReturn.Table.Columns["startdate"].Caption = "希望到岗日期";
                    dvReturn.Table.Columns["sex"].Caption = "性别";
                    dvReturn.Table.Columns["marriage"].Caption = "婚姻";
                    dvReturn.Table.Columns["agefrom"].Caption = "年龄从";
                    dvReturn.Table.Columns["ageto"].Caption = "年龄到";
                    dvReturn.Table.Columns["degree"].Caption = "学历";
                    dvReturn.Table.Columns["major"].Caption = "专业";
                    dvReturn.Table.Columns["language"].Caption = "外文";
                    dvReturn.Table.Columns["languagelevel"].Caption = "外文程度";
                    dvReturn.Table.Columns["computerlevel"].Caption = "计算机程度";
                    dvReturn.Table.Columns["experience"].Caption = "一般经验";
                    dvReturn.Table.Columns["relatedexperience"].Caption = "相关经验";
                    dvReturn.Table.Columns["character"].Caption = "性格";
                    dvReturn.Table.Columns["technical"].Caption = "技能";
                    dvReturn.Table.Columns["others"].Caption = "特殊要求";
                    dvReturn.Table.Columns["status"].Caption = "当前状态";
                    dvReturn.Table.Columns["description"].Caption = "备注";
                }   
            }
            catch (Exception ex) {
                this.ProcessException("检索数据集失败", ex.Message);
            }
            return dvReturn;	
        }
        
        /// <summary>
        /// Reloads this request with Retrieve, copies its hiring requirements onto the recruit-list
        /// object and inserts that object. It returns false if the request cannot be loaded or the
        /// insert fails, and the recruit-list field keeps the copied values between calls.
        /// </summary>
        public bool Accept() {
            bool bReturn = false;
            if (this.Retrieve()) {
                this._recruitlistbi.AGEFROM = this.AGEFROM;
                this._recruitlistbi.AGETO = this.AGETO;
                this._recruitlistbi.CHARACTER = this.CHARACTER;
                this._recruitlistbi.COMPUTERLEVEL = this.COMPUTERLEVEL;
                this._recruitlistbi.DEGREE = this.DEGREE;
                this._recruitlistbi.DEPTPOSITIONID = this.DEPTPOSITIONID;
                this._recruitlistbi.EXPERIENCE = this.EXPERIENCE;
                this._recruitlistbi.LANGUAGE = this.LANGUAGE;
                this._recruitlistbi.LANGUAGELEVEL = this.LANGUAGELEVEL;
                this._recruitlistbi.MAJOR = this.MAJOR;
                this._recruitlistbi.MARRIAGE = this.MARRIAGE;
                this._recruitlistbi.OTHERS = this.OTHERS;
                this._recruitlistbi.RECRUITCOUNT = this.RECRUITCOUNT;
                this._recruitlistbi.RECRUITREASON = this.RECRUITREASON;
                this._recruitlistbi.RELATEDEXPERIENCE = this.RELATEDEXPERIENCE;
                this._recruitlistbi.SEX = this.SEX;
                this._recruitlistbi.STARTDATE = this.STARTDATE;
                this._recruitlistbi.TECHNICAL = this.TECHNICAL;
                this._recruitlistbi.VALIDDATE = this.VALIDDATE;
                if (this._recruitlistbi.Insert()) {
                    bReturn = true;
                }
            }
            return bReturn;
        }
        
        /// <summary>
        /// Only activities that FlowHelper classifies as actions trigger Accept. Setting e.Cancel
        /// passes the failure back to whoever raised the event.
        /// </summary>
        private void RecruitApplyBO_FireBeforeActivity(object sender, BeforeActivityEventArgs e) {
            if (this._flowhelper.IsAction(e.ActivityID)) {
                if (!this.Accept()) {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Subscribed in the constructor but empty, so raising OnStatusChanged or OnAction has no
        /// effect beyond any handlers added later.
        /// </summary>
        private void RecruitApplyBO_FireStatusChanged(object sender, StatusChangedEventArgs e) {

        }

        private void RecruitApplyBO_OnAction(object sender, StatusChangedEventArgs e) {

        }

        /// <summary>
        /// Passes the recruit-list object's operation info and message on unchanged, so its
        /// failures surface through this object's ProcessException.
        /// </summary>
        private void bi_FireBusinessError(object sender, BusinessErrorEventArgs e) {
            this.ProcessException(e.OperateInfo, e.ErrMsg);
        }
    }
}
