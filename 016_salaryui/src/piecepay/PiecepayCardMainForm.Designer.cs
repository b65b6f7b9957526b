namespace salaryui.piecepay {
    partial class PiecepayCardMainForm {
        private System.Windows.Forms.Panel panel1;
        private rennenex.windows.ui.rennenexSplitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;

        private System.ComponentModel.IContainer components;
        private HumanResource.common.PrivilegeDeptTreeView tvDept;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList ilTree;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpMonthFrom;
        private System.Windows.Forms.DateTimePicker dtpMonthTo;
        private System.Windows.Forms.Label label3;
        private HumanResource.common.SelectEmployeeUC selectEmployeeUC1;
        private rennenex.windows.ui.janus.JanusDataGrid dgMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbEditCard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tbbPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton tbtnExit;
        private rennenex.windows.ui.common.rennenexCaption xbCaption;
        private System.Windows.Forms.ToolStripDropDownButton tbProductProcedure;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem miProduct;
        private System.Windows.Forms.ToolStripMenuItem miProcedure;
        private System.Windows.Forms.ToolStripMenuItem miAdjustPrice;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
