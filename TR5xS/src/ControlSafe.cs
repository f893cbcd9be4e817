/*
 * Runs a delegate against a WinForms control from any thread and passes back its result: it
 * marshals the call through Control.Invoke when the caller is off the control's UI thread, and
 * calls the delegate directly otherwise.
 */
using System;
using System.Windows.Forms;

namespace TR5xS
{
    class ControlSafe
    {
        public static object SafelyOperated( Control context, Delegate process )
        {
            return ControlSafe.SafelyOperated(context, process, null);
        }

        public static object SafelyOperated(Control context, Delegate process, params object[] args)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            if (process == null)
            {
                throw new ArgumentNullException("process");
            }

            // With no window handle the control cannot marshal a call, so the delegate is skipped
            // and null is returned.
            if (context.IsHandleCreated == false)
            {
                return null;
            }

            if (context.InvokeRequired)
            {
                return context.Invoke(process, args);
            }
            else
            {
                return process.DynamicInvoke(args);
            }
        }

    }
}
