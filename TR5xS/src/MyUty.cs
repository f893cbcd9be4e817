/*
 * Static helpers for settings stored under HKEY_CURRENT_USER and for message boxes. Every message
 * goes through Form.Invoke, so it runs on the form's UI thread even when called from a worker
 * thread. There msgBox picks the error or normal dialog.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;


namespace TR5xS
{
    static class MyUty
    {
        /// <summary>
        /// Returns TemprCpData when the key is missing. If the key exists without the value, the
        /// default 0 is cast to UnitEnum. The (int) cast throws InvalidCastException if the stored
        /// value is not a DWORD.
        /// </summary>
        public static UnitEnum GetStartUnitRegKey()
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(MyResources.GetString("TR55RegkeyStr"), true);
            UnitEnum unit = UnitEnum.TemprCpData;
            if (regKey != null)
            {
                unit = (UnitEnum)(int)regKey.GetValue(MyResources.GetString("StartUnitRegKeyStr"), 0);
                regKey.Close();
            }
            return unit;

        }



        public static void MyMsgBoxCOMEnd(Form frm)
        {
            MyMsgBox(TR5xS.Properties.Message.COM_END, frm);
        }


        public static void MyMsgBoxCOMError(Form frm)
        {
            MyMsgBox(TR5xS.Properties.Message.COM_ERROR, frm, false);
        }

        public static void MyMsgBoxCOMErrorPort(Form frm)
        {
            MyMsgBox(TR5xS.Properties.Message.COM_ERROR_PORT, frm, false);
        }

        public static void MyMsgBoxCOMErrorMachine(Form frm)
        {
            MyMsgBox(TR5xS.Properties.Message.COM_ERROR_MACHINE, frm, false);
        }

        public static void MyMsgBoxDIFCODEError(Form frm)
        {
            MyMsgBox(TR5xS.Properties.Message.DIFCODE_COM_ERROR, frm, false);
        }

        public static void MyMsgBoxINPUTError(Form frm)
        {
            MyMsgBox(TR5xS.Properties.Message.INPUT_ERROR, frm, false);
        }

        /// <summary>
        /// Invoke blocks until the dialog code returns and needs the form's window handle to exist.
        /// The true flag selects the normal, non-error dialog.
        /// </summary>
        public static void MyMsgBox(String msg, Form frm)
        {
            frm.Invoke(new MsgBoxDelegate(msgBox), new Object[] { msg, frm, true });
        }

        public static void MyMsgBox(String msg, Form frm, bool errflag)
        {
            frm.Invoke(new MsgBoxDelegate(msgBox), new Object[] { msg, frm, errflag });
        }


        /// <summary>
        /// Each dimension gets its own subkey, with a value of the same resource-string name inside
        /// it.
        /// </summary>
        public static void SetSaveWindowSizeToReg(int w, int h)
        {
            RegistryKey regkeyW = Registry.CurrentUser.CreateSubKey(MyResources.GetString("Form_Size_W"));
            regkeyW.SetValue(MyResources.GetString("Form_Size_W"), w);
            regkeyW.Close();

            RegistryKey regkeyH = Registry.CurrentUser.CreateSubKey(MyResources.GetString("Form_Size_H"));
            regkeyH.SetValue(MyResources.GetString("Form_Size_H"), h);
            regkeyH.Close();

        }

        /// <summary>
        /// If a key is missing, w and h keep the caller's values. Both are then raised to at least
        /// 740 × 560. Example: a stored 600 × 900 gives 740 × 900.
        /// </summary>
        public static void GetSaveWindowSizeFromReg(ref int w, ref int h)
        {
            RegistryKey regKeyW = Registry.CurrentUser.OpenSubKey(MyResources.GetString("Form_Size_W"), true);
            if (regKeyW != null)
            {
                w = (int)regKeyW.GetValue(MyResources.GetString("Form_Size_W"), 740);
            }

            RegistryKey regKeyH = Registry.CurrentUser.OpenSubKey(MyResources.GetString("Form_Size_H"), true);
            if (regKeyH != null)
            {
                h = (int)regKeyH.GetValue(MyResources.GetString("Form_Size_H"), 560);
            }

            if (w < 740) { w = 740; }
            if (h < 560) { h = 560; }

        }




        /// <summary>
        /// When errflag is false the error-style dialog is shown; otherwise the plain message
        /// dialog is shown.
        /// </summary>
        private static void msgBox(String msg, IWin32Window owner, bool errflag)
        {
            MyMessageBox msgForm = new MyMessageBox();

            if (errflag == false)
            {
                msgForm.MyErrMessage(owner, msg);

            }
            else
            {
                msgForm.MyMessage(owner, msg);

            }
        }
    }
}
