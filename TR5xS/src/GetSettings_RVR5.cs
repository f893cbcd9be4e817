/*
 * Reads recording settings from an RVR5 unit over the selected port. It stores the header in
 * m_gInfo and shows it through DispSettings_RVR5.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS {
    public class GetSettings_RVR5 : GetSettingsBase {
        public GetSettings_RVR5(Form1 f)
            : base(f) {
            _dispsettings = new DispSettings_RVR5(f);
        }

        public override bool GetRecSettingsClick(ref string mesStr) {
            var bRet = false;
            // 設定情報格納用の構造体
            var stData = new CGetR5Header_Data();
            var data = new CSetR5Header_Data();
            var com = new Com_Wrapper(
                _form.selectMInfo.sComPortKind_prp);
            // On failure nothing is stored or shown and false is returned. mesStr is never written
            // here.
            if (bRet = com.GetR5Header_FibCom(data, stData, false)) {
                m_gInfo.SetHeaderInfo_RTR5(stData);
                _dispsettings.DispSettings(_form.hFunc.ChgHeaderData_RTR5ToALL(stData));
            }
            return bRet;
        }
    }
}
