/*
 * Wraps one clsMensagem in EventArgs so it travels through a standard .NET event, and handlers may
 * replace it.
 */
using System;

namespace EasyInnerSDK.OnLine
{
    public class OnUpdateLabelEventArgs : EventArgs
    {
        private clsMensagem msg;
        public clsMensagem Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        public OnUpdateLabelEventArgs( clsMensagem msg )
        {
            this.msg = msg;
        }
    }
}
