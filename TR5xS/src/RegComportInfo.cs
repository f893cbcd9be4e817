/*
 * Stores the chosen communication port under HKEY_CURRENT_USER. The constructor opens four subkeys
 * whose paths come from resource strings, creating any that are missing, and keeps them open for
 * the object's lifetime. Each value is stored under a value name equal to its own key path string.
 * The setters write Int32 values, and the getters cast them back with a default when the value is
 * absent.
 */
using System;
using Microsoft.Win32;

namespace TR5xS
{
    public class RegComportInfo
    {
        private RegistryKey regKey_usb_port;
        private RegistryKey regKey_rs232c_port;
        private RegistryKey regKey_kind;
        private RegistryKey regKey_portnum;

        private String comUSBportkey = MyResources.GetString("ComUSBportInfoRegKeyStr");
        private String comRS232Cportkey = MyResources.GetString("ComRS232CportInfoRegKeyStr");
        private String comkindkey = MyResources.GetString("ComkindInfoRegKeyStr");
        private String portnumkey = MyResources.GetString("PortnumInfoRegKeyStr");


        //*=================================================
        // コンストラクタ
        //*=================================================
        public RegComportInfo()
        {
            // レジストリキーを開く
            regKey_usb_port = Registry.CurrentUser.CreateSubKey(comUSBportkey);
            // CreateSubKey opens an existing key or creates it, so the first run leaves no key
            // missing.
            regKey_rs232c_port = Registry.CurrentUser.CreateSubKey(comRS232Cportkey);
            regKey_kind = Registry.CurrentUser.CreateSubKey(comkindkey);
            regKey_portnum = Registry.CurrentUser.CreateSubKey(portnumkey);

            // コマンドライン上で次のコマンドによって登録されているキーのデータを確認できます。
            // reg query HKCU /f * /s
        }
        //*=================================================
        // COMポート情報を更新
        //*=================================================
        public void SetComportInfo(ComPortKind pk)
        {
            // The port kind goes into the key of its own connection type, and the kind key records
            // which one was chosen last, so GetComkindInfo can tell which getter to use.
            if (ComBaseFunc.IsRS232CCom(pk))
            {
                regKey_rs232c_port.SetValue(comRS232Cportkey, (Int32)pk);
                regKey_kind.SetValue(comkindkey, (Int32)ComKindName.RS232C); //数値の設定
            }
            else
            {
                regKey_usb_port.SetValue(comUSBportkey, (Int32)pk);
                regKey_kind.SetValue(comkindkey, (Int32)ComKindName.USB);
            }
        }
        //*=================================================
        // COMポート情報を取得
        //*=================================================
        public ComPortKind GetComportInfo_USB()
        {
            // TR50U is returned when no USB port has been stored yet.
            return (ComPortKind)(regKey_usb_port.GetValue(comUSBportkey, ComPortKind.TR50U));
        }
        public ComPortKind GetComportInfo_RS232C()
        {
            // TR50C is returned when no RS-232C port has been stored yet.
            return (ComPortKind)(regKey_rs232c_port.GetValue(comRS232Cportkey, ComPortKind.TR50C));
        }
        //*=================================================
        // ポートナンバー情報を更新
        //*=================================================
        public void SetPortNum(Int32 portnum)
        {
            regKey_portnum.SetValue(portnumkey, portnum);
        }
        //*=================================================
        // ポートナンバー情報を取得
        //*=================================================
        public Int32 GetPortNum()
        {
            // Port number 1 is returned when none has been stored.
            return (Int32)(regKey_portnum.GetValue(portnumkey, 1));
        }
        //*=================================================
        // 種別を取得
        //*=================================================
        public ComKindName GetComkindInfo()
        {
            // USB is returned when no kind has been stored.
            return (ComKindName)(regKey_kind.GetValue(comkindkey, ComKindName.USB));   // 標準USB
        }

    }
}
