using System;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    /// <summary>
    /// モジュールゲイン
    /// </summary>
    public enum ModuleGainEnum : int
    {
        /// <summary>
        /// mV_Range is 0 and V_Range is 0x10. Sensor_Module_Gain_* depend on these values.
        /// </summary>
        mV_Range = 0x00,    // Range　0除く 0はリモコンにあるのでかぶらないように変更 --060616
        V_Range = 0x10,   // センサーモジュールにて0を参照しているので対策済（センサモジュールは0:～50mV   1:～5V）
    }

    /// <summary>
    /// プリヒートモードリスト
    /// </summary>
    public enum PreheatEnum : int
    {
        OFF = 0,
        SignalContracts = 1,
        VoltContract = 2,
    }

    /// <summary>
    /// DR8用　パルスチャネルタイプリスト
    /// </summary>
    public enum ChTypePulseEnum : int
    {
        //指定
        DownPulse = 0x4D,
        UpPulse = 0x4E,
    }

    /// <summary>
    /// パルスLCD表示切り替えリスト
    /// </summary>
    public enum Pulse_LCDEnum : int
    {
        /// <summary>
        /// These values are device codes. The members are cast to byte in dDefSt, so they must stay
        /// within 0..255.
        /// </summary>
        Disp_Window = 5,	   // 0x05
        Disp_SumCount = 245,// 0xF5
    }

    /// <summary>
    /// パルス警報種別
    /// </summary>
    public enum PulseWarnKindEnum : int
    {
        Pulse = 0,
        Event = 1,
    }

    /// <summary>
    /// パルス警報極性
    /// </summary>
    public enum PulseWarnPorlarityEnum : int
    {
        DownPulse = 0,
        UpPulse = 1,
    }

    /// <summary>
    /// 共通部　温度指定モード
    /// </summary>
    public enum CellorFahEnum : int
    {
        /// <summary>
        /// Conversion methods compare against these values. Anything other than Cell is read back
        /// as Fahrenheit.
        /// </summary>
        Cell = 0,
        Fah = 1
    }

    /// <summary>
    /// DR8用　センサ情報　熱雑音
    /// </summary>
    public enum TemprCp_SensorEnum : int
    {
        //センサーの型（摂氏）
        K = 0x10,
        J = 0x20,
        T = 0x30,
        S = 0x40,
        //センサーの型（華氏）
        K_F = 0x11,
        J_F = 0x21,
        T_F = 0x31,
        S_F = 0x41,
    }

    /// <summary>
    /// DR8用　センサー情報　測温抵抗体
    /// </summary>
    public enum TemprPt_SensorEnum : int
    {
        //センサーの型（摂氏）
        Pt100 = 0x50,
        Pt1000 = 0x60,
        //センサーの型（華氏）
        Pt100_F = 0x51,
        Pt1000_F = 0x61
    }

    /// <summary>
    /// HW情報　共通
    /// </summary>
    public enum HWSensorEnum : int
    {
        //センサーの型
        HW_NoSensor = 0x00,
        /// <summary>
        /// These sensor codes differ from TemprCp_SensorEnum. The HW codes are checked against the
        /// first byte of a data word.
        /// </summary>
        HW_K_Sensor = 0x10,
        HW_J_Sensor = 0x11,
        HW_T_Sensor = 0x12,
        HW_S_Sensor = 0x13,
        HW_Pt100_Sensor = 0x20,
        HW_Pt1000_Sensor = 0x21,
        HW_Other_Sensor = 0x70,
    }

    /// <summary>
    /// DR8用　電圧情報
    /// </summary>
    public enum Volt_LCDEnum : int
    {
        V_Decimal_AutoP = 0x03,		   // 060719用(小数点２桁に対応(下３桁はデータに無し))
        MV_FixDecimal_1P = 0xB6		   // 20120831 1Pから6Pに変更
    }

    /// <summary>
    /// 監視警報　有効無効
    /// </summary>
    public enum WarningMonitorEnum : int
    {
        Off = 0,
        On = 1
    }

    /// <summary>
    /// どの外部入力か
    /// </summary>
    public enum UnitEnum : int
    {
        TemprCpData = 0,
        TemprPtData = 1,
        ElectricData = 2,
        VoltData = 3,
        PulseData = 4
    }

    /// <summary>
    /// 記録開始　予約情報
    /// </summary>
    public enum RecModeEnum : int
    {
        //記録モードの指定
        RecEndless = 0x00,		// エンドレス記録
        /// <summary>
        /// One-time recording sets bit 7, 0x80.
        /// </summary>
        RecOneTime = 0x80,		// 1回毎記録
    }

    /// <summary>
    /// 記録フォーマットEnum
    /// BSHDの1バイト目に記録フォーマットを表現する
    /// ビット1が立っている場合：平均
    ///                 立っていない場合：瞬次
    /// </summary>
    public enum RecFormatEnum : int
    {
        /// <summary>
        /// Bit 0 of the first BSHD byte selects averaged recording.
        /// </summary>
        Syunji = 0,
        Heikin = 1, //0x01         
    }

    /// <summary>
    /// 記録開始　予約情報
    /// </summary>
    public enum RecStartModeEnum : int
    {
        //予約
        RecSokujiStart = 0x00,	// 即時記録
        RecYoyakuStart = 0x01,	// 予約記録
    }

    /// <summary>
    /// 記録インターバルList
    /// </summary>
    public enum RecIntervalEnum : int
    {
        //記録インターバル
        tm_1sec = 1,	// 1秒
        tm_2sec = 2,	// 2秒
        tm_5sec = 5,	// 5秒
        tm_10sec = 10,	// 10秒
        tm_15sec = 15,	// 15秒
        tm_20sec = 20,  // 20秒
        tm_30sec = 30,	// 30秒
        tm_1min = 60,	// 1分
        tm_2min = 120,	// 2分
        tm_5min = 300,	// 5分
        tm_10min = 600,	// 10分
        tm_15min = 900,	// 15分
        tm_20min = 1200,// 20分
        tm_30min = 1800,// 30分
        tm_60min = 3600,// 60分
    }

    /// <summary>
    /// チャタリング除去
    /// </summary>
    public enum ChatteringEnum : int
    {
        OFF = 0,
        ON = 1
    }

    /// <summary>
    /// IrDA
    /// </summary>
    public enum IrDAEnum : int
    {
        /// <summary>
        /// These values are sent to the device, so do not renumber them.
        /// </summary>
        Prohibit = 0,
        Permit = 1
    }

    /// <summary>
    /// 警報　判定時間
    /// </summary>
    public enum WarningJudgeTimeEnum : int
    {
        //判定時間
        //記録インターバルのリストをそのまま利用する
        tm_10sec = 10,// 10秒
        tm_30sec = 30,// 30秒
        tm_1min = 60,// 1分
        tm_2min = 120,// 2分
        tm_5min = 300,// 5分
        tm_10min = 600,// 10分
        tm_15min = 900,	// 15分
        tm_20min = 1200,// 20分
        tm_30min = 1800,// 30分
        tm_45min = 2700,// 45分
        tm_60min = 3600,// 60分
    };

	/// <summary>
	/// インターフェース IComBase_Port
	/// 各COMクラスが持つメソッドが記載されている
	/// </summary>
	public interface IComBase_Port
	{
        // 以下の定義は必ずComBase_Portで定義されている
        // TR51:通信トライ処理
		ComCheckState CheckComMachineCode();

        ComCheckState CheckComMachineCode_TR55i(); // 改造 

        ComMachineKind RetRTR52Code(CSetR5Header_Data sHeader, CGetR5Header_Data gHeader);

        // TR51:ボーレート変更処理
        bool SetBaudRateTR5xS(ushort bRate); // （追加）2013.10.14

        bool SetBaudRate(ushort bRate); // 改造

		// TR51:調整設定処理
		bool SetAdjustmentSettings(CSetAdjustment_Data s, CSetAdjustmentHist_Data sHist1, CSetAdjustmentHist_Data sHist2);
		// TR51:調整値取得処理
		bool GetAdjustmentSettings(CGetAdjustment_Data g, CGetAdjustmentHist_Data gHist1, CGetAdjustmentHist_Data gHist2);

		// TR51 製造番号読み込み 
		bool GetSerialNumData(CGetR5SRNumber_Data srData);

		// 通信コード未定義時のスキャン処理
		int SearchComNum(ushort bRate);

	}

    #region [enum列挙定数]
    /// <summary>
    /// COMポート種別
    /// </summary>
    public enum ComPortKind : int
    {
		/// <summary>
        /// TR5001-C
		/// </summary>
        TR50C = 0,					
		/// <summary>
		/// RTR57C
		/// </summary>
		RTR57C,				
		/// <summary>
		/// RTR57U
		/// </summary>
		RTR57U,			
		/// <summary>
        /// TR5001-U
		/// </summary>
        TR50U,	
		/// <summary>
		/// TR5701
		/// </summary>
		TR57DCi,
		/// <summary>
        /// TR5002-U
		/// </summary>
        TR50U2,
        /// <summary>
        /// RTR500D
        /// </summary>
        RTR500DC,
		/// <summary>
		/// unselected
		/// </summary>
		NoPort,
	};
    public enum ComKindName : int
    {
		/// <summary>
        /// USB
		/// </summary>
        USB,					
		/// <summary>
		/// RS-232C
		/// </summary>
		RS232C,						
	};
    /// <summary>
    /// GraphState state
    /// </summary>
    public enum GraphState : int
    {
		/// <summary>
		/// ThermoGraph
		/// </summary>
        ThermoGraph,
        /// <summary>
        /// MultiGraph
        /// </summary>
        MultiScaleGraph,
        /// <summary>
        /// EventViewer
        /// </summary>
        EventViewer
	}
    /// <summary>
    /// コード系列
    /// </summary>
    public enum MachineKind : int
    {
        /// <summary>
        /// no machine
        /// </summary>
        NoMachine = 0,			
        /// <summary>
        /// TR5x
        /// </summary>
        TR5x = 1,					
        /// <summary>
        /// TR5xS
        /// </summary>
        TR5xS,	
        /// <summary>
        /// RTR5x
        /// </summary>
        RTR5x
    };
	/// <summary>
	/// コード系列選択
	/// </summary>
	public enum ComCommandState : int
	{
		/// <summary>
		/// no command
		/// </summary>
		NoCommand,		
		/// <summary>
		/// RTR5x new command
		/// </summary>
		RTR5NewCommand,	
		/// <summary>
		/// RTR5x(7) comon command
		/// </summary>
		RTR57CommonCommand,
		/// <summary>
		/// TR5x command
		/// </summary>
        TR5OldCommand
    };
	/// <summary>
	/// RTR-5x(7)機種選択
	/// </summary>
	public enum ComMachineKind : int
	{
		/// <summary>
		/// RTR51
		/// </summary>
		TR51,					
		/// <summary>
		/// RTR51A
		/// </summary>
		TR51A,
		/// <summary>
		/// RTR52
		/// </summary>
		TR52,					
		/// <summary>
		/// RTR51S
		/// </summary>
		TR51S,				
		/// <summary>
		/// RTR52S
		/// </summary>
		TR52S,					

        // 20091014
        /// <summary>
        /// TR51i
        /// </summary>
        TR51i,					
        /// <summary>
        /// TR52i
        /// </summary>
        TR52i,	
        /// <summary>
        /// TR55i（熱雑音）
        /// </summary>
        TR55i_TC,
        /// <summary>
        /// TR55i（測温抵抗体）
        /// </summary>
        TR55i_Pt,
        /// <summary>
        /// TR55i（電流）
        /// </summary>
        TR55i_A,
        /// <summary>
        /// TR55i（電圧）
        /// </summary>
        TR55i_V,
        /// <summary>
        /// TR55i（パルス）
        /// </summary>
        TR55i_PLS,
        /// <summary>
        /// TR55i（温湿度）
        /// </summary>
        TR55i_TH,
        /// <summary>
        /// TR55i（温湿度）
        /// </summary>
        TR55i_THH,

		/// <summary>
		/// RTR51
		/// </summary>
		RTR51,	
		/// <summary>
		/// RTR52
		/// </summary>
		RTR52,
		/// <summary>
		/// RTR52PT
		/// </summary>
		RTR52PT,
		/// <summary>
		/// RTR53
		/// </summary>
		RTR53,
		/// <summary>
		/// RTR53A
		/// </summary>
		RTR53A,
		/// <summary>
		/// RVR52
		/// </summary>
		RVR52,
		/// <summary>
		/// RVR52A
		/// </summary>
		RVR52A,
		/// <summary>
		/// Dummy
		/// </summary>
		Dummy,					
		/// <summary>
		/// NoCode
		/// </summary>
		NoCode,					
	};

	/// <summary>
	/// スケール情報の順番番号
	/// </summary>
    public enum ScaleIDNum : int
    {
		/// <summary>
		/// 0
		/// </summary>
		slopeID,
		/// <summary>
		/// 1
		/// </summary>
		offsetID,
		/// <summary>
		/// 2
		/// </summary>
		sigfigID,
		/// <summary>
		/// 3
		/// </summary>
		unitID,
	}; 
	/// <summary>
	/// TR55i ヘッダの機種コード (MachineType)
	/// </summary>
    public enum Kind : byte
    {
        TR5xS_CP = dDef_Common.Def_TR55iTC_HeaderHW,
        TR5xS_PT = dDef_Common.Def_TR55iPT_HeaderHW,
        TR5xS_AC = dDef_Common.Def_TR55iElc_HeaderHW,
        TR5xS_V = dDef_Common.Def_TR55iVolt_HeaderHW,
        TR5xS_P = dDef_Common.Def_TR55iPls_HeaderHW,
    };
    #endregion
}
