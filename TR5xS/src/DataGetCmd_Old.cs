/*
 * Fetches a TR5x header and then its recording on a background thread, reporting through two
 * delegates. The constructor starts ComThread, which makes ComGetHeader_Old. Its callback,
 * DispHeader, converts the header and works out the byte count and start time with
 * CmnFuncRecGetData. It then sends the header to hd and makes ComGetRawData_Old, whose callback
 * DispRawData passes the data to rw. All callbacks run on that worker thread, and rw gets the
 * data, an empty object when ByteCount is 0, or null when no start time could be worked out.
 */
using System.Threading;

using System.Windows.Forms;

using System.Globalization;

using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    /// <summary>
    /// DataGetCmd を使って、Serialからデータを取得する
    /// </summary>
    public class DataGetCmd_Old
    {
        //--録音設定データの格納
        private CGetAll5Header_Data m_ghdData = new CGetAll5Header_Data();

        #region 委譲デリゲートの定義

        public delegate void hdFinishDelegate(CGetAll5Header_Data ghdData);

        public delegate void rwFinishDelegate(CGetAll5RawData_Data gRawData);

        #endregion 委譲デリゲートの定義

        private hdFinishDelegate m_hdFinishDelegate;

        private rwFinishDelegate m_rwFinishDelegate;

        /// <summary>
        /// Passed to CmnFuncRecGetData.CalcRecDataCount and stored as GetDataTime in the header.
        /// </summary>
        private uint m_GetDataByteTime;

        private bool m_ErrorFlag = false;

        /// <summary>
        /// A default request, shared by the header read and the raw-data read.
        /// </summary>
        private Td5xFibCom_CS.dll.Td5xCom.CSet5RawData_Data m_sRawData_5 = new Td5xFibCom_CS.dll.Td5xCom.CSet5RawData_Data();

        private CGetAll5HeaderFunc hFunc = new CGetAll5HeaderFunc();

        /// <summary>
        /// コンストラクタでデータ取得を開始できる。
        /// 取得したヘッダ情報　→　DataGetCmdのhdFinishDelegateに渡される
        /// 取得した録音情報　→　DataGetCmdのrwFinishDelegateに渡される
        /// </summary>
        /// <param name="hd">ヘッダ取得完了時の通知先</param>
        /// <param name="rw">録音データ取得完了時の通知先</param>

        public DataGetCmd_Old(hdFinishDelegate hd, rwFinishDelegate rw, uint GetDataByteTime)
        {
            m_hdFinishDelegate = hd;
            m_rwFinishDelegate = rw;
            m_ErrorFlag = false;
            m_GetDataByteTime = GetDataByteTime; //--取得範囲は０のとき最大

            Thread t;
            t = new Thread(new ThreadStart(ComThread));

            // The constructor returns at once; results arrive later through the delegates, on the
            // new thread.
            t.Start();
        }

        public void msgBox(string msg, System.Windows.Forms.IWin32Window owner)
        {
            var mess = new MyMessageBox();
            mess.MyMessage(owner, msg);
        }

        public void msgBox_Err(string msg, System.Windows.Forms.IWin32Window owner)
        {
            var mess = new MyMessageBox();
            mess.MyErrMessage(owner, msg);
        }

        /// <summary>
        /// Comポートスレッド
        /// </summary>
        public void ComThread()
        {
            // Resource lookups on this thread follow the ForOEM language, because ResourceManager
            // uses the current UI culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(ForOEM.GetInstance().GetLangString());
            new ComGetHeader_Old(new ComGetHeader_Old.ComGetHeaderDelegate(DispHeader), m_sRawData_5);
        }

        #region プロパティ定義

        public bool ErrorFlag
        {
            get
            {
                return m_ErrorFlag;
            }
            set
            {
                m_ErrorFlag = true;
            }
        }

        #endregion プロパティ定義

        #region コールバック関数

        private void DispHeader(Td5xFibCom_CS.dll.Td5xCom.CSet5RawData_Data sRawData ,  Td5xFibCom_CS.dll.Td5xCom.CGet5HeaderData_Data ghdData)
        {
            CGetAll5RawData_Data gRawData = new CGetAll5RawData_Data();


            m_ghdData = hFunc.ChgHeaderData_TR5ToALL(ghdData);

            var gInfo    = GetDataInfo.GetInstance();

            // Tells GetDataInfo whether a limited time range was requested.
            if (m_GetDataByteTime != 0)
            {
                gInfo.m_SetTimeFlag = true;
            }
            else
            {
                gInfo.m_SetTimeFlag = false;
            }

            // Must run before CalcRecStartTime, which reads the ByteCount and GetDataTime set
            // here.
            CalcRecDataCount(); //--取得データ数をヘッダデータに追加

            if (CalcRecStartTime()) //--録音開始取得開始時間--取得不能の場合-->以降の処理スルー
            {
                //--TR-35Eのときは記録データなし
                if (m_ghdData.ByteCount != 0)
                {
                    //-----定義したデリゲート内で、ヘッダ情報を戻り元へ送る
                    m_hdFinishDelegate.Invoke(m_ghdData);

                    // The raw read reuses the request passed back by ComGetHeader_Old.
                    new ComGetRawData_Old(new ComGetRawData_Old.ComGetRawDataDelegate(DispRawData), sRawData);
                }
                else
                {
                    //-----定義したデリゲート内で、空のデータを受け取る
                    m_rwFinishDelegate.Invoke(gRawData);
                }
            }
            else
            {
                //-----定義したデリゲート内で、ヌルを受け取る
                m_rwFinishDelegate.Invoke(null);
            }
        }

        private void DispRawData(CGetAll5RawData_Data grawData)
        {
            // Once ErrorFlag is set, the raw data is dropped and rw is not called.
            if (!ErrorFlag)
            {
                //-----定義したデリゲート内で、この先の処理をよろしくと送る・・・の意味
                m_rwFinishDelegate.Invoke(grawData);
            }
        }

        #endregion コールバック関数

        #region 取得開始時間・終了時間・取得データ数の算出

        /// <summary>
        /// The header's ByteCount becomes the number of bytes to fetch, replacing the count read
        /// from the recorder.
        /// </summary>
        private void CalcRecDataCount()
        {
            var cmn      = new CmnFuncRecGetData(m_ghdData);

            m_ghdData.ByteCount = cmn.CalcRecDataCount(m_GetDataByteTime);
            m_ghdData.GetDataTime = m_GetDataByteTime;
        }

        /// <summary>
        /// Returns false and leaves the header untouched when RecStartTime fails
        /// CommonUty.CheckRecStTimeStr or Interval is 0. Otherwise m_ghdData is replaced by the
        /// rewritten header.
        /// </summary>
        private bool CalcRecStartTime()
        {
            var cmn     = new CmnFuncRecGetData(m_ghdData);
            var uty     = new CommonUty();
            bool ret = false;

            if (uty.CheckRecStTimeStr(m_ghdData.RecStartTime) && m_ghdData.Interval != 0)
            {
                m_ghdData = cmn.CalcRecStartTime();
                ret = true;
            }
            return ret;
        }

        #endregion 取得開始時間・終了時間・取得データ数の算出
    }
}
