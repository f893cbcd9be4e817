/*
 * Supplies brand-, language- and unit-dependent formatting from one shared instance. The
 * constructor reads the brand name from an XML manifest beside the executable and fixes the
 * language. Date order comes from a DWORD in the current user's registry; GetDateFmtID caches it
 * in m_dateID, which MyToShortDateString reads. So GetDateFmtID must run first, directly or
 * through GetOEMfmtData_RecStCntTime, or short dates use month-day-year. The temperature unit is
 * read again through ProcessCom on every call.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;


namespace TR5xS {
    /// <summary>
    ///     ForOEM の概要の説明です。
    /// </summary>
    public class ForOEM {
        /// <summary>
        /// Built once at type initialization and returned by GetInstance. The constructor is still
        /// public, so further instances can be made, and each one reads the manifest again.
        /// </summary>
        private static readonly ForOEM oemInfo = new ForOEM();
        private readonly ProcessCom proCom = new ProcessCom();
        /// <summary>
        /// 0 means month-day-year and 1 means day-month-year. The value stays 0 until GetDateFmtID
        /// stores one.
        /// </summary>
        private int m_dateID;
        private string m_langstr;
        private string m_oemstr;

        public ForOEM() {
            m_oemstr = CheckOemManifest();
            m_langstr = CheckLangManifest();
        }

        public static ForOEM GetInstance() {
            return oemInfo;
        }

        public string GetOemString() {
            // Only the one recognized manifest name maps to its own brand text; any other name
            // gives the default brand.
            if (m_oemstr == "_FENBENOR") {
                return "FENBENOR";
            }
            return "FenteVia";
        }

        public string GetLangString(){
            // en-US, ja
            if ( m_langstr == "en-US" ) {
                // Any value other than the two listed maps to an empty string. As
                // CheckLangManifest returns en-US, this yields en-US.
                return "en-US";
            }
            if ( m_langstr == "ja" ) {
                return "ja";
            }
            return "";
        }
        public int GetOEMImageIndex() {
            // Common_OEMProcess_Image
            if (m_oemstr == "_FENBENOR") {
                return 2;
            }
            return 0;
        }

        #region 日付のフォーマットを操作する

        /// <summary>
        ///     ２００９－０２－０２
        /// </summary>
        /// <returns></returns>
        public string MyToShortDateString(DateTime tDate) {
            string date = tDate.ToShortDateString();
            // Other languages keep the culture's short date. For en-US, the cached m_dateID
            // selects the MDY or DMY pattern resource.
            if (GetLangString() == "en-US") {
                if (m_dateID == 0) {
                    date = tDate.ToString(MyResources.GetString("RecStDateTimeFmt_MDY"));
                }
                else if (m_dateID == 1) {
                    date = tDate.ToString(MyResources.GetString("RecStDateTimeFmt_DMY"));
                }
            }
            return date;
        }

        /// <summary>
        ///     ２００９－０２－０２　１１：２２
        /// </summary>
        /// <returns></returns>
        public string MyToLongTimeString(DateTime tDate) {
            string date;
            if (m_langstr == "en-US") {
                date = tDate.ToString(MyResources.GetString("RecStartTimeFmt"));
            }
            else {
                date = tDate.ToLongTimeString();
            }
            return date;
        }

        #endregion

        public string GetOEMfmtData_RecStCntTime(string defStr) {
            if (GetLangString() == "en-US") {
                // Each GetDateFmtID call reads the registry again and refreshes m_dateID as a side
                // effect.
                if (GetDateFmtID() == 0) {
                    defStr = MyResources.GetString("RECSTART_TEXT_MDY");
                }
                else if (GetDateFmtID() == 1) {
                    defStr = MyResources.GetString("RECSTART_TEXT_DMY");
                }
            }
            return defStr;
        }

        public string GetOEMfmtData_AdjListTime(string defStr) {
            defStr = GetOEMfmtData_RecStCntTime(defStr);
            return defStr;
        }

        public string GetOEMUnitStr(string defStr) {
            if (GetLangString() == "en-US") {
                // Each GetOemUnit call reads the registry again. The second check calls it on the
                // shared instance rather than on this one.
                if (GetOemUnit() == 0) {
                    defStr = MyResources.GetString("CelTemprUnitText");
                }
                else if (oemInfo.GetOemUnit() == 1) {
                    defStr = MyResources.GetString("FahTemprUnitText");
                }
                else {
                    defStr = MyResources.GetString("CelTemprUnitText");
                }
            }
            return defStr;
        }

        public int GetOemUnit() {
            int unitID = 0;
            // True from GetUnitRegKey_5 maps to unit 0 and false to unit 1, so only those two
            // values are returned.
            if (proCom.GetUnitRegKey_5()) {
                unitID = 0;
            }
            else {
                unitID = 1;
            }
            return unitID;
        }

        public double GetOEMTemprData(double tData) {
            int unit = GetOemUnit();
            var tmpcal = new CommonUty();
            if (unit == 1) {
                tData = tmpcal.ConvertFahToCel(tData);
            }
            return tData;
        }

        #region 日付のフォーマット取得（レジストリより)

        // 20090325追加
        /// <summary>
        ///     日付のフォーマットのIDのみ取得する
        /// </summary>
        /// <returns>0=月 日 年、1= 日　月 年</returns>
        public int GetDateFmtID() {
            int retID = 0;
            //DateFmt=1 (REG_DWORD)
            RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                MyResources.GetString("Tr5xUTstrRegSubKey"), false);
            if (regkey != null) {
                // GetValue returns the default 0 when the value is absent. A value stored as
                // anything other than a DWORD makes the unboxing cast throw InvalidCastException.
                retID = (int) regkey.GetValue(
                    MyResources.GetString("RegDateFmtValueStr"), 0);
                // Any nonzero value collapses to 1, so a stored 2 becomes 1. A missing subkey
                // leaves 0.
                if (retID == 0) {
                    retID = 0;
                }
                else {
                    retID = 1;
                }
                regkey.Close();
            }
            // Cached here for MyToShortDateString.
            m_dateID = retID;
            return retID;
        }

        #endregion

        #region マニフェストファイルよりOEM情報を取得

        private string CheckOemManifest() {
            var readxml = new CommonUty();
            // The manifest is looked up in the executable's folder, under a file name taken from
            // resources.
            return
                readxml.CommonReadXML(
                    Application.StartupPath + "\\" + MyResources.GetString("DefOemManifileName"), 
                    "OemName", "");
        }

        /// <summary>
        ///     日本語は ja
        /// </summary>
        /// <returns></returns>
        private string CheckLangManifest() {
            string retStr = "";
            retStr = "en-US";
            return retStr;
        }

        #endregion

        #region 日付のフォーマット取得（右クリック日付フォーマット取得)

        /// <summary>
        ///     右クリック日付フォーマットで取得する
        /// </summary>
        /// <returns>0=月 日 年、1= 日　月 年</returns>
        private int GetDateFormat() {
            var readxml = new CommonUty();
            // 20090325 アップデート
            string tstr =
                readxml.CommonReadXML(
                    Application.StartupPath + "\\" + MyResources.GetString("DefDateFmtfilename"), "DateFmt", "");
            // Compares the text with "1" and "0"; any other text gives 0.
            if (tstr == 1.ToString()) {
                return 1;
            }
            if (tstr == 0.ToString()) {
                return 0;
            }
            return 0;
        }

        #endregion
    }
}
