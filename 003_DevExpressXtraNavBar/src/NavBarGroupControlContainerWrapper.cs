/*
 * Wraps a group control container in a hidden, transparent, double-buffered control that takes the
 * container's place in its parent. Disposing either one disposes the other.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using System.Drawing;
namespace DevExpress.XtraNavBar {
    [ToolboxItem(false)]
    public class NavBarGroupControlContainerWrapper : Control { 
        public NavBarGroupControlContainerWrapper(NavBarGroupControlContainer controlContainer) {
            this.TabStop = false;
            this.Visible = false;
            // The parent is read first because adding the container to this wrapper's Controls
            // moves it out of that parent.
            Control parent = controlContainer.Parent;
            this.controlContainer = controlContainer;
            Controls.Add(ControlContainer);
            ControlContainer.Disposed += new EventHandler(OnControlContainer_Disposed);
            this.SetStyle(
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.DoubleBuffer | ControlStyles.UserMouse |
                ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.Transparent;
            if(parent != null)
                parent.Controls.Add(this);
        }
        NavBarGroupControlContainer controlContainer;
        public NavBarGroupControlContainer ControlContainer { get { return controlContainer; } }
        protected override void Dispose(bool disposing) {
            if(disposing) {
                NavBarGroupControlContainer container = ControlContainer;
                controlContainer = null; // think about recursion, it's important to assign null before calling another Dispose
                // Disposing the container raises its Disposed event, which calls back into this
                // method; the null field keeps that second call from disposing the container
                // again.
                if(container != null) container.Dispose();
            }
            base.Dispose(disposing);
        }
        protected override void OnMove(EventArgs e) {
            base.OnMove(e);
            // Repaints at once on each move, since a transparent background shows whatever lies
            // beneath the new position.
            Refresh();
        }
        protected void OnControlContainer_Disposed(object sender, EventArgs e) {
            this.Dispose();
        }
    }
}
