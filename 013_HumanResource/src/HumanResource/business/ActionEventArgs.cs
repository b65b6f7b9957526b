/*
 * Carries the outcome of an action to event handlers as a success flag and a result message, set
 * either through the two-argument constructor or afterwards through the settable properties.
 */
using System;

namespace humanresource.business
{
    /// <summary>
    /// 回调参数类
    /// </summary>
    public class ActionEventArgs : EventArgs
    {
        private string rmessage;
        private bool issucceed;

        public string ResultMessage
        {
            set { rmessage = value; }
            get { return rmessage; }
        }

        public bool IsSucceed
        {
            set { issucceed = value; }
            get { return issucceed; }
        }

        public ActionEventArgs()
        {
        }

        /// <summary>
        /// The flag comes first, then the message.
        /// </summary>
        public ActionEventArgs(bool issuccee, string resultmessage)
        {
            this.rmessage = resultmessage;
            this.issucceed = issuccee;
        }
    }
}
