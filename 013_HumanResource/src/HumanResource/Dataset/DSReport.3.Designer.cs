namespace humanresource.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReport : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class t_trainingRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string teacher {
                get {
                    try {
                        return ((string)(this[this.tablet_training.teacherColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“teacher”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.teacherColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string trainingplace {
                get {
                    try {
                        return ((string)(this[this.tablet_training.trainingplaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“trainingplace”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.trainingplaceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string purpose {
                get {
                    try {
                        return ((string)(this[this.tablet_training.purposeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“purpose”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.purposeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string description {
                get {
                    try {
                        return ((string)(this[this.tablet_training.descriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“description”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.descriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string trainingfees {
                get {
                    try {
                        return ((string)(this[this.tablet_training.trainingfeesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“trainingfees”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.trainingfeesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string companypaid {
                get {
                    try {
                        return ((string)(this[this.tablet_training.companypaidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“companypaid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.companypaidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string selfpaid {
                get {
                    try {
                        return ((string)(this[this.tablet_training.selfpaidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“selfpaid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.selfpaidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string result {
                get {
                    try {
                        return ((string)(this[this.tablet_training.resultColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“result”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.resultColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ispassed {
                get {
                    try {
                        return ((string)(this[this.tablet_training.ispassedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“ispassed”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.ispassedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string comment {
                get {
                    try {
                        return ((string)(this[this.tablet_training.commentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“comment”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.commentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string certification {
                get {
                    try {
                        return ((string)(this[this.tablet_training.certificationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“certification”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.certificationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeeno {
                get {
                    try {
                        return ((string)(this[this.tablet_training.employeenoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“employeeno”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.employeenoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeename {
                get {
                    try {
                        return ((string)(this[this.tablet_training.employeenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“employeename”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.employeenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstrainingidNull() {
                return this.IsNull(this.tablet_training.trainingidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettrainingidNull() {
                this[this.tablet_training.trainingidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeeidNull() {
                return this.IsNull(this.tablet_training.employeeidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeeidNull() {
                this[this.tablet_training.employeeidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstrainingplanidNull() {
                return this.IsNull(this.tablet_training.trainingplanidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettrainingplanidNull() {
                this[this.tablet_training.trainingplanidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstartdateNull() {
                return this.IsNull(this.tablet_training.startdateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstartdateNull() {
                this[this.tablet_training.startdateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsenddateNull() {
                return this.IsNull(this.tablet_training.enddateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetenddateNull() {
                this[this.tablet_training.enddateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstarttimeNull() {
                return this.IsNull(this.tablet_training.starttimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstarttimeNull() {
                this[this.tablet_training.starttimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsendtimeNull() {
                return this.IsNull(this.tablet_training.endtimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetendtimeNull() {
                this[this.tablet_training.endtimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscoursenameNull() {
                return this.IsNull(this.tablet_training.coursenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcoursenameNull() {
                this[this.tablet_training.coursenameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstrainingtypeNull() {
                return this.IsNull(this.tablet_training.trainingtypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettrainingtypeNull() {
                this[this.tablet_training.trainingtypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstrainingmodeNull() {
                return this.IsNull(this.tablet_training.trainingmodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettrainingmodeNull() {
                this[this.tablet_training.trainingmodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstrainingorgNull() {
                return this.IsNull(this.tablet_training.trainingorgColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettrainingorgNull() {
                this[this.tablet_training.trainingorgColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsteacherNull() {
                return this.IsNull(this.tablet_training.teacherColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetteacherNull() {
                this[this.tablet_training.teacherColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstrainingplaceNull() {
                return this.IsNull(this.tablet_training.trainingplaceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettrainingplaceNull() {
                this[this.tablet_training.trainingplaceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspurposeNull() {
                return this.IsNull(this.tablet_training.purposeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpurposeNull() {
                this[this.tablet_training.purposeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdescriptionNull() {
                return this.IsNull(this.tablet_training.descriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdescriptionNull() {
                this[this.tablet_training.descriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstrainingfeesNull() {
                return this.IsNull(this.tablet_training.trainingfeesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettrainingfeesNull() {
                this[this.tablet_training.trainingfeesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscompanypaidNull() {
                return this.IsNull(this.tablet_training.companypaidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcompanypaidNull() {
                this[this.tablet_training.companypaidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsselfpaidNull() {
                return this.IsNull(this.tablet_training.selfpaidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetselfpaidNull() {
                this[this.tablet_training.selfpaidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsresultNull() {
                return this.IsNull(this.tablet_training.resultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetresultNull() {
                this[this.tablet_training.resultColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsispassedNull() {
                return this.IsNull(this.tablet_training.ispassedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetispassedNull() {
                this[this.tablet_training.ispassedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscommentNull() {
                return this.IsNull(this.tablet_training.commentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcommentNull() {
                this[this.tablet_training.commentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscertificationNull() {
                return this.IsNull(this.tablet_training.certificationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcertificationNull() {
                this[this.tablet_training.certificationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenoNull() {
                return this.IsNull(this.tablet_training.employeenoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenoNull() {
                this[this.tablet_training.employeenoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenameNull() {
                return this.IsNull(this.tablet_training.employeenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenameNull() {
                this[this.tablet_training.employeenameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class t_rewardRow : global::System.Data.DataRow {
            
            private t_rewardDataTable tablet_reward;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_rewardRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablet_reward = ((t_rewardDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string rewardid {
                get {
                    try {
                        return ((string)(this[this.tablet_reward.rewardidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_reward”中列“rewardid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_reward.rewardidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeeid {
                get {
                    try {
                        return ((string)(this[this.tablet_reward.employeeidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_reward”中列“employeeid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_reward.employeeidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string rewardtype {
                get {
                    try {
                        return ((string)(this[this.tablet_reward.rewardtypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_reward”中列“rewardtype”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_reward.rewardtypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string amount {
                get {
                    try {
                        return ((string)(this[this.tablet_reward.amountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_reward”中列“amount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_reward.amountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string rewarddate {
                get {
                    try {
                        return ((string)(this[this.tablet_reward.rewarddateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_reward”中列“rewarddate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_reward.rewarddateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ispayed {
                get {
                    try {
                        return ((string)(this[this.tablet_reward.ispayedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_reward”中列“ispayed”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_reward.ispayedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string description {
                get {
                    try {
                        return ((string)(this[this.tablet_reward.descriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_reward”中列“description”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_reward.descriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeeno {
                get {
                    try {
                        return ((string)(this[this.tablet_reward.employeenoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_reward”中列“employeeno”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_reward.employeenoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeename {
                get {
                    try {
                        return ((string)(this[this.tablet_reward.employeenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_reward”中列“employeename”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_reward.employeenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsrewardidNull() {
                return this.IsNull(this.tablet_reward.rewardidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetrewardidNull() {
                this[this.tablet_reward.rewardidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeeidNull() {
                return this.IsNull(this.tablet_reward.employeeidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeeidNull() {
                this[this.tablet_reward.employeeidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsrewardtypeNull() {
                return this.IsNull(this.tablet_reward.rewardtypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetrewardtypeNull() {
                this[this.tablet_reward.rewardtypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsamountNull() {
                return this.IsNull(this.tablet_reward.amountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetamountNull() {
                this[this.tablet_reward.amountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsrewarddateNull() {
                return this.IsNull(this.tablet_reward.rewarddateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetrewarddateNull() {
                this[this.tablet_reward.rewarddateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsispayedNull() {
                return this.IsNull(this.tablet_reward.ispayedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetispayedNull() {
                this[this.tablet_reward.ispayedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdescriptionNull() {
                return this.IsNull(this.tablet_reward.descriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdescriptionNull() {
                this[this.tablet_reward.descriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenoNull() {
                return this.IsNull(this.tablet_reward.employeenoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenoNull() {
                this[this.tablet_reward.employeenoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenameNull() {
                return this.IsNull(this.tablet_reward.employeenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenameNull() {
                this[this.tablet_reward.employeenameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class t_employeeRow : global::System.Data.DataRow {
            
            private t_employeeDataTable tablet_employee;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_employeeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablet_employee = ((t_employeeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeeid {
                get {
                    try {
                        return ((string)(this[this.tablet_employee.employeeidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_employee”中列“employeeid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_employee.employeeidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeeno {
                get {
                    try {
                        return ((string)(this[this.tablet_employee.employeenoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_employee”中列“employeeno”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_employee.employeenoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeename {
                get {
                    try {
                        return ((string)(this[this.tablet_employee.employeenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_employee”中列“employeename”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_employee.employeenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string outdate {
                get {
                    try {
                        return ((string)(this[this.tablet_employee.outdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_employee”中列“outdate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_employee.outdateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string leavetype {
                get {
                    try {
                        return ((string)(this[this.tablet_employee.leavetypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_employee”中列“leavetype”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_employee.leavetypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string leavecause {
                get {
                    try {
                        return ((string)(this[this.tablet_employee.leavecauseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_employee”中列“leavecause”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_employee.leavecauseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string status {
                get {
                    try {
                        return ((string)(this[this.tablet_employee.statusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_employee”中列“status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_employee.statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string deptname {
                get {
                    try {
                        return ((string)(this[this.tablet_employee.deptnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_employee”中列“deptname”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_employee.deptnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string starttime {
                get {
                    try {
                        return ((string)(this[this.tablet_employee.starttimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_employee”中列“starttime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_employee.starttimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string positiontype {
                get {
                    try {
                        return ((string)(this[this.tablet_employee.positiontypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_employee”中列“positiontype”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_employee.positiontypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeeidNull() {
                return this.IsNull(this.tablet_employee.employeeidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeeidNull() {
                this[this.tablet_employee.employeeidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenoNull() {
                return this.IsNull(this.tablet_employee.employeenoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenoNull() {
                this[this.tablet_employee.employeenoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenameNull() {
                return this.IsNull(this.tablet_employee.employeenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenameNull() {
                this[this.tablet_employee.employeenameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoutdateNull() {
                return this.IsNull(this.tablet_employee.outdateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoutdateNull() {
                this[this.tablet_employee.outdateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsleavetypeNull() {
                return this.IsNull(this.tablet_employee.leavetypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetleavetypeNull() {
                this[this.tablet_employee.leavetypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsleavecauseNull() {
                return this.IsNull(this.tablet_employee.leavecauseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetleavecauseNull() {
                this[this.tablet_employee.leavecauseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstatusNull() {
                return this.IsNull(this.tablet_employee.statusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstatusNull() {
                this[this.tablet_employee.statusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdeptnameNull() {
                return this.IsNull(this.tablet_employee.deptnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdeptnameNull() {
                this[this.tablet_employee.deptnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstarttimeNull() {
                return this.IsNull(this.tablet_employee.starttimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstarttimeNull() {
                this[this.tablet_employee.starttimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspositiontypeNull() {
                return this.IsNull(this.tablet_employee.positiontypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpositiontypeNull() {
                this[this.tablet_employee.positiontypeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class t_borrowdetailRow : global::System.Data.DataRow {
            
            private t_borrowdetailDataTable tablet_borrowdetail;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_borrowdetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablet_borrowdetail = ((t_borrowdetailDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string borrowid {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.borrowidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“borrowid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.borrowidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeeid {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.employeeidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“employeeid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.employeeidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeeno {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.employeenoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“employeeno”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.employeenoColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
