using System.Collections.Generic;
using System.Windows.Forms;

namespace TR5xS
{
    /// <summary>
    /// 通信を行うポートについてを保持・取得するクラスの基底クラス
    /// COMポート、USBポートのそれぞれのクラスで継承される
    /// </summary>
    public class SelectPort
    {
        /// <summary>
        /// Null in the base class; only subclasses assign it, so PriQueue throws if a bare
        /// SelectPort is used.
        /// </summary>
        protected ComPriority_Base _pri;    // プライオリティクラス(優先度の持たせ方で区別する)
        protected int m_PortNum = 0;        // ポート番号

        // レジストリクラス
        protected RegComportInfo reg = new RegComportInfo();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectPort()
        {

        }
        /// <summary>
        /// 指定したCOMポートを優先するようにプライオリティの順番を変更する
        /// </summary>
        /// <param name="port"></param>
        public void ImpSetPriority(ComPortKind port)
        {
            // レジストリにポート番号を保存する
            reg.SetPortNum(this.PortNum_prp);
            // レジストリにcommportinfoを保存する
            reg.SetComportInfo(port);
        }

        /// <summary>
        /// virtual 指定したCOMポートを優先するようにプライオリティの順番を変更する
        /// </summary>
        /// <param name="port"></param>
        public virtual void SetPriority(ComPortKind port)
        {
        }

        /// <summary>
        /// virtual 現在優先度が最も高いポート番号を取得する
        /// </summary>
        /// <returns></returns>
        public virtual ComPortKind GetMostHighPriorityPort()
        {
            // Base default meaning no port; subclasses override with a real lookup.
            return ComPortKind.NoPort;
        }

        /// <summary>
        /// プライオリティの順番が書き込まれているQueueを取得するためのプロパティ
        /// </summary>
        public System.Collections.Queue PriQueue
        {
            // Hands back whatever queue the priority object exposes; requires _pri to have been
            // set by a subclass constructor.
            get { return this._pri.GetPriQue(); }
        }
        
        /// <summary>
        /// ポート番号を取得、設定するためのプロパティ
        /// </summary>
        public int PortNum_prp
        {
            get { return m_PortNum; }
            set { m_PortNum = value; }
        }
    }

    /// <summary>
    /// USB通信ポートに関して設定・取得を行うクラス
    /// </summary>
    public class SelectUSB : SelectPort
    {//################ USB用 ################
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectUSB()
            : base()
        {
            // The port number is loaded from the registry at construction, so PortNum_prp starts
            // at the stored value rather than zero.
            m_PortNum = reg.GetPortNum();// レジストリよりポート番号を読み込む
            this._pri = new ComPriority_USB();
        }

        /// <summary>
        /// 指定したCOMポートを優先するようにプライオリティの順番を変更する
        /// </summary>
        /// <param name="port"></param>
        public override void SetPriority(ComPortKind port)
        {
            //優先度管理クラスへ設定
            this._pri.SetPriority(port);
            // The in-memory priority is updated before the registry write, and the registry write
            // stores the current PortNum_prp along with the port kind.
            this.ImpSetPriority(port);
        }
        /// <summary>
        /// 現在優先度が最も高いポート番号を取得する
        /// </summary>
        /// <returns></returns>
        public override ComPortKind GetMostHighPriorityPort()
        {
            // Reads the stored USB port kind from the registry rather than the in-memory priority
            // queue, so it reflects the last persisted choice.
            return reg.GetComportInfo_USB();
        }
    }
}
