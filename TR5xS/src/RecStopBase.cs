/*
 * Sends the stop-recording command over the port kind currently held by the SelectMachineKind
 * singleton. It makes at most two attempts, pausing 500 ms after each failed one; subclasses may
 * replace this behaviour entirely.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;

namespace TR5xS
{
    public class RecStopBase
    {
        public RecStopBase()
        {
        }

        /// <summary>
        /// RecStopClick()
        /// 測定終了コマンドを送信する：仮想メソッド
        /// </summary>
        /// <param name="mesStr">通信失敗時のエラーメッセージ(成功時=空文字列)</param>
        /// <returns>測定終了コマンド送信成功/失敗</returns>
        public virtual bool RecStopClick(ref string mesStr)
        {
            bool rtn = false;
            SelectMachineKind selectMachineKindInfo = SelectMachineKind.GetInstance();

            // リトライ回数
            int nRetry = 2;
            for (int i = 0; i < nRetry; i++)
            {
                // A new wrapper is built on each attempt from the port kind stored at that moment.
                Com_Wrapper comw = new Com_Wrapper(selectMachineKindInfo.sComPortKind_prp);
                rtn = comw.Get5sRecStop_FibCom();
                if (rtn)
                {
                    // 処理成功時、呼出し元に渡すエラーメッセージは無しに設定
                    mesStr = "";
                    // On failure mesStr keeps whatever the caller passed in.
                    break;
                }
                else
                {
                    // The pause also follows the last failed attempt, so two failures cost about
                    // one extra second before false is returned.
                    Thread.Sleep(500);
                }
            }
            return rtn;
        }
    }
}
