/*
 * Reads the recording header from an RTR5-type device over the port kind chosen on the main form.
 * The header is stored in the shared GetDataInfo and, after conversion to the common header
 * format, shown through DispSettings_RTR5.
 */
using System.Windows.Forms;

using TR5xS.Properties;

namespace TR5xS {
    public class GetSettings_RTR5 : GetSettingsBase {
        public GetSettings_RTR5(Form1 f)
            : base(f) {
            
            _dispsettings = new DispSettings_RTR5(f);
        }

        public override bool GetRecSettingsClick(ref string mesStr) {
            bool flag = false;
            Td5xFibCom_CS.dll.Td5xCom.CGetR5Header_Data buf = new Td5xFibCom_CS.dll.Td5xCom.CGetR5Header_Data();
            Td5xFibCom_CS.dll.Td5xCom.CSetR5Header_Data stInfobuf = new Td5xFibCom_CS.dll.Td5xCom.CSetR5Header_Data();
            Com_Wrapper com = new Com_Wrapper(_form.selectMInfo.sComPortKind_prp);

            // Storage and display happen only when the read succeeds, and that same result is
            // returned.
            if (flag = com.GetR5Header_FibCom(stInfobuf, buf, false)) {
                m_gInfo.SetHeaderInfo_RTR5(buf);
                //表示へ
                _dispsettings.DispSettings(_form.hFunc.ChgHeaderData_RTR5ToALL(buf));
            }
            return flag;
        }
    }
}
