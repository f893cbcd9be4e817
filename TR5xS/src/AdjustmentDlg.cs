/*
 * Lets the user enter one-point or two-point calibration readings for a connected logger, turns
 * them into a slope and offset, and writes them with a history record into a 64-byte device memory
 * block. On load the dialog sets the scaling and ranges for the selected machine kind and reads
 * the block. It decodes the current slope and offset from the first bytes, and the adjustment
 * history from the slots after them, into an AdjHistList. Sending composes the entered values with
 * the stored ones, checks their range, rebuilds the whole block and writes it; if the write fails,
 * the previous slope, offset and history queue are put back. The static sizing and scaling fields
 * are shared by every instance and are set again in each OnLoad.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using TR5xS.Properties;
using Message = TR5xS.Properties.Message;
namespace TR5xS
{
	/// <summary>
	/// Dialog for Adjustment
	/// </summary>
	public class AdjustmentDlg : System.Windows.Forms.Form
	{
		//----------------------------
		//
		// データ
		//
		//----------------------------
		//----------------- 保存リストの数 ------------------
		private const int HistSize = 15;
		//----------------- ＬＩＳＴバイトサイズ格納用 --------
		private static int	HistCount				= 4;
		//--------------- ＴＲ５１SＰＧのバイトサイズ -----
		private static int	dChgBuffSize			= 4;
		//--------------- ＴＲ５１SＰＧのスロープの品番 
		private static ushort	dWeightSlope		= 1000;
		/// <summary>
		/// Together with dWeightSlope above, this is a fixed-point scale: a slope is stored as
		/// slope times dWeightSlope and an offset as offset times dWeightOffset. With both at 1000,
		/// slope 1.2 and offset 2.6 are stored as 1200 and 2600. Being static, both keep whatever
		/// the last OnLoad left.
		/// </summary>
		private static short	dWeightOffset		= 1000;
		//--------------- ＴＲ５１SＰＧのスロープＯＦＦＳＥＴ許容範囲 -----
		//--------------- ポップアップメッセージ用
		private static double	dMinAdjSlope		= 0;
		/// <summary>
		/// Bounds used by CheckCalcData on the composed values. The slope must be above the minimum
		/// and at most the maximum; the offset may equal either bound. At the TR55i_V settings, 3 ×
		/// 10000 = 30000 still fits the short that holds the stored offset.
		/// </summary>
		private static double	dMaxAdjSlope		= 2;
		private static double	dMinAdjOffset		= -30;
		private static double	dMaxAdjOffset		= 30;
		//----------------------------
		//
		// ハイスト保存リスト表示クラス
		//
		//	   DWORD : 時刻
		//	   Byte	 : ０:初期化
		//			 : １：１点調整
		//	   		 : ２：２点調整
		//		 ushort 	: 調整 A_0   TwoPosAdjustState=FALSE の場合
		//                   : 調整 A_Before TwoPosAdjustState=TRUE の場合
		//		 ushort 	: 調整 A_1   TwoPosAdjustState=FALSE の場合
		//                   : 調整 A_After  TwoPosAdjustState=TRUE の場合
		//		 ushort 	: 調整 B_0   TwoPosAdjustState=TRUE の場合
		//		 ushort 	: 調整 B_1   TwoPosAdjustState=TRUE の場合
		//		 byte       : C:℃　 F: ℉
		//
		//----------------------------
		/// <summary>
		/// Itemをハイストにした際に利用できるクラスとインスタンス
		/// </summary>
		public class AdjHistList
		{
			/// <summary>
			/// Block last read from the device. History slot i starts at dChgBuffSize + HistSize ×
			/// i. With 4 reserved bytes and four 15-byte slots this covers bytes 4 to 63; with
			/// TR55i's 8 bytes and three slots it covers bytes 8 to 52.
			/// </summary>
			private byte[]	m_defrData;
			/// <summary>
			/// Working queue, oldest record first; GetMakeHistList adds to it before the device
			/// write happens.
			/// </summary>
			private System.Collections.Queue	m_ListQ;
			/// <summary>
			/// Records decoded by the last GetrData; ChgListQDef rebuilds the working queue from
			/// this after a failed write.
			/// </summary>
			private System.Collections.Queue	m_DefListQ;
			/// <summary>
			/// Array form of the working queue that GetOneList indexes; refreshed by GetrData and
			/// GetMakeHistList.
			/// </summary>
			private object[] m_AllBuf;
			/// <summary>
			/// Formatter for the selected TR55i kind. When it is null, GetAdjustStr falls back to
			/// CommonUty temperature conversion.
			/// </summary>
			private Adjustment_TR55i_Base _adj_base_hist = null;
			//--------------- Ｕｔｙ ---------------
			private CommonUty			 uty = new CommonUty();
			//----------------
			// リスト
			//----------------
			private class LBuf
			{
				/// <summary>
				/// Serialized in BitConverter byte order as 4 time bytes, 1 mode byte, four 2-byte
				/// values and 1 unit byte, 14 bytes in all. Byte 14 of each 15-byte slot is
				/// therefore left at zero by ChgListToByte.
				/// </summary>
				public uint		m_DTime;
				public byte		m_Mode;
				public UInt16	m_AdjData1_Before;
				public UInt16	m_AdjData1_After;
				public UInt16	m_AdjData2_Before;
				public UInt16	m_AdjData2_After;
				public byte		m_UnitFlag;
			}
			//-------------------------------
			// コンストラクタ
			//-------------------------------
			public AdjHistList( Adjustment_TR55i_Base adj_base)
			{
				// The queues start empty; m_AllBuf stays null until GetrData or GetMakeHistList
				// fills it.
				m_ListQ = new System.Collections.Queue();
				m_DefListQ = new System.Collections.Queue();
				_adj_base_hist = adj_base;
			}
			/// <summary>
			/// リストからキューを作成する
			/// </summary>
			public void GetrData( byte[] rData )
			{
				// The block is decoded twice, so the working queue and the snapshot are separate
				// Queue objects with separate LBuf instances; changes to one do not reach the
				// other.
				m_defrData = rData;

				m_ListQ    = RetQList( m_defrData );
				m_DefListQ = RetQList( m_defrData );

				m_AllBuf = m_ListQ.ToArray();
			}

			/// <summary>
			/// 更新を初期化
			/// </summary>
			public void ChgListQDef()
			{
				// Queue.Clone is shallow, so the restored queue shares LBuf objects with the
				// snapshot. The snapshot itself is left unchanged, so the rollback can be
				// repeated.
				m_ListQ.Clear();
				m_ListQ = (System.Collections.Queue) m_DefListQ.Clone();
			}

			/// <summary>
			/// Historybuf区分データ取得
			/// </summary>
			public string[] GetOneList( int rawNum )
			{
				// The walk only confirms that rawNum lies inside the array, and index 0 is the
				// oldest record. An index at or past the record count returns null, and
				// DispHistList skips such rows.
				int			intI = 0;
				string[]	strResult = new string[3];
				IEnumerator Enum1 = m_AllBuf.GetEnumerator();

				while (Enum1.MoveNext())
				{
					if( intI == rawNum  )
					{
						//-------------- 一行分を取得 ---------------
						string wcommapos = "";

						//---------- 取得情報を文字列で返す -----------
						strResult[0] = uty.ChgTimeSRToSTR( ((LBuf)m_AllBuf[rawNum]).m_DTime , AdjustmentDlg.oemInfo.GetOEMfmtData_AdjListTime( wcommapos ) );
						strResult[1] = GetModeStr( ((LBuf)m_AllBuf[rawNum]).m_Mode );
						// The three strings fill, in order, the time, kind and data columns of
						// HistlistView.
						strResult[2] = GetAdjustStr( ((LBuf)m_AllBuf[rawNum]).m_Mode
													,((LBuf)m_AllBuf[rawNum]).m_AdjData1_Before
													,((LBuf)m_AllBuf[rawNum]).m_AdjData1_After
													,((LBuf)m_AllBuf[rawNum]).m_AdjData2_Before
													,((LBuf)m_AllBuf[rawNum]).m_AdjData2_After
													,((LBuf)m_AllBuf[rawNum]).m_UnitFlag);
						return strResult;
					}
					intI++;
				}
				return null;
			}

			/// <summary>
			/// 送信用データ作成
			/// </summary>
			public byte[] GetMakeHistList( DateTime histTime ,byte mode , ushort adjData1_Before , ushort adjData1_After , ushort adjData2_Before , ushort adjData2_After, byte unitFlag )
			{
				LBuf			wLBuf	= new LBuf();
				byte[]			histBuf = new byte[HistSize];
				// The output covers every slot. Bytes that no record overwrites stay 0xff, which
				// RetQList reads back as an empty slot.
				byte[]			retBuf	= new byte[HistSize * HistCount];
				int				intP	= 0;
				int				intI	= 0;

				//----------- 送信データ作成 ---------------
				for( intI = 0 ; intI < (HistSize * HistCount) ; intI++ ) retBuf[intI] = 0xff;

				//--------- 送信キュ準備 ----------
				wLBuf.m_DTime = uty.ChgDateTimeToSR( histTime );

				wLBuf.m_Mode  = mode;
				wLBuf.m_AdjData1_Before = adjData1_Before;
				wLBuf.m_AdjData1_After  = adjData1_After;
				wLBuf.m_AdjData2_Before = adjData2_Before;
				wLBuf.m_AdjData2_After  = adjData2_After;
				wLBuf.m_UnitFlag		= unitFlag;

				//---------- Ｑ登録処理 --------------
				if( m_ListQ.Count == HistCount )
				{
					m_ListQ.Dequeue();
				}
				m_ListQ.Enqueue( wLBuf );


				// 送信データ作成
				m_AllBuf = m_ListQ.ToArray();

				intI = 0;
				// intP indexes records and intI is the byte offset in the output. Records go out
				// oldest first, the same order RetQList reads them back.
				IEnumerator Enum1 = m_AllBuf.GetEnumerator();
				while (Enum1.MoveNext())
				{
					histBuf = ChgListToByte( (LBuf)m_AllBuf[intP++] );
					System.Buffer.BlockCopy( histBuf , 0 , retBuf , intI , HistSize );
					intI += HistSize;
				}
				return retBuf;
			}

			//-----------------------------------------------
			// モードを文字列化
			//-----------------------------------------------
			private string GetModeStr( byte mode )
			{
				// Mode 0 is initialization, 1 is one-point and 2 is two-point; any other byte gets
				// the unknown text.
				if ( mode == 1 )
					return MyResources.GetString( "ONEPOINTADJ_TEXT" );
				else if( mode == 2 )
					return MyResources.GetString( "TWOPOINTADJ_TEXT" );
				else if( mode == 0 )
					return MyResources.GetString( "INIT_ADJ_TEXT" );
				return MyResources.GetString( "UNKNOWN_TEXT" );

			}
			//-----------------------------------------------
			// 調整状態を文字列化
			//-----------------------------------------------
			private string GetAdjustStr( byte mode , UInt16 bf1 , UInt16 af1 , UInt16 bf2 , UInt16 af2 , byte unitFlag )
			{
				string	retStr = null;
				// The unit flag stored with the record overrides the current OEM unit: 13 selects
				// unit 0 and 14 selects unit 1. Any other flag, including the 0 written by
				// initialization, keeps the OEM unit.
				int		intUnit = oemInfo.GetOemUnit();

				if( unitFlag == 13 ) intUnit = 0;
				else if( unitFlag == 14 ) intUnit = 1;

				// Mode 0 yields an empty string; any mode other than 0, 1 or 2 leaves retStr null.
				if ( mode == 1 ){ 
					if (_adj_base_hist != null) {
						retStr = _adj_base_hist.RetHistString_OnePoint (bf1, af1); 
					} else {
						retStr = string.Format ("{0:f1} -> {1:f1}", uty.ConvertWORDToTempr_forAdjHist (bf1, intUnit), uty.ConvertWORDToTempr_forAdjHist (af1, intUnit));
					}
				} else if( mode == 2 ){ 
					if (_adj_base_hist != null) {
						retStr = _adj_base_hist.RetHistString_TwoPoint (bf1, af1 ,bf2, af2); 
					} else {
						retStr = string.Format ("{0:f1} -> {1:f1} / {2:f1} -> {3:f1}", uty.ConvertWORDToTempr_forAdjHist (bf1, intUnit), uty.ConvertWORDToTempr_forAdjHist (af1, intUnit), uty.ConvertWORDToTempr_forAdjHist (bf2, intUnit), uty.ConvertWORDToTempr_forAdjHist (af2, intUnit));
					}
				}else if( mode == 0 ){ 
					retStr = "";
				}
				return retStr;
			}
			//-----------------------------------------------
			// 領域からキューを作る
			//-----------------------------------------------
			private System.Collections.Queue RetQList( byte[] rData )
			{
				System.Collections.Queue resultQ = new Queue();

				int	intI = 0;
				int	intJ = 0;

				byte[] BytebufBuf = new byte[HistSize];

				//-----------
				// 初期化
				//-----------
				resultQ.Clear();
				// Every slot is examined, whatever number of records it holds. A slot is skipped
				// when its first byte is 0xff or all 15 bytes are zero, so a blank slot adds
				// nothing and later slots still load. rData must hold at least dChgBuffSize +
				// HistSize × HistCount bytes, or BlockCopy throws; the 64-byte reads meet this for
				// both sizings.
				for( intI = 0 ; intI < AdjustmentDlg.HistCount ;intI++ )
				{
					System.Buffer.BlockCopy( rData , (HistSize * intI) + dChgBuffSize , BytebufBuf , 0 , HistSize );
					if( BytebufBuf[0] != 0xff )
					{
						//------ すべて０でないならデータあり ----
						bool errfg = true;
						for ( intJ = 0 ; intJ < HistSize ; intJ++ )
						{
							if( BytebufBuf[intJ] != 0 )
								errfg = false;
						}
						//--------------- 条件見て入力 -----------------
						if( errfg == false )	resultQ.Enqueue( ChgByteToList( BytebufBuf ) );
					}
				}
				
				return resultQ;
			}
			//-----------------------------------------------
			// バイトデータを一行分のラベルデータにする
			//-----------------------------------------------
			private LBuf ChgByteToList( byte[] bData )
			{
				// Offsets are 0 for time, 4 for mode, 5, 7, 9 and 11 for the four values, and 13
				// for the unit flag; this is the inverse of ChgListToByte.
				LBuf resultLbuf = new LBuf ();
				int	i = 0;

				//------------- 一行分展開 ---------------
				resultLbuf.m_DTime = System.BitConverter.ToUInt32(bData , i );
				i += 4 ;
				resultLbuf.m_Mode  = bData[i++];
				resultLbuf.m_AdjData1_Before = System.BitConverter.ToUInt16(bData , i );
				i += 2 ;
				resultLbuf.m_AdjData1_After = System.BitConverter.ToUInt16(bData , i );
				i += 2 ;
				resultLbuf.m_AdjData2_Before = System.BitConverter.ToUInt16(bData , i );
				i += 2 ;
				resultLbuf.m_AdjData2_After = System.BitConverter.ToUInt16(bData , i );
				i += 2 ;
				resultLbuf.m_UnitFlag = bData[i];

				return resultLbuf;
			}
			//-----------------------------------------------
			// 一行分のデータをバイトデータにする
			//-----------------------------------------------
			private byte[] ChgListToByte( LBuf lbufData )
			{
				int	intP = 0;
				// A new array is zero-filled, so trailing byte 14 is always 0.
				byte[] retByteBuf = new byte[HistSize];


				intP = 0;
				System.Buffer.BlockCopy( System.BitConverter.GetBytes( lbufData.m_DTime ) , 0 , retByteBuf , intP , 4 );
				intP += 4 ;

				retByteBuf[intP] = lbufData.m_Mode;
				intP++;

				System.Buffer.BlockCopy( System.BitConverter.GetBytes( lbufData.m_AdjData1_Before ) , 0 , retByteBuf , intP , 2 );
				intP += 2 ;
				System.Buffer.BlockCopy( System.BitConverter.GetBytes( lbufData.m_AdjData1_After ) , 0 , retByteBuf , intP , 2 );
				intP += 2 ;
				System.Buffer.BlockCopy( System.BitConverter.GetBytes( lbufData.m_AdjData2_Before ) , 0 , retByteBuf , intP , 2 );
				intP += 2 ;
				System.Buffer.BlockCopy( System.BitConverter.GetBytes( lbufData.m_AdjData2_After ) , 0 , retByteBuf , intP , 2 );
				intP += 2 ;
				retByteBuf[intP] = lbufData.m_UnitFlag;
				return retByteBuf;
			}
		}
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button CloseBtn;
		private System.Windows.Forms.Button SendDataBtn;
		private System.Windows.Forms.Button SetDefaultBtn;
		private System.Windows.Forms.Button HelpBtn;
		private System.Windows.Forms.ListView HistlistView;
		private System.Windows.Forms.ColumnHeader AdjTime;
		private System.Windows.Forms.ColumnHeader AdjKind;
		private System.Windows.Forms.ColumnHeader AdjData;
		private System.Windows.Forms.RadioButton TwoPosAdjustRadioBtn;
		private System.Windows.Forms.RadioButton OnePosAdjustRadioBtn;
		private System.Windows.Forms.TextBox AdjData2_After;
		private System.Windows.Forms.TextBox AdjData1_After;
		private System.Windows.Forms.TextBox AdjData2_Before;
		private System.Windows.Forms.TextBox AdjData1_Before;
		private System.Windows.Forms.Label UnitLabel3;
		private System.Windows.Forms.Label UnitLabel1;
	    private System.Windows.Forms.Label UnitLabel2;
		private System.Windows.Forms.Label UnitLabel4;
		private System.Windows.Forms.Label Arrow2Label;
		private System.Windows.Forms.Label Arrow1Label;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Being static, it is reachable from the nested AdjHistList, which uses it for the time
        /// format and the default unit.
        /// </summary>
        private static ForOEM oemInfo = ForOEM.GetInstance();
		private ErrorProvider errorProvider1;
		private Panel panel1;
		private Panel SetData_panel;
		//*******************
		// スロープ・ＯＦＦＳＥＴ値を格納
		//********************
		private ushort	m_BaseSlope;
		/// <summary>
		/// Together with m_BaseSlope, the current device values in fixed point. Calc_AfterSlope and
		/// Calc_AfterOffset compose new entries with them, and MakeHDWSlopeAndOffset overwrites
		/// them while building a send buffer.
		/// </summary>
		private short	m_BaseOffset;
		//********************
		// Historylist 用領域
		//********************
		private	AdjHistList	m_adList;
		//--------------- ＴＲ５１シリーズコマンド処理 ----------
		ComCodeSelect	com			  = new ComCodeSelect();
		//----------------------- シリーズ情報インスタンス取得 -------------
        SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();
		//----------------------- ＴＲ５５ｉシリーズのシリアルナンバー格納 -------------
		UInt32 _serialNum = 0;
		/// <summary>
		/// Set by SetBaseClass for the listed TR55i kinds only; for every other kind it stays null,
		/// and entries are converted with CommonUty instead.
		/// </summary>
		private Adjustment_TR55i_Base _adj_base = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public AdjustmentDlg()
		{
		
			// スレッドのカレント UI を OEM の言語に設定する
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo( oemInfo.GetLangString() );

			// The culture is set first because ApplyResources inside InitializeComponent loads
			// resources for the current UI culture. InitSlopeAndOffset then uses the static
			// dWeightSlope as left by any earlier dialog; a successful read in OnLoad replaces it.
			InitializeComponent();
            InitSlopeAndOffset();
			// This creates m_adList, which MemoRead64 and the send paths require.
			SetBaseClass();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdjustmentDlg));
			this.TwoPosAdjustRadioBtn = new System.Windows.Forms.RadioButton();
			this.OnePosAdjustRadioBtn = new System.Windows.Forms.RadioButton();
			this.UnitLabel3 = new System.Windows.Forms.Label();
			this.UnitLabel1 = new System.Windows.Forms.Label();
			this.AdjData2_After = new System.Windows.Forms.TextBox();
			this.AdjData1_After = new System.Windows.Forms.TextBox();
			this.AdjData2_Before = new System.Windows.Forms.TextBox();
			this.AdjData1_Before = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.UnitLabel2 = new System.Windows.Forms.Label();
			this.UnitLabel4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.Arrow2Label = new System.Windows.Forms.Label();
			this.Arrow1Label = new System.Windows.Forms.Label();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.SendDataBtn = new System.Windows.Forms.Button();
			this.SetDefaultBtn = new System.Windows.Forms.Button();
			this.HelpBtn = new System.Windows.Forms.Button();
			this.HistlistView = new System.Windows.Forms.ListView();
			this.AdjTime = new System.Windows.Forms.ColumnHeader();
			this.AdjKind = new System.Windows.Forms.ColumnHeader();
			this.AdjData = new System.Windows.Forms.ColumnHeader();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.SetData_panel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SetData_panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// TwoPosAdjustRadioBtn
			// 
			this.TwoPosAdjustRadioBtn.AccessibleDescription = null;
			this.TwoPosAdjustRadioBtn.AccessibleName = null;
			resources.ApplyResources(this.TwoPosAdjustRadioBtn, "TwoPosAdjustRadioBtn");
			this.TwoPosAdjustRadioBtn.BackgroundImage = null;
			this.errorProvider1.SetError(this.TwoPosAdjustRadioBtn, resources.GetString("TwoPosAdjustRadioBtn.Error"));
			this.TwoPosAdjustRadioBtn.Font = null;
			this.errorProvider1.SetIconAlignment(this.TwoPosAdjustRadioBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TwoPosAdjustRadioBtn.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.TwoPosAdjustRadioBtn, ((int)(resources.GetObject("TwoPosAdjustRadioBtn.IconPadding"))));
			this.TwoPosAdjustRadioBtn.Name = "TwoPosAdjustRadioBtn";
			this.TwoPosAdjustRadioBtn.CheckedChanged += new System.EventHandler(this.TwoPosAdjustRadioBtn_CheckedChanged);
			// 
			// OnePosAdjustRadioBtn
			// 
			this.OnePosAdjustRadioBtn.AccessibleDescription = null;
			this.OnePosAdjustRadioBtn.AccessibleName = null;
			resources.ApplyResources(this.OnePosAdjustRadioBtn, "OnePosAdjustRadioBtn");
			this.OnePosAdjustRadioBtn.BackgroundImage = null;
			this.errorProvider1.SetError(this.OnePosAdjustRadioBtn, resources.GetString("OnePosAdjustRadioBtn.Error"));
			this.OnePosAdjustRadioBtn.Font = null;
			this.errorProvider1.SetIconAlignment(this.OnePosAdjustRadioBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("OnePosAdjustRadioBtn.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.OnePosAdjustRadioBtn, ((int)(resources.GetObject("OnePosAdjustRadioBtn.IconPadding"))));
			this.OnePosAdjustRadioBtn.Name = "OnePosAdjustRadioBtn";
			this.OnePosAdjustRadioBtn.CheckedChanged += new System.EventHandler(this.OnePosAdjustRadioBtn_CheckedChanged);
			// 
			// UnitLabel3
			// 
			this.UnitLabel3.AccessibleDescription = null;
			this.UnitLabel3.AccessibleName = null;
			resources.ApplyResources(this.UnitLabel3, "UnitLabel3");
			this.errorProvider1.SetError(this.UnitLabel3, resources.GetString("UnitLabel3.Error"));
			this.UnitLabel3.Font = null;
			this.errorProvider1.SetIconAlignment(this.UnitLabel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("UnitLabel3.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.UnitLabel3, ((int)(resources.GetObject("UnitLabel3.IconPadding"))));
			this.UnitLabel3.Name = "UnitLabel3";
			// 
			// UnitLabel1
			// 
			this.UnitLabel1.AccessibleDescription = null;
			this.UnitLabel1.AccessibleName = null;
			resources.ApplyResources(this.UnitLabel1, "UnitLabel1");
			this.errorProvider1.SetError(this.UnitLabel1, resources.GetString("UnitLabel1.Error"));
			this.UnitLabel1.Font = null;
			this.errorProvider1.SetIconAlignment(this.UnitLabel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("UnitLabel1.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.UnitLabel1, ((int)(resources.GetObject("UnitLabel1.IconPadding"))));
			this.UnitLabel1.Name = "UnitLabel1";
			// 
			// AdjData2_After
			// 
			this.AdjData2_After.AccessibleDescription = null;
			this.AdjData2_After.AccessibleName = null;
			resources.ApplyResources(this.AdjData2_After, "AdjData2_After");
			this.AdjData2_After.BackgroundImage = null;
			this.errorProvider1.SetError(this.AdjData2_After, resources.GetString("AdjData2_After.Error"));
			this.AdjData2_After.Font = null;
			this.errorProvider1.SetIconAlignment(this.AdjData2_After, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AdjData2_After.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.AdjData2_After, ((int)(resources.GetObject("AdjData2_After.IconPadding"))));
			this.AdjData2_After.Name = "AdjData2_After";
			// 
			// AdjData1_After
			// 
			this.AdjData1_After.AccessibleDescription = null;
			this.AdjData1_After.AccessibleName = null;
			resources.ApplyResources(this.AdjData1_After, "AdjData1_After");
			this.AdjData1_After.BackgroundImage = null;
			this.errorProvider1.SetError(this.AdjData1_After, resources.GetString("AdjData1_After.Error"));
			this.AdjData1_After.Font = null;
			this.errorProvider1.SetIconAlignment(this.AdjData1_After, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AdjData1_After.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.AdjData1_After, ((int)(resources.GetObject("AdjData1_After.IconPadding"))));
			this.AdjData1_After.Name = "AdjData1_After";
			// 
			// AdjData2_Before
			// 
			this.AdjData2_Before.AccessibleDescription = null;
			this.AdjData2_Before.AccessibleName = null;
			resources.ApplyResources(this.AdjData2_Before, "AdjData2_Before");
			this.AdjData2_Before.BackgroundImage = null;
			this.errorProvider1.SetError(this.AdjData2_Before, resources.GetString("AdjData2_Before.Error"));
			this.AdjData2_Before.Font = null;
			this.errorProvider1.SetIconAlignment(this.AdjData2_Before, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AdjData2_Before.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.AdjData2_Before, ((int)(resources.GetObject("AdjData2_Before.IconPadding"))));
			this.AdjData2_Before.Name = "AdjData2_Before";
			// 
			// AdjData1_Before
			// 
			this.AdjData1_Before.AccessibleDescription = null;
			this.AdjData1_Before.AccessibleName = null;
			resources.ApplyResources(this.AdjData1_Before, "AdjData1_Before");
			this.AdjData1_Before.BackgroundImage = null;
			this.errorProvider1.SetError(this.AdjData1_Before, resources.GetString("AdjData1_Before.Error"));
			this.AdjData1_Before.Font = null;
			this.errorProvider1.SetIconAlignment(this.AdjData1_Before, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AdjData1_Before.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.AdjData1_Before, ((int)(resources.GetObject("AdjData1_Before.IconPadding"))));
			this.AdjData1_Before.Name = "AdjData1_Before";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.errorProvider1.SetError(this.label2, resources.GetString("label2.Error"));
			this.label2.Font = null;
			this.errorProvider1.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Name = "label2";
			// 
			// UnitLabel2
			// 
			this.UnitLabel2.AccessibleDescription = null;
			this.UnitLabel2.AccessibleName = null;
			resources.ApplyResources(this.UnitLabel2, "UnitLabel2");
			this.errorProvider1.SetError(this.UnitLabel2, resources.GetString("UnitLabel2.Error"));
			this.UnitLabel2.Font = null;
			this.errorProvider1.SetIconAlignment(this.UnitLabel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("UnitLabel2.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.UnitLabel2, ((int)(resources.GetObject("UnitLabel2.IconPadding"))));
			this.UnitLabel2.Name = "UnitLabel2";
			// 
			// UnitLabel4
			// 
			this.UnitLabel4.AccessibleDescription = null;
			this.UnitLabel4.AccessibleName = null;
			resources.ApplyResources(this.UnitLabel4, "UnitLabel4");
			this.errorProvider1.SetError(this.UnitLabel4, resources.GetString("UnitLabel4.Error"));
			this.UnitLabel4.Font = null;
			this.errorProvider1.SetIconAlignment(this.UnitLabel4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("UnitLabel4.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.UnitLabel4, ((int)(resources.GetObject("UnitLabel4.IconPadding"))));
			this.UnitLabel4.Name = "UnitLabel4";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
			this.label1.Font = null;
			this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Name = "label1";
			// 
			// Arrow2Label
			// 
			this.Arrow2Label.AccessibleDescription = null;
			this.Arrow2Label.AccessibleName = null;
			resources.ApplyResources(this.Arrow2Label, "Arrow2Label");
			this.errorProvider1.SetError(this.Arrow2Label, resources.GetString("Arrow2Label.Error"));
			this.Arrow2Label.Font = null;
			this.errorProvider1.SetIconAlignment(this.Arrow2Label, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Arrow2Label.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.Arrow2Label, ((int)(resources.GetObject("Arrow2Label.IconPadding"))));
			this.Arrow2Label.Name = "Arrow2Label";
			// 
			// Arrow1Label
			// 
			this.Arrow1Label.AccessibleDescription = null;
			this.Arrow1Label.AccessibleName = null;
			resources.ApplyResources(this.Arrow1Label, "Arrow1Label");
			this.errorProvider1.SetError(this.Arrow1Label, resources.GetString("Arrow1Label.Error"));
			this.Arrow1Label.Font = null;
			this.errorProvider1.SetIconAlignment(this.Arrow1Label, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Arrow1Label.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.Arrow1Label, ((int)(resources.GetObject("Arrow1Label.IconPadding"))));
			this.Arrow1Label.Name = "Arrow1Label";
			// 
			// CloseBtn
			// 
			this.CloseBtn.AccessibleDescription = null;
			this.CloseBtn.AccessibleName = null;
			resources.ApplyResources(this.CloseBtn, "CloseBtn");
			this.CloseBtn.BackgroundImage = null;
			this.errorProvider1.SetError(this.CloseBtn, resources.GetString("CloseBtn.Error"));
			this.CloseBtn.Font = null;
			this.errorProvider1.SetIconAlignment(this.CloseBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CloseBtn.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.CloseBtn, ((int)(resources.GetObject("CloseBtn.IconPadding"))));
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// SendDataBtn
			// 
			this.SendDataBtn.AccessibleDescription = null;
			this.SendDataBtn.AccessibleName = null;
			resources.ApplyResources(this.SendDataBtn, "SendDataBtn");
			this.SendDataBtn.BackgroundImage = null;
			this.errorProvider1.SetError(this.SendDataBtn, resources.GetString("SendDataBtn.Error"));
			this.SendDataBtn.Font = null;
			this.errorProvider1.SetIconAlignment(this.SendDataBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SendDataBtn.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.SendDataBtn, ((int)(resources.GetObject("SendDataBtn.IconPadding"))));
			this.SendDataBtn.Name = "SendDataBtn";
			this.SendDataBtn.Click += new System.EventHandler(this.SendDataBtn_Click);
			// 
			// SetDefaultBtn
			// 
			this.SetDefaultBtn.AccessibleDescription = null;
			this.SetDefaultBtn.AccessibleName = null;
			resources.ApplyResources(this.SetDefaultBtn, "SetDefaultBtn");
			this.SetDefaultBtn.BackgroundImage = null;
			this.errorProvider1.SetError(this.SetDefaultBtn, resources.GetString("SetDefaultBtn.Error"));
			this.SetDefaultBtn.Font = null;
			this.errorProvider1.SetIconAlignment(this.SetDefaultBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SetDefaultBtn.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.SetDefaultBtn, ((int)(resources.GetObject("SetDefaultBtn.IconPadding"))));
			this.SetDefaultBtn.Name = "SetDefaultBtn";
			this.SetDefaultBtn.Click += new System.EventHandler(this.SetDefaultBtn_Click);
			// 
			// HelpBtn
			// 
			this.HelpBtn.AccessibleDescription = null;
			this.HelpBtn.AccessibleName = null;
			resources.ApplyResources(this.HelpBtn, "HelpBtn");
			this.HelpBtn.BackgroundImage = null;
			this.errorProvider1.SetError(this.HelpBtn, resources.GetString("HelpBtn.Error"));
			this.HelpBtn.Font = null;
			this.errorProvider1.SetIconAlignment(this.HelpBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("HelpBtn.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.HelpBtn, ((int)(resources.GetObject("HelpBtn.IconPadding"))));
			this.HelpBtn.Name = "HelpBtn";
			this.HelpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
			// 
			// HistlistView
			// 
			this.HistlistView.AccessibleDescription = null;
			this.HistlistView.AccessibleName = null;
			resources.ApplyResources(this.HistlistView, "HistlistView");
			this.HistlistView.BackColor = System.Drawing.SystemColors.Info;
			this.HistlistView.BackgroundImage = null;
			this.HistlistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.AdjTime,
            this.AdjKind,
            this.AdjData});
			this.errorProvider1.SetError(this.HistlistView, resources.GetString("HistlistView.Error"));
			this.HistlistView.Font = null;
			this.HistlistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.errorProvider1.SetIconAlignment(this.HistlistView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("HistlistView.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.HistlistView, ((int)(resources.GetObject("HistlistView.IconPadding"))));
			this.HistlistView.MultiSelect = false;
			this.HistlistView.Name = "HistlistView";
			this.HistlistView.TabStop = false;
			this.HistlistView.UseCompatibleStateImageBehavior = false;
			this.HistlistView.View = System.Windows.Forms.View.Details;
			// 
			// AdjTime
			// 
			resources.ApplyResources(this.AdjTime, "AdjTime");
			// 
			// AdjKind
			// 
			resources.ApplyResources(this.AdjKind, "AdjKind");
			// 
			// AdjData
			// 
			resources.ApplyResources(this.AdjData, "AdjData");
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			resources.ApplyResources(this.errorProvider1, "errorProvider1");
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BackgroundImage = null;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.SetData_panel);
			this.errorProvider1.SetError(this.panel1, resources.GetString("panel1.Error"));
			this.panel1.Font = null;
			this.errorProvider1.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panel1, ((int)(resources.GetObject("panel1.IconPadding"))));
			this.panel1.Name = "panel1";
			// 
			// SetData_panel
			// 
			this.SetData_panel.AccessibleDescription = null;
			this.SetData_panel.AccessibleName = null;
			resources.ApplyResources(this.SetData_panel, "SetData_panel");
			this.SetData_panel.BackgroundImage = null;
			this.SetData_panel.Controls.Add(this.TwoPosAdjustRadioBtn);
			this.SetData_panel.Controls.Add(this.label1);
			this.SetData_panel.Controls.Add(this.OnePosAdjustRadioBtn);
			this.SetData_panel.Controls.Add(this.Arrow1Label);
			this.SetData_panel.Controls.Add(this.UnitLabel3);
			this.SetData_panel.Controls.Add(this.Arrow2Label);
			this.SetData_panel.Controls.Add(this.UnitLabel1);
			this.SetData_panel.Controls.Add(this.UnitLabel4);
			this.SetData_panel.Controls.Add(this.AdjData2_After);
			this.SetData_panel.Controls.Add(this.UnitLabel2);
			this.SetData_panel.Controls.Add(this.AdjData1_After);
			this.SetData_panel.Controls.Add(this.label2);
			this.SetData_panel.Controls.Add(this.AdjData2_Before);
			this.SetData_panel.Controls.Add(this.AdjData1_Before);
			this.errorProvider1.SetError(this.SetData_panel, resources.GetString("SetData_panel.Error"));
			this.SetData_panel.Font = null;
			this.errorProvider1.SetIconAlignment(this.SetData_panel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SetData_panel.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.SetData_panel, ((int)(resources.GetObject("SetData_panel.IconPadding"))));
			this.SetData_panel.Name = "SetData_panel";
			// 
			// AdjustmentDlg
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.LightBlue;
			this.BackgroundImage = null;
			this.Controls.Add(this.HistlistView);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.HelpBtn);
			this.Controls.Add(this.SetDefaultBtn);
			this.Controls.Add(this.SendDataBtn);
			this.Controls.Add(this.CloseBtn);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdjustmentDlg";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.SetData_panel.ResumeLayout(false);
			this.SetData_panel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// On Load
		///  オンロードイベント
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			bool result = false;
			// Adjustable TR55i kinds use three history slots after 8 reserved bytes, so 8 + 45 =
			// 53 of the 64 bytes are used. A non-adjustable TR55i kind only gets a message; result
			// stays false and the dialog closes.
			if (ComBaseFunc.IsTR55iKind (selectMInfo.sComMachineKind_prp)) {
				if (ComBaseFunc.CanAdjustment_TR55i (selectMInfo.sComMachineKind_prp)) {
					HistCount = 3;
					dChgBuffSize = 8;
					// The read is attempted twice, 100 ms apart. The scaling is set before the
					// read so the stored values are decoded with this model's weights.
					SetWeightScaleData ();
					for (int retry = 0; retry < 2; retry++) {
						result = InitDispSetting_TR55i ();
						if (result) 
						{ 
							break;
						}
						Thread.Sleep (100);
					}
					if (result == false) { MyUty.MyMsgBoxCOMError (this); }
				} else {
					MyUty.MyMsgBoxDIFCODEError (this); 
				}
			} else{
				// These statics are reset because a TR55i dialog opened earlier would have left
				// its own sizes and scales. Here 4 + 15 × 4 fills exactly 64 bytes.
				HistCount         = 4;
				dChgBuffSize       = 4;
				dWeightSlope       = 1000;
				dWeightOffset      = 1000;
				dMinAdjSlope       = 0;
				dMaxAdjSlope       = 2;
				dMinAdjOffset      = -30;
				dMaxAdjOffset      = 30;
				result = InitDispSetting ();
			}
			// If either read path fails, the dialog closes itself from inside its Load event.
			if(result){
				//-------------- 一点調整選択 ---------------
				OnePosAdjustRadioBtn.Checked = true;
				//-------------- 調整設定グループ使用可否判断 ---------------
				DispAdjSetttingGroupState();
				DispUnitData();
			} else{
				this.Close();
			}
		}

		private void OnePosAdjustRadioBtn_CheckedChanged(object sender, System.EventArgs e)
		{
			//-------------- 調整設定グループ使用可否判断 ---------------
			DispAdjSetttingGroupState();
		}
		private void TwoPosAdjustRadioBtn_CheckedChanged(object sender, System.EventArgs e)
		{
			//-------------- 調整設定グループ使用可否判断 ---------------
			DispAdjSetttingGroupState();
		}

		private void SendDataBtn_Click(object sender, System.EventArgs e)
		{
			//****************
			// 送信ボタン押下
			//****************
			double		SetSlope;
			double		SetOffset;
			double		SetSlope_mes;
			double		SetOffset_mes;
			ComCheckState retCode = new ComCheckState();

			//--------------- 入力値チェック ------------
			if( CheckAdjDataValidate() == true)
			{
				// Values for the device pass through GetOEMTemprData. For OEM unit 1, the
				// confirmation instead shows values computed from the entries as typed.
				SetSlope     = GetAdjData_Slope();
				SetOffset    = GetAdjData_Offset();
				if(oemInfo.GetOemUnit() == 1)
				{
					SetSlope_mes = GetAdjData_Slope_forMes();
					SetOffset_mes = GetAdjData_Offset_forMes();
				}else
				{
					SetSlope_mes = SetSlope;
					SetOffset_mes = SetOffset;
				}
				if( MyMessageBox.MyConfirmMessage( this , MakeAdjConfirmMes(SetSlope_mes, SetOffset_mes)) == DialogResult.Yes )
				{
					// The offset must be composed before SetSlope is replaced, because
					// Calc_AfterOffset uses the entered slope. For example, stored 1000 and 500
					// with weights 1000 give 1.0 and 0.5. An entered slope of 1.2 and offset of 2
					// then give offset 0.5 × 1.2 + 2 = 2.6 and slope 1.0 × 1.2 = 1.2.
					SetOffset = Calc_AfterOffset( SetOffset , SetSlope );
					SetSlope  = Calc_AfterSlope( SetSlope );
					// An out-of-range result has already shown its message inside CheckCalcData,
					// and nothing is written.
					if( CheckCalcData( SetSlope,SetOffset ) == true)
					{
						//--------------- 機器の状態を調査 --------------
						retCode = com.CheckComStartMachine();
						// Only TR5xS-series and RTR52PT devices are written. TR5x and RTR5x get a
						// wrong-kind message; anything else gets a communication error.
						if ( ComBaseFunc.GetSeriesCode (retCode.mComKind) == MachineKind.TR5xS || retCode.mComKind == ComMachineKind.RTR52PT ) 
						{
							CanMemoWrite ();
							// These are taken before MakeHDWSendData, which replaces m_BaseSlope
							// and m_BaseOffset and queues a history record.
							ushort prevSlope  = m_BaseSlope;
							short  prevOffset = m_BaseOffset;
							byte[] inByte = MakeHDWSendData (SetSlope, SetOffset);
							ImpWriteComOrRestore( retCode , inByte , prevSlope , prevOffset );
						}else if ( ComBaseFunc.GetSeriesCode (retCode.mComKind) == MachineKind.TR5x ) 
						{
							  MyUty.MyMsgBoxDIFCODEError(this);
						}else if ( ComBaseFunc.GetSeriesCode (retCode.mComKind) == MachineKind.RTR5x ) 
						{
							  MyUty.MyMsgBoxDIFCODEError(this);
						}else 
						{
							MyUty.MyMsgBoxCOMError(this);
						}
					}
				}
			}else
			{
				// Any non-numeric or out-of-limit entry stops the send before any computation.
				MyUty.MyMsgBoxINPUTError(this);
			}
		}

		private void SetDefaultBtn_Click(object sender, System.EventArgs e)
		{
			//************************
			//
			// 初期化ボタン押下
			//
			//************************
			ComCheckState retCode = new ComCheckState();

			//--------------- 機器の状態を調査 --------------
			retCode = com.CheckComStartMachine();
			// The device is checked here before confirmation, unlike sending, which confirms
			// first.
			if ( ComBaseFunc.GetSeriesCode (retCode.mComKind) == MachineKind.TR5xS || retCode.mComKind == ComMachineKind.RTR52PT ) 
			{
				//----------------- 機器ＯＫ ---------------
				if( MyMessageBox.MyConfirmMessage( this , RetINIT_ADJST_MES() ) == DialogResult.Yes )
				{
					//----------------- 送信データ作成 -----------------

					CanMemoWrite ();
					ushort prevSlope  = m_BaseSlope;
					short  prevOffset = m_BaseOffset;
					// This buffer carries slope 1, offset 0 and an initialization history record.
					byte[] inByte = MakeHDWInitSendData();
					//-------------- メモリリード＆Wait ＆ ライト -------------
					ImpWriteComOrRestore( retCode , inByte , prevSlope , prevOffset );
				}
			}else if ( ComBaseFunc.GetSeriesCode (retCode.mComKind) == MachineKind.TR5x ) 
			{
				// TR5xはエラー
				MyUty.MyMsgBoxDIFCODEError(this);
			}else if ( ComBaseFunc.GetSeriesCode (retCode.mComKind) == MachineKind.RTR5x ) 
			{
				// RTR5xはエラー
				MyUty.MyMsgBoxDIFCODEError(this);
			}else 
			{
				MyUty.MyMsgBoxCOMError(this);
			}
		}

		private void CloseBtn_Click(object sender, System.EventArgs e)
		{
			// Closeボタンを押した際のイベント
			this.Close();
		}

		private void HelpBtn_Click(object sender, System.EventArgs e)
		{
			// Helpボタンを押した際のイベント
			new MyHelpChm( "AdjSettings.htm" , true );
		}

		private void SetBaseClass()
		{
			SelectMachineKind selectInfo = SelectMachineKind.GetInstance();

			// TC and PLS share the same formatter class, and kinds not listed leave _adj_base
			// null.
			switch (selectInfo.sComMachineKind_prp) {
			case ComMachineKind.TR55i_TC:
			case ComMachineKind.TR55i_PLS:
				// 調整クラスの生成
				_adj_base = new Adjustment_TR55i_TemprCp ();
				break;
			case ComMachineKind.TR55i_Pt:
				// 調整クラスの生成
				_adj_base = new Adjustment_TR55i_TemprPt ();
				break;
			case ComMachineKind.TR55i_A:
				// 調整クラスの生成
				_adj_base = new Adjustment_TR55i_Electric ();
				break;
			case ComMachineKind.TR55i_V:
				// 調整クラスの生成
				_adj_base = new Adjustment_TR55i_Volt ();
				break;
			default:
				break;
			}
			// The history list is created only after _adj_base is chosen, so it receives the
			// matching formatter.
			m_adList = new AdjHistList (_adj_base);// Historylist 用領域

		}

		private void InitSlopeAndOffset()
		{
			m_BaseSlope     = dWeightSlope;
			m_BaseOffset    = 0;
		}
		private bool InitDispSetting()
		{
			//********************
			//
			// 初期状態を作る
			//
			//********************
			bool		funcResult = false;

			//-------- 使途データ取得 ------------
			funcResult = MemoRead64();
			if( funcResult == true )
			{
				// History is listed only for TR5xS-series devices, although a successful read has
				// already decoded it.
				if (com.GetSeriesCode () == MachineKind.TR5xS) 
				{
					//-------------- ハイストリストを作る ---------------
					DispHistList (); 
				}
			}
			return funcResult;
		}

		/// <summary>
		/// Only the second reading pair depends on the mode; the first pair is used in both modes.
		/// </summary>
		private void DispAdjSetttingGroupState()
		{
			//******************************
			// 調整設定をグループで判断
			//******************************
			if(OnePosAdjustRadioBtn.Checked == true)
			{
				//-------------- ２点調整データ使用不可にする --------------
				AdjData2_Before.Enabled = false;
				AdjData2_After.Enabled  = false;
			}
			else
			{
				//-------------- ２点調整データ使用可能にする --------------
				AdjData2_Before.Enabled = true;
				AdjData2_After.Enabled  = true;
			}
		}

		private void DispHistList()
		{
			//******************
			// 履歴情報取得
			//******************
			string[] viewArray = new string[3];
			// 表示クリア ------------------------
			HistlistView.Items.Clear();

			// 表示 ------------------------
			for( int intI = 0 ; intI <  AdjustmentDlg.HistCount ; intI++ )
			{
				// Rows past the record count come back null and are skipped, so two stored records
				// give two rows.
				viewArray = m_adList.GetOneList( intI );
				if( viewArray != null ) HistlistView.Items.Add( new ListViewItem(viewArray ));
			}
		}
		private string MakeAdjConfirmMes( double slope , double offset )
		{
			slope   = ComBaseFunc.RoundOffCorrect( slope );
			offset  = ComBaseFunc.RoundOffCorrect( offset );
			return( string.Format(RetCONFIRM_ADJST_MES() , slope , offset , 5 ));
		}


		/// <summary>
		/// The record was queued while the buffer was being built. If the write fails, the queue is
		/// rolled back so the list does not show an entry the device never stored, and the slope
		/// and offset that building the buffer overwrote are restored.
		/// </summary>
		private void ImpWriteComOrRestore( ComCheckState retCode , byte[] wData , ushort prevSlope , short prevOffset )
		{
			if( ImpWriteCom( retCode , wData )==false )
			{
				m_BaseSlope  = prevSlope;
				m_BaseOffset = prevOffset;
				// The slope and offset are restored for every kind, but only the TR5xS queue is
				// rolled back.
				if( ComBaseFunc.GetSeriesCode (retCode.mComKind) == MachineKind.TR5xS )
				{
					m_adList.ChgListQDef();
				}
			}
		}

		private bool ImpWriteCom( ComCheckState retCode ,byte[] wData )
		{
			//********************
			//
			// コマンド書き込み
			//
			//********************
			bool		funcResult  = false;
			MyComBase comInfo = new MyComBase ();

			// For TR55i kinds the write proceeds only if the connected device reports the serial
			// number read at load; a mismatch shows a communication error and nothing is written.
			if (ComBaseFunc.IsTR55iKind (selectMInfo.sComMachineKind_prp)) {
				if (comInfo.IsEqualSerialNumCom (_serialNum)) {
					funcResult = true;
				}
			} else {
				funcResult = true;
			}
			if (funcResult) { 
				//--------------------- データ書き込み ------------
				if (funcResult = MemoWrite64 (wData)) {
					if ( ComBaseFunc.GetSeriesCode (retCode.mComKind) == MachineKind.TR5xS ) 
					{
						//----------------- 終了確認表示 ---------------
						MyUty.MyMsgBoxCOMEnd(this);
					}
					//-------------- ハイストリストを作る ---------------
					DispHistList();
				}
			} else { 
				MyUty.MyMsgBoxCOMError(this);
			}
			return funcResult;
		}

		private bool MemoRead64()
		{
			//********************
			//
			// コマンド読み込み
			//
			//********************
			bool		funcResult = false;
			byte[]		rData      = new byte[64];


			// Only TR5xS-series devices are read. TR5x gets a wrong-kind message, and any other
			// series returns false without a message here.
			if ( com.GetSeriesCode () == MachineKind.TR5xS ) 
			{
				Com_Wrapper wrapObj = new Com_Wrapper(selectMInfo.sComPortKind_prp);
				// Without a port nothing is read and a wrong-kind message is shown. A failed read
				// shows a communication error, except for TR55i kinds, whose failure OnLoad
				// reports once after its two attempts.
				if( selectMInfo.sComPortKind_prp != ComPortKind.NoPort  ){
					funcResult = wrapObj.MemoRead_FibCom( rData );
				}
				else{
					MyUty.MyMsgBoxDIFCODEError(this);
				}
				if( funcResult == true )
				{
					//
					// 初期化によって、OFFSET表示を変える
					//
					if( DefState( rData ) == false )
					{
						// DefState false means the block was never adjusted, so the default slope
						// with zero offset is used instead of the stored bytes.
						m_BaseSlope     = dWeightSlope;
						m_BaseOffset    = 0;
					}
					else
					{
						m_BaseSlope     = GetDefSlopeToBuffer(rData);
						m_BaseOffset    = GetDefOffsetToBuffer(rData);
					}
					m_adList.GetrData( rData );
				}
				else
				{
					//-------------- TR55i使用時はCOMエラー表示しない ---------------
					if (ComBaseFunc.IsTR55iKind (selectMInfo.sComMachineKind_prp) == false) { MyUty.MyMsgBoxCOMError(this); }
				}
			}
			else if ( com.GetSeriesCode () == MachineKind.TR5x ) 
			{
				// TR5xはエラー
				MyUty.MyMsgBoxDIFCODEError(this);
			}


			return funcResult;
		}

		private bool CanMemoWrite()
		{
			//********************
			//
			// 書き込み前の記録停止
			//
			//********************
			if (ComBaseFunc.CanAdjustment_TR55i (selectMInfo.sComMachineKind_prp)) 
			{
				// For adjustable TR55i kinds, recording is stopped before the write, and a missing
				// port fails with a message. Other kinds return true with nothing sent.
				if( selectMInfo.sComPortKind_prp == ComPortKind.NoPort ){
					MyUty.MyMsgBoxDIFCODEError(this);
					return false;
				}
				//--------------- MyComBase_TR55i クラスをインスタンス化 -------------
				MyComBase_TR55i wcomb = new MyComBase_TR55i( selectMInfo.sComPortKind_prp );
				return wcomb.RecStop_TR55i();	
			}
			return true;
		}

		private bool MemoWrite64(byte[] wData)
		{
			//********************
			//
			// コマンド書き込み
			//
			//********************
			bool		funcResult = false;

			if (com.GetSeriesCode () == MachineKind.TR5xS || selectMInfo.sComMachineKind_prp == ComMachineKind.RTR52PT) 
			{
				Com_Wrapper wrapObj = new Com_Wrapper(selectMInfo.sComPortKind_prp);
				// A second attempt after 300 ms is made only for TR51i and TR52i; every other kind
				// stops after the first try.
				for (int retry = 0; retry < 2; retry++) {
					funcResult = wrapObj.MemoWrite_FibCom( wData );
					if (funcResult || (selectMInfo.sComMachineKind_prp != ComMachineKind.TR51i && selectMInfo.sComMachineKind_prp != ComMachineKind.TR52i ) )
						break;
					Thread.Sleep (300);
				}
				if( funcResult == false )
				{
					MyUty.MyMsgBoxCOMError(this);
				}
			}
			else if ( com.GetSeriesCode () == MachineKind.TR5x ) 
			{
				// TR5xはエラー
				MyUty.MyMsgBoxDIFCODEError(this);
			}
			return funcResult;
		}

		/// <summary>
		/// &amp;&amp; binds tighter than ||, so the result is true unless bytes 0 and 1, or bytes 1
		/// and 2, are both 0xff.
		/// </summary>
		private bool DefState( byte[] rData )
		{
			//********** 初期化状態チェック *********
			return !( rData[0] == 0xff && rData[1] == 0xff || ( rData[1] == 0xff && rData[2] == 0xff ) );
		}

		private ushort GetDefSlopeToBuffer( byte[] rData)
		{
			// ********** 初期化データを上位１６ビットに格納 **********
			ushort      UpData;
			ushort      retData = 0;

			// The value is little-endian from bytes 0 and 1: bytes 0xE8, 0x03 give 0x03E8 = 1000.
			UpData   = rData[1];
			UpData   <<= 8;
			retData  = (ushort)(UpData + rData[0]);
			return retData ;
		}

		private short GetDefOffsetToBuffer( byte[] rData)
		{
			// ********** 初期化データを上位１６ビットに格納 **********
			short       UpData;
			short       retData = 0;

			// The value is signed little-endian from bytes 2 and 3. For bytes 0x18, 0xFC, the
			// shift 0xFC << 8 narrows to -1024 in the short, and adding 24 gives -1000.
			UpData   = rData[3];
			UpData   <<= 8;
			retData  = (short)(UpData + rData[2]);
			return retData ;
		}

		private byte[] MakeHDWInitSendData()
		{
			//----------------- 送信バッファ作成 ---------------
			byte[]			retBuf = new byte[64];
			byte[]			slopebuf;
			byte[]			histbuf;

			//************************
			//
			// 倍率とOFFSETの品番作成
			// 初期化ＯＫ
			//
			//************************
			slopebuf = MakeHDWSlopeAndOffset(1,0);
			// MakeHDWSlopeAndOffset(1, 0) also sets m_BaseSlope to dWeightSlope and m_BaseOffset
			// to 0.
			System.Buffer.BlockCopy( slopebuf , 0 , retBuf , 0 ,  dChgBuffSize );

			//************************
			// ハイストデータ作成
			//************************
			DateTime nowDate		= DateTime.Now;


			// The initialization record has mode 0, four zero values and unit flag 0.
			histbuf = m_adList.GetMakeHistList( nowDate , Byte.Parse("0") , UInt16.Parse("0") ,UInt16.Parse("0") ,UInt16.Parse("0") ,UInt16.Parse("0") , Byte.Parse("0") );
			// History follows the reserved bytes. For non-TR55i, 4 + 60 bytes fill the block; for
			// TR55i, 8 + 45 leave bytes 53 to 63 at zero.
			System.Buffer.BlockCopy( histbuf , 0 , retBuf , dChgBuffSize , (HistSize * HistCount));
			return retBuf;
		}

		private byte[] MakeHDWSendData( double SetSlope , double SetOffset )
		{
			//----------------- 送信バッファ作成 ---------------
			byte[] retBuf = new byte[64];
			byte[] buf = MakeHDWSlopeAndOffset( SetSlope , SetOffset );
			System.Buffer.BlockCopy( buf , 0 , retBuf , 0 ,  dChgBuffSize );

			// Other kinds send only slope and offset, and the remaining bytes of the 64 stay zero.
			if (com.GetSeriesCode () == MachineKind.TR5xS || ComBaseFunc.CanAdjustment_TR55i (selectMInfo.sComMachineKind_prp) ) 
			{

				//************************
				// ハイストデータ作成
				//************************
				byte[] histbuf = MakeHDWHistData();
				System.Buffer.BlockCopy( histbuf , 0 , retBuf , dChgBuffSize , (HistSize * HistCount));
			}
			return retBuf;
		}

		private byte[] MakeHDWSlopeAndOffset( double SetSlope , double SetOffset )
		{
			// For TR55i the 8-byte buffer gets values only in bytes 0 to 3, and bytes 4 to 7 stay
			// zero.
			byte[] retBuf = new byte[dChgBuffSize];

			SetSlope   = ComBaseFunc.RoundOffCorrect( SetSlope );
			SetOffset  = ComBaseFunc.RoundOffCorrect( SetOffset );
			// The casts truncate toward zero. If rounding leaves 1.2, a weight of 16384 gives
			// 19660 from 19660.8. An offset of -1.0 at weight 1000 becomes -1000 and is sent as
			// bytes 0x18, 0xFC, which GetDefOffsetToBuffer reads back as -1000.
			m_BaseSlope     = (ushort)(SetSlope * dWeightSlope);
			m_BaseOffset    = (short)(SetOffset * dWeightOffset);

			//------------------- 調整倍率算出 ------------------
			System.Buffer.BlockCopy( System.BitConverter.GetBytes(m_BaseSlope) , 0 , retBuf , 0 , 2);
			//------------------- 調整ＯＦＦＳＥＴ算出 ------------------
			System.Buffer.BlockCopy( System.BitConverter.GetBytes((ushort)m_BaseOffset) , 0 , retBuf , 2 , 2);
			return retBuf;
		}

		/// <summary>
		/// The serial number is read first and kept for the check in ImpWriteCom; the block is read
		/// only if that read succeeds.
		/// </summary>
		private bool InitDispSetting_TR55i()
		{
			//********************
			//
			// 初期状態を作る
			//
			//********************
			bool		funcResult = false;

			//-------- シリアルナンバー取得 -------
			if( funcResult = SetSerialNumCom() ){
				//-------- 使途データ取得 -------
				if (funcResult = MemoRead64()) {
					//-------------- ハイストリストを作る ---------------
					DispHistList ();
				}
			}
			return funcResult;
		}


		private bool SetSerialNumCom()
		{
			bool				funcResult = false;
			MyComBase			comInfo    = new MyComBase();
			// コマンド一発で取得できるシリアル番号のクラスを定義
			Td5xFibCom_CS.dll.Td5xCom.CGetR5SRNumber_Data	BufSerial = new Td5xFibCom_CS.dll.Td5xCom.CGetR5SRNumber_Data();

			// _serialNum changes only when the read succeeds.
			if( funcResult = comInfo.GetSerialNumData( BufSerial ) )
			{
				//--------------- シリアルナンバー格納 ---------------
				_serialNum		   = BufSerial.serialNum;
			}			
			return funcResult;
		}

		private void SetWeightScaleData()
		{
			// Kinds not listed here keep the static values already present. As an example, TR55i_V
			// stores slope 1.0 as 4096 and offset 0.5 as 5000.
			switch (selectMInfo.sComMachineKind_prp) {
			case ComMachineKind.TR55i_TC:
				dWeightSlope = 16384;
				dWeightOffset = 10;
				dMinAdjSlope = 0;
				dMaxAdjSlope = 2;
				dMinAdjOffset = -30;
				dMaxAdjOffset = 30;
				break;
			case ComMachineKind.TR55i_Pt:
				dWeightSlope = 16384;
				dWeightOffset = 10;
				dMinAdjSlope = 0;
				dMaxAdjSlope = 2;
				dMinAdjOffset = -30;
				dMaxAdjOffset = 30;
				break;
			case ComMachineKind.TR55i_A:
				dWeightSlope = 16384;
				dWeightOffset = 1000;
				dMinAdjSlope = 0;
				dMaxAdjSlope = 2;
				dMinAdjOffset = -30;
				dMaxAdjOffset = 30;
				break;
			case ComMachineKind.TR55i_V:
				dWeightSlope = 4096;
				dWeightOffset = 10000;
				dMinAdjSlope = 0;
				dMaxAdjSlope = 2;
				dMinAdjOffset = -3;
				dMaxAdjOffset = 3;
				break;
			}
		}

		private void DispUnitData_TR55i()
		{
			//******************************
			// 単位表示
			//******************************
			String wUnit = oemInfo.GetOEMUnitStr( MyResources.GetString("CelTemprUnitText") );
			// Temperature kinds keep the OEM temperature unit, and V and A kinds show the voltage
			// or current unit text. Any other kind keeps the default set on the first line.
			switch (selectMInfo.sComMachineKind_prp) {
			case ComMachineKind.TR55i_TC:
			case ComMachineKind.TR55i_Pt:
				wUnit = oemInfo.GetOEMUnitStr( MyResources.GetString("CelTemprUnitText") );
				break;
			case ComMachineKind.TR55i_V:
				wUnit = MyResources.GetString("VUnitText");
				break;
			case ComMachineKind.TR55i_A:
				wUnit = MyResources.GetString("mAUnitText");
				break;
			}
			UnitLabel1.Text = wUnit;
			UnitLabel2.Text = wUnit;
			UnitLabel3.Text = wUnit;
			UnitLabel4.Text = wUnit;
		}

		/// <summary>
		/// 調整初期化の確認メッセージを返す
		/// </summary>
		/// <returns>確認メッセージ</returns>
		private string RetINIT_ADJST_MES()
		{
			if (ComBaseFunc.IsTR55iKind (selectMInfo.sComMachineKind_prp) == false) { return Message.INIT_ADJST_MES; }
			return Message.INIT_ADJST_MES_TR55i;
		}

		/// <summary>
		/// 調整実行の確認メッセージを返す
		/// </summary>
		/// <returns>確認メッセージ</returns>
		private string RetCONFIRM_ADJST_MES()
		{
			if (ComBaseFunc.IsTR55iKind (selectMInfo.sComMachineKind_prp) == false) { return Message.CONFIRM_ADJST_MES; }
			return Message.CONFIRM_ADJST_MES_TR55i;
		}



		private byte[] MakeHDWHistData()
		{
			//***********************************
			//
			// ハイスト用書き込みデータ作成
			//	   DWORD : 時刻
			//	   Byte	 : ０:初期化
			//			 : １：１点調整
			//	   		 : ２：２点調整
			//		 ushort 	: 調整 A_0   TwoPosAdjustState=FALSE の場合
			//                   : 調整 A_Before TwoPosAdjustState=TRUE の場合
			//		 ushort 	: 調整 A_1   TwoPosAdjustState=FALSE の場合
			//                   : 調整 A_After  TwoPosAdjustState=TRUE の場合
			//		 ushort 	: 調整 B_0   TwoPosAdjustState=TRUE の場合
			//		 ushort 	: 調整 B_1   TwoPosAdjustState=TRUE の場合
			//      Byte  : ℃＝１３，F=１４
			//***********************************
			DateTime nowDate		= DateTime.Now;
			byte	 adj_mode;
			CommonUty wCommonUty = new CommonUty();

			ushort wAdjData1_Before;
			ushort wAdjData1_After;
			ushort wAdjData2_Before;
			ushort wAdjData2_After;

			byte wUnitFlag = 0;
			// OEM unit 0 is flagged 13 and unit 1 is flagged 14, the values GetAdjustStr maps
			// back; any other unit leaves 0.
			if(oemInfo.GetOemUnit() == 0)
			{
				wUnitFlag = 13;
			}else if(oemInfo.GetOemUnit() == 1)
			{
				wUnitFlag = 14;
			}

			// 調整タイプよって表示を変更
			if(OnePosAdjustRadioBtn.Checked == true)
			{
				adj_mode = 1;
			}else
			{
				adj_mode = 2;
			}
			// With a formatter, the entered text is encoded by it. Otherwise the text is parsed
			// and converted as a temperature in the OEM unit.
			if (_adj_base != null) {
				wAdjData1_Before = _adj_base.RetHistBindata (AdjData1_Before.Text);
				wAdjData1_After = _adj_base.RetHistBindata (AdjData1_After.Text);
			} else {
				//------------- 調整データ１を取得 -------------
				wAdjData1_Before = wCommonUty.ConvertTemprToWORD_forAdjHist (System.Convert.ToDouble (AdjData1_Before.Text), oemInfo.GetOemUnit ());
				//------------- 調整データ２を取得 -------------
				wAdjData1_After = wCommonUty.ConvertTemprToWORD_forAdjHist (System.Convert.ToDouble (AdjData1_After.Text), oemInfo.GetOemUnit ());
			}

			// One-point records keep zero in the second pair.
			wAdjData2_Before = 0;
			wAdjData2_After  = 0;
			if(TwoPosAdjustRadioBtn.Checked == true)
			{
				if (_adj_base != null) {
					wAdjData2_Before = _adj_base.RetHistBindata (AdjData2_Before.Text);
					wAdjData2_After = _adj_base.RetHistBindata (AdjData2_After.Text);
				} else {
					//------------- 調整データ１を取得 -------------
					wAdjData2_Before = wCommonUty.ConvertTemprToWORD_forAdjHist (System.Convert.ToDouble (AdjData2_Before.Text), oemInfo.GetOemUnit ());
					//------------- 調整データ２を取得 -------------
					wAdjData2_After = wCommonUty.ConvertTemprToWORD_forAdjHist (System.Convert.ToDouble (AdjData2_After.Text), oemInfo.GetOemUnit ());
				}

			}
			byte[]		retBuf = m_adList.GetMakeHistList( nowDate , adj_mode , wAdjData1_Before ,wAdjData1_After ,wAdjData2_Before ,wAdjData2_After , wUnitFlag );
			return retBuf;
		}

		private byte[] MakeHDWDateData()
		{
			//***********************************
			//
			// 送信時刻情報
			//
			//***********************************
			DateTime nowDate		= DateTime.Now;
			long datetimeSR     = nowDate.Ticks;

			// Ticks are 100 ns units, so dividing by 10^7 gives whole seconds since DateTime's
			// zero point. The cast to UInt32 keeps only the low 32 bits of that count.
			datetimeSR          /= 10000000;

			byte[] retBuf		= System.BitConverter.GetBytes((UInt32)datetimeSR);
			return retBuf;
		}

		private double GetAdjData_Slope_forMes()
		{
			//*********************
			//
			// 表示用スロープ算出
			//
			//*********************
			//******************
			double		retBuf;
			double		wOEM_DATA_A;
			double		wOEM_DATA_B;
			double		wOEMR_DATA_A;
			double		wOEMR_DATA_B;


			// One-point adjustment is a pure shift with slope 1.
			if( OnePosAdjustRadioBtn.Checked == true )
			{
				//------------- 一点調整時 -------------
				retBuf = 1;
			}else
			{
				//------------- ２点調整時 -------------

				//------------- 調整測定データ取得 -------------
				wOEM_DATA_A  = System.Convert.ToDouble( AdjData1_After.Text );
				//------------- 調整参照データ取得 -------------
				wOEM_DATA_B  = System.Convert.ToDouble( AdjData2_After.Text );
		
	
				//------------- 大元のデータを取得 -------------
				wOEMR_DATA_A = System.Convert.ToDouble( AdjData1_Before.Text );
				wOEMR_DATA_B = System.Convert.ToDouble( AdjData2_Before.Text );
				// Two-point adjustment uses the line through both pairs. Before values 0 and 100
				// with after values 1 and 99 give (1 − 99) / (0 − 100) = 0.98.
				retBuf   = (wOEM_DATA_A  - wOEM_DATA_B) / (wOEMR_DATA_A - wOEMR_DATA_B);
			}
			//********************************
			//
			// このサブルーチンからRetしない
			//
			//********************************
			return retBuf;
		}

		private double GetAdjData_Offset_forMes()
		{
			//*********************
			//
			// 表示用OFFSET算出
			//
			//*********************
			//******************
			double		retBuf;
			double		wOEM_DATA_A;
			double		wOEM_DATA_B;
			double		wOEMR_DATA_A;
			double		wOEMR_DATA_B;
			double		wSlope;

			if( OnePosAdjustRadioBtn.Checked == true )
			{
				//------------- 一点調整時 -------------

				//------------- 測定データ取得 -------------
				wOEM_DATA_A  = System.Convert.ToDouble( AdjData1_After.Text );
				//------------- 参照データ取得 -------------
				wOEMR_DATA_A = System.Convert.ToDouble( AdjData1_Before.Text );
				retBuf   = wOEM_DATA_A - wOEMR_DATA_A;
			}else
			{
				//------------- ２点調整時 -------------

				//------------- 調整測定データ取得 -------------
				wOEM_DATA_A  = System.Convert.ToDouble( AdjData1_After.Text );
				//------------- 調整参照データ取得 -------------
				wOEM_DATA_B  = System.Convert.ToDouble( AdjData2_After.Text );
		
	
				//------------- 大元のデータを取得 -------------
				wOEMR_DATA_A = System.Convert.ToDouble( AdjData1_Before.Text );
				wOEMR_DATA_B = System.Convert.ToDouble( AdjData2_Before.Text );
				wSlope       = (wOEM_DATA_A  - wOEM_DATA_B) / (wOEMR_DATA_A - wOEMR_DATA_B);

				// This is the intercept of that line; with the example above, 1 − 0.98 × 0 = 1.
				// One-point gives after minus before, for example 25.3 − 25.0 = 0.3.
				retBuf   = wOEM_DATA_A - (wSlope * wOEMR_DATA_A);
			}
			//********************************
			//
			// このサブルーチンからRetしない
			//
			//********************************
			return retBuf;
		}
		private double GetAdjData_Slope()
		{
			//*********************
			//
			// スロープ算出
			//
			//*********************
			//******************
			double		retBuf;
			double		wOEM_DATA_A;
			double		wOEM_DATA_B;
			double		wOEMR_DATA_A;
			double		wOEMR_DATA_B;


			// This uses the same formulas as the _forMes versions, but every entry passes through
			// GetOEMTemprData first.
			if( OnePosAdjustRadioBtn.Checked == true )
			{
				//------------- 一点調整時 -------------
				retBuf = 1;
			}else
			{
				//------------- ２点調整時 -------------

				//------------- 調整測定データ取得 -------------
				wOEM_DATA_A  = oemInfo.GetOEMTemprData( System.Convert.ToDouble( AdjData1_After.Text  ) );
				//------------- 調整参照データ取得 -------------
				wOEM_DATA_B  = oemInfo.GetOEMTemprData( System.Convert.ToDouble( AdjData2_After.Text ) );
		
	
				//------------- 大元のデータを取得 -------------
				wOEMR_DATA_A = oemInfo.GetOEMTemprData( System.Convert.ToDouble( AdjData1_Before.Text  ) );
				wOEMR_DATA_B = oemInfo.GetOEMTemprData( System.Convert.ToDouble( AdjData2_Before.Text ) );
				// Equal before entries make the divisor zero. The resulting infinity or NaN fails
				// the slope test in CheckCalcData, since every comparison with NaN is false.
				retBuf   = (wOEM_DATA_A  - wOEM_DATA_B) / (wOEMR_DATA_A - wOEMR_DATA_B);
			}
			//********************************
			//
			// このサブルーチンからRetしない
			//
			//********************************
			return retBuf;
		}

		private double GetAdjData_Offset()
		{
			//*********************
			//
			// OFFSET算出
			//
			//*********************
			//******************
			double		retBuf;
			double		wOEM_DATA_A;
			double		wOEM_DATA_B;
			double		wOEMR_DATA_A;
			double		wOEMR_DATA_B;
			double		wSlope;

			if( OnePosAdjustRadioBtn.Checked == true )
			{
				//------------- 一点調整時 -------------

				//------------- 測定データ取得 -------------
				wOEM_DATA_A  = oemInfo.GetOEMTemprData( System.Convert.ToDouble( AdjData1_After.Text ) );
				//------------- 参照データ取得 -------------
				wOEMR_DATA_A = oemInfo.GetOEMTemprData( System.Convert.ToDouble( AdjData1_Before.Text ) );
				retBuf   = wOEM_DATA_A - wOEMR_DATA_A;
			}else
			{
				//------------- ２点調整時 -------------

				//------------- 調整測定データ取得 -------------
				wOEM_DATA_A  = oemInfo.GetOEMTemprData( System.Convert.ToDouble( AdjData1_After.Text ) );
				//------------- 調整参照データ取得 -------------
				wOEM_DATA_B  = oemInfo.GetOEMTemprData( System.Convert.ToDouble( AdjData2_After.Text ) );
		
	
				//------------- 大元のデータを取得 -------------
				wOEMR_DATA_A = oemInfo.GetOEMTemprData( System.Convert.ToDouble( AdjData1_Before.Text ) );
				wOEMR_DATA_B = oemInfo.GetOEMTemprData( System.Convert.ToDouble( AdjData2_Before.Text ) );
				wSlope       = (wOEM_DATA_A  - wOEM_DATA_B) / (wOEMR_DATA_A - wOEMR_DATA_B);

				retBuf   = wOEM_DATA_A - (wSlope * wOEMR_DATA_A);
			}
			//********************************
			//
			// このサブルーチンからRetしない
			//
			//********************************
			return retBuf;
		}
		private bool CheckCalcData( double slope , double offset )
		{
			//********************
			//
			// 算出データチェック
			//
			//********************
			bool		retBuf = true;
			string		wmesstr;

			// Only the first failing test is reported. With bounds 0 and 2, a slope of exactly 0
			// is rejected and 2 is accepted; offsets equal to either bound pass.
			if( !(dMinAdjSlope < slope && slope <= dMaxAdjSlope ) )
			{
				wmesstr = string.Format(Message.ADJSTSLOPE_ERROR , dMinAdjSlope , dMaxAdjSlope );

				//------------------ エラー通知しフォーカス移動 -------------------
				MyUty.MyMsgBox( wmesstr , this , false );
				retBuf = false;
			}else if( !((dMinAdjOffset <= offset) && (offset <= dMaxAdjOffset) ))
			{
				wmesstr = string.Format(Message.ADJSTOFFSET_ERROR , dMinAdjOffset , dMaxAdjOffset );

				//------------------ エラー通知しフォーカス移動 -------------------
				MyUty.MyMsgBox( wmesstr , this , false );
				retBuf = false;
			}

			return retBuf;
		}
		/// <summary>
		/// This composes the entry with the stored slope: stored 1200 at weight 1000 is 1.2, so an
		/// entered 0.9 gives 1.08.
		/// </summary>
		private double Calc_AfterSlope( double calcSlope )
		{
			//********************
			//
			// スロープ算出
			//
			//********************
			return ((double)m_BaseSlope / (double)dWeightSlope) * calcSlope;
		}
		/// <summary>
		/// The stored offset is scaled by the entered slope before adding. Stored 2600 at weight
		/// 1000, with entered slope 0.9 and offset -1, gives 2.6 × 0.9 − 1 = 1.34.
		/// </summary>
		private double Calc_AfterOffset( double calcOffset , double calcSlope )
		{
			//********************
			//
			// OFFSET算出
			//
			//********************
			return (((double)m_BaseOffset / (double)dWeightOffset) * calcSlope) + calcOffset;
		}

		private bool CheckAdjDataValidate()
		{
			//********************
			//
			// 入力データチェック
			//			・数値型であるか
			//			・入力幅が範囲内か
			//********************
			//**************
			// 数値型か
			//**************
			if( MyValidation.IsNumeric( AdjData1_Before.Text ) == false )
			{
				return false;
			}
			if( MyValidation.IsNumeric( AdjData1_After.Text ) == false )
			{
				return false;
			}
			if (IsLimitOver (System.Convert.ToDouble (AdjData1_Before.Text)) || IsLimitOver (System.Convert.ToDouble (AdjData1_After.Text)) ) {
				return false;
			}
	
			if( TwoPosAdjustRadioBtn.Checked == true ){
				if( MyValidation.IsNumeric( AdjData2_Before.Text ) == false )
				{
					return false;
				}
				if( MyValidation.IsNumeric( AdjData2_After.Text ) == false )
				{
					return false;
				}
				if (IsLimitOver (System.Convert.ToDouble (AdjData2_Before.Text)) || IsLimitOver (System.Convert.ToDouble (AdjData2_After.Text))  ) {
					return false;
				}
			}

			return true;
		}
		private bool IsLimitOver( double lmt ){
			//**************
			// データの範囲内より値が大きかったら
			//**************
			bool		funcResult  = false;
			// Non-TR55i kinds have no per-entry limit here and return false. The pulse limit
			// receives the value truncated to int.
			switch (selectMInfo.sComMachineKind_prp) {
			case ComMachineKind.TR55i_TC:
				return ComBaseFunc.IsLimitOverTc(  lmt );
			case ComMachineKind.TR55i_Pt:
				return ComBaseFunc.IsLimitOverPt(  lmt );
			case ComMachineKind.TR55i_A:
				return ComBaseFunc.IsLimitOverElectric(  lmt );
			case ComMachineKind.TR55i_V:
				return ComBaseFunc.IsLimitOverVolt(  lmt );
			case ComMachineKind.TR55i_PLS:
				return ComBaseFunc.IsLimitOverPulse( (int) lmt );
			}
			return funcResult;
		}

		void DispUnitData()
		{
			//******************************
			// 単位表示
			//******************************
			String wUnit = oemInfo.GetOEMUnitStr( MyResources.GetString("CelTemprUnitText") );
			UnitLabel1.Text = wUnit;
			UnitLabel2.Text = wUnit;
			UnitLabel3.Text = wUnit;
			UnitLabel4.Text = wUnit;
			// TR55i kinds then replace the temperature unit on all four labels with their own.
			if (ComBaseFunc.IsTR55iKind (selectMInfo.sComMachineKind_prp)) {
				DispUnitData_TR55i ();
			}

		}
	}
}
