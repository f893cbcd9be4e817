/*
 * RS232C port selection. The priority order is kept in a ComPriority_RS232C, while the
 * top-priority port is read back through the registry helper.
 */
using Microsoft.Win32;

namespace TR5xS {
    /// <summary>
    ///     SelectRS232C の概要の説明です。
    /// </summary>
    public class SelectRS232C : SelectPort {
        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public SelectRS232C() {
            m_PortNum = reg.GetPortNum();
            _pri = new ComPriority_RS232C();
        }

        public override void SetPriority(ComPortKind port) {
            // _pri is updated before ImpSetPriority runs.
            _pri.SetPriority(port);
            ImpSetPriority(port);
        }

        public override ComPortKind GetMostHighPriorityPort() {
            //カレントユーザーキー
            return reg.GetComportInfo_RS232C();
        }
    }
}
