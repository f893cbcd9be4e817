using TR5xS.Properties;

namespace TR5xS
{
    /// <summary>
    /// 記録計共通情報定義クラス
    /// </summary>
    public class dDef_Common
    {
        #region　定数・共通定義
        /// <summary>
        /// エンドレスモード
        /// </summary>
        public const byte ENDLESS = 0x00;
        /// <summary>
        /// ワンタイムモード
        /// </summary>
        public const byte ONETIME = 0x80;
        /// <summary>
        /// 即時起動
        /// </summary>
        public const byte SOKUJISTART = 0x00;
        /// <summary>
        /// 予約起動
        /// </summary>
        public const byte YOYAKUSTART = 0x01;
        /// <summary>
        /// セルシウス（摂氏）
        /// </summary>
        public const byte CELLUNIT = 0;
        /// <summary>
        /// ファーレンハイト（華氏）
        /// </summary>
        public const byte FAHUNIT = 1;
        /// <summary>
        /// 電圧
        /// </summary>
        public const byte VOLTUNIT = 2;
        /// <summary>
        /// パルス↑
        /// </summary>
        public const byte PULSEUPUNIT = 3;
        /// <summary>
        /// パルス↓
        /// </summary>
        public const byte PULSEDOWNUINT = 4;
        /// <summary>
        /// イベント機能を追加
        /// </summary>
        public const byte EVENTUNIT = 5;
        /// <summary>
        /// 温度単位
        /// </summary>
        public const byte ONDOUNIT = 13;
        /// <summary>
        /// フルデータ取得バイト数
        /// </summary>
        public const uint FULL_DATA_COUNT = 16000;
        /// <summary>
        /// 電池残量
        /// </summary>
        public const int BAT_REMAIN = 6307200;
        /// <summary>
        /// (40% １年と７２日)
        /// </summary>
        public const uint BAT_20PERCENT = 5045760;
        /// <summary>
        /// フルデータ受取秒数
        /// </summary>
        public const uint GETFULLDATA_SEC = 157;
 

        /// <summary>
        /// 　工場出荷値　上限
        /// </summary>
        public const double LIMIT_MAX = 155.0;
        /// <summary>
        /// 工場出荷値　下限
        /// </summary>
        public const double LIMIT_MIN = -60.0;
        /// <summary>
        /// 　工場出荷値　上限
        /// </summary>
        public const double LIMIT_MAX_52Pt = 600.0;
        /// <summary>
        /// 工場出荷値　下限
        /// </summary>
        public const double LIMIT_MIN_52Pt = -200.0;
        /// <summary>
        /// 　工場出荷値　上限
        /// </summary>
        public const double LIMIT_MAX_53 = 80.0;
        /// <summary>
        /// 工場出荷値　下限
        /// </summary>
        public const double LIMIT_MIN_53 = -40.0;
        /// <summary>
        /// 　工場出荷値　上限
        /// </summary>
        public const double LIMIT_MAX_53_RH = 100.0;
        /// <summary>
        /// 工場出荷値　下限
        /// </summary>
        public const double LIMIT_MIN_53_RH = 0.0;

        /// <summary>
        /// 　工場出荷値　上限
        /// </summary>
        public const double LIMIT_MAX_V52_V = 7.0;
        /// <summary>
        /// 工場出荷値　下限
        /// </summary>
        public const double LIMIT_MIN_V52_V = 0.0;

        /// <summary>
        /// 　工場出荷値　上限
        /// </summary>
        public const double LIMIT_MAX_V52_P = 36000.0;
        /// <summary>
        /// 工場出荷値　下限
        /// </summary>
        public const double LIMIT_MIN_V52_P = 0.0;
        /// <summary>
        /// Accepted range for the adjustment slope and offset. The slope lies between 0 and 2, and
        /// the offset between -30 and 30.
        /// </summary>
        public const double MIN_ADJ_SLOPE = 0.0;
        public const double MAX_ADJ_SLOPE = 2.0;
        public const double MIN_ADJ_OFFSET = -30.0;
        public const double MAX_ADJ_OFFSET = 30.0;

        /// <summary>
        /// 月日年
        /// </summary>
        public const int MDY = 0;

        /// <summary>
        /// 日月年
        /// </summary>
        public const int DMY = 1;

        /// <summary>
        /// 年月日
        /// </summary>
        public const int YMD = 2;

        /// <summary>
        /// 単位ID ℃
        /// </summary>
        public const int UnitID_Cel = 0;

        /// <summary>
        /// 単位ID　℉
        /// </summary>
        public const int UnitID_Fah = 1;

        /// <summary>
        /// TR50U用のヘッダ情報
        /// </summary>
        public const ushort Def_TR50U_HW = 1091;

        //================================↓↓↓RTR5x用　共通領域↓↓↓=====================================
        /// <summary>
        /// RTR57Uのヘッダ情報
        /// </summary>
        public const ushort Def_RTR57U_HW = 1093;

        /// <summary>
        /// RTR57Cのヘッダ情報
        /// </summary>
        public const ushort Def_RTR57C_HW = 0x0426;
        //================================↑↑↑RTR5x用　共通領域↑↑↑=====================================

        //openFile時、MinTR新簡易情報のみあるLabledDataから拡張子.mtrを見つけた時のreturnする値として利用中
        public const ushort Def_TR51_HW = 0x0051;       //TR51 ==> "software_info"を持たない製品　記録時間3年
        /// <summary>
        /// TR52 and TR51-A codes sit next to TR51 in the same low range. All three are used only
        /// for files that lack "software_info".
        /// </summary>
        public const ushort Def_TR52_HW = 0x0052;       //TR52 ==> "software_info"を持たない製品　記録時間2ヶ月
        /// <summary>
        /// 0x0050 here is a separate code from the 0x50F0 values used for the S models.
        /// </summary>
        public const ushort Def_TR51A_HW = 0x0050;      //TR51-A ==> "software_info"を持たない製品　記録時間1年

        /// <summary>
        /// TR51S_RTR51用のHW領域定義
        /// </summary>
        public const ushort Def_TR51_57_HW = 0x51F0;

        /// <summary>
        /// TR52S_RTR52用
        /// </summary>
        public const ushort Def_TR52_57_HW = 0x52F0;

        /// <summary>
        /// TR51AS_RTR51A用
        /// </summary>
        public const ushort Def_TR51A_57_HW = 0x50F0;

        /// <summary>
        /// TR51S
        /// </summary>
        public const ushort Def_TR51S_HW = 0x50F0;

        /// <summary>
        /// TR52S
        /// </summary>
        public const ushort Def_TR52S_HW = 0x52F0;
        
        /// <summary>
        /// RTR51用　0x2404
        /// </summary>
        public const ushort Def_RTR51_HW = 0x2404;

        //======================== ↓　ミニｉ用パラメータ ↓ ========================  
        public const ushort Def_TR51i_HW = 0x7104;
        /// <summary>
        /// TR52i follows the TR51i pattern, with the model number in the high byte and 04 in the
        /// low byte.
        /// </summary>
        public const ushort Def_TR52i_HW = 0x7204;
        //======================== ↑　ミニｉ用パラメータ ↑ ========================  
        /// <summary>
        /// TR57DCi用　0x0463
        /// </summary>
        public const ushort Def_TR57DCi_HW = 0x0463;

        /// <summary>
        /// RTR500DC用　0x0478
        /// </summary>
        public const ushort Def_RTR500DC_HW = 0x0478;
        /// <summary>
        /// RTR500DC_TR57C用　0x0426
        /// </summary>
        public const ushort Def_RTR500DC_xTR57C_HW = 0x0426;

        /// <summary>
        /// TR55i　0x0475 
        /// </summary>
        public const ushort Def_TR55i_HW = 0x0475;

        /// <summary>
        /// TR55i-TC 0x5501 
        /// </summary>
        public const ushort Def_TR55iTC_MCD = 0x5501;
        /// <summary>
        /// TR55i-Pt 0x5502
        /// </summary>
        public const ushort Def_TR55iPt_MCD = 0x5502;
        /// <summary>
        /// TR55i-A 0x5503 
        /// </summary>
        public const ushort Def_TR55iA_MCD = 0x5503;
        /// <summary>
        /// TR55i-V 0x5504
        /// </summary>
        public const ushort Def_TR55iV_MCD = 0x5504;
        /// <summary>
        /// TR55i-PLS 0x5505
        /// </summary>
        public const ushort Def_TR55iPLS_MCD = 0x5505;

        /// <summary>
        /// TR55i　0xB0 
        /// </summary>
        public const byte Def_TR55i_HeaderHW = 0xB0;
        /// <summary>
        /// TR55i-TC 0xB1 
        /// </summary>
        public const byte Def_TR55iTC_HeaderHW = 0xB1;
        /// <summary>
        /// TR55i-Pt 0xb2
        /// </summary>
        public const byte Def_TR55iPT_HeaderHW = 0xB2;
        /// <summary>
        /// TR55i-A 0xb3
        /// </summary>
        public const byte Def_TR55iElc_HeaderHW = 0xB3;
        /// <summary>
        /// TR55i-V 0xb4
        /// </summary>
        public const byte Def_TR55iVolt_HeaderHW = 0xB4;
        /// <summary>
        /// TR55i-PLS 0xb5
        /// </summary>
        public const byte Def_TR55iPls_HeaderHW = 0xB5;

        /// <summary>
        /// Temperature channel type, equal to ONDOUNIT (13). GetDataKindText compares chType1
        /// against this value.
        /// </summary>
        public const byte Def_ChType_Tempr = 0x0D;

        /// <summary>
        /// Humidity channel type, with the temperature nibble pattern reversed.
        /// </summary>
        public const byte Def_ChType_Rh = 0xD0;

        /// <summary>
        /// Pulse channel types used only for TR55i headers, apart from the Def_ChType1 pulse codes.
        /// </summary>
        public const byte Def_ChType_DownPls_55i = 0x4D;

        /// <summary>
        /// Kept one above the down-pulse code; the two must stay distinct.
        /// </summary>
        public const byte Def_ChType_UpPls_55i = 0x4E;

        //イベント記録追加分
        /// <summary>
        /// イベント記録システム用　1　状態マーク(0×80:ON,0×00:OFF)
        /// </summary>
        public const byte Def_ChType_E1= 0x80;

        /// <summary>
        /// イベント記録システム用　2　状態マーク(0×80:ON,0×00:OFF)
        /// </summary>
        public const byte Def_ChType_E2 = 0x81;
        /// <summary>
        /// イベント記録システム用　3　状態マーク(0×80:ON,0×00:OFF)
        /// </summary>
        public const byte Def_ChType_E3 = 0x82;

        /// <summary>
        /// イベント記録システム用　4　状態マーク(0×80:ON,0×00:OFF)
        /// </summary>
        public const byte Def_ChType_E4 = 0x83;
        /// <summary>
        ///  イベント記録システム用　5　状態マーク(0×80:ON,0×00:OFF)
        /// </summary>
        public const byte Def_ChType_E5 = 0x84;


        ///<summary>
        /// TR55i-A用　5　状態マーク(0×80:ON,0×00:OFF)
        /// </summary>
        public const byte Def_ChType_V1 = 0x90;

        /// <summary>
        /// TR55i-V用　状態マーク(0×80:ON,0×00:OFF)
        /// </summary>
        public const byte Def_ChType_V2 = 0x91;

        /// <summary>
        /// TR55i-W用　状態マーク(0×80:ON,0×00:OFF)
        /// </summary>
        public const byte Def_ChType_V3 = 0x92;
        /// <summary>
        /// V4 and V5 continue the V series in steps of one from 0x90.
        /// </summary>
        public const byte Def_ChType_V4 = 0x93;
        /// <summary>
        /// This is the last V code; all V codes stay below the event E series only by value order,
        /// not by any check.
        /// </summary>
        public const byte Def_ChType_V5 = 0x94;


        /// <summary>
        /// 通信ポート最大数
        /// </summary>
        public const int Def_MaxComNum = 256;

        //================================↓↓↓RTR5x用　共通領域↓↓↓=====================================
        /// <summary>
        /// RTR501用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RTR501_HW = 0x5904;

        /// <summary>
        /// RTR502_HW用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RTR502_HW = 0x6004;

        /// <summary>
        /// RTR503用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RTR503_HW = 0x6104;

        /// <summary>
        /// RTR52用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RTR52_HW = 0x2504;

        /// <summary>
        /// RTR53用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RTR53_HW = 0x3504;

        /// <summary>
        /// RVR52用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RVR52_HW = 0x3304;

        /// <summary>
        /// RVR52A用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RVR52A_HW = 0x4604;

        /// <summary>
        /// RTR51用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RTR51_Header = 0x53;

        /// <summary>
        /// RTR52用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RTR52_Header = 0x54;

        /// <summary>
        /// RTR53用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RTR53_Header = 0x58;

        /// <summary>
        /// RVR52用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RVR52_Header = 0x59;

        /// <summary>
        /// RVR52A用ヘッダ領域定義
        /// </summary>
        public const ushort Def_RVR52A_Header = 0x5A;
        //================================↑↑↑RTR5x用　共通領域↑↑↑=====================================


        /// <summary>
        /// 瞬時電圧
        /// </summary>
        public const byte Def_ChType1_ImVolt = 86;

        /// <summary>
        /// 印加パルス数
        /// </summary>
        public const byte Def_ChType1_UpPls = 72;

        /// <summary>
        /// 無電圧期間のパルス数
        /// </summary>
        public const byte Def_ChType1_DownPls = 76;

        /// <summary>
        /// 電圧（平均値）
        /// </summary>
        public const byte Def_ChType1_AvrVolt = 0x76;

        //付加イベント用定義追加分
        /// <summary>
        /// イベント付加時のch_type
        /// </summary>
        public const byte Def_ChType1_Event = 0x45;

        /// <summary>
        /// TR52/RTR52Sの（センサ：PT1000:0x68:PT100:0x74:未設定:0x00
        /// </summary>
        public const byte Def_Sensor_PT100 = 0x68;

        /// <summary>
        /// TR52/RTR52Sの（センサ：PT1000:0x68:PT100:0x74:未設定:0x00
        /// </summary>
        public const byte Def_Sensor_PT1000 = 0x74;

        /// <summary>
        /// 記録開始時刻領域
        /// </summary>
        public const int RECINTVL_SECCOUNT = 7;
        /// <summary>
        /// 記録開始時刻領域サイズ　8byte
        /// </summary>
        public const int RECINTVL_COUNT_OLD = RECINTVL_SECCOUNT + 1;
        /// <summary>
        /// 記録開始時刻領域サイズ　15byte
        /// </summary>
        public const int RECINTVL_COUNT_NEW = 15;

        /// <summary>
        /// 判定時間領域
        /// </summary>
        public const int JDGINTVL_SECCOUNT = 4;
        /// <summary>
        /// 判定時間領域サイズ　12byte
        /// </summary>
        public const int JDGINTVL_COUNT = JDGINTVL_SECCOUNT + 8;


        //=================================temp==================================
        //共通処理用　機種セレクト追加
        /// <summary>
        /// 通信コード摂氏領域
        /// </summary>
        public const byte CELUNITCODE_COM = 14;
        /// <summary>
        /// 通信コード華氏領域
        /// </summary>
        public const byte FAHUNITCODE_COM = 15;
        //=================================temp==================================

        /// <summary>
        /// エラー情報
        /// 記録計本体にて返却されるエラー情報のベース値
        /// </summary>
        #region
        /// <summary>
        /// 通信系エラー
        /// </summary>
        public const int ComErr_All = -1000;
        /// <summary>
        /// TR50U専用解析ステータスエラー
        /// </summary>
        public const int StatusErr_TR50U = -100;
        /// <summary>
        /// TR50U専用解析CheckSumサイズエラー
        /// </summary>
        public const int RxSizeErr_TR50U = -101;
        /// <summary>
        /// RTR5x専用解析CheckSumエラー
        /// </summary>
        public const int CheckSumErr_RTR5x = -200;
        /// <summary>
        /// RTR5x専用解析RecvDataエラー
        /// </summary>
        public const int RecvDataErr_RTR5x = -201;
        /// <summary>
        /// RTR5x専用解析NoDataエラー
        /// </summary>
        public const int NoDataErr_RTR5x = -203;
        /// <summary>
        /// TR5x共通解析CheckSumエラー
        /// </summary>
        public const int CheckSumErr_TR5x = -300;
        /// <summary>
        /// TR5x共通解析RecvDataエラー
        /// </summary>
        public const int RecvDataErr_TR5x = -301;
        /// <summary>
        /// TR5x共通解析NoDataエラー
        /// </summary>
        public const int NoGetDataErr_TR5x = -302;
        #endregion
        #endregion
    }

    /// <summary>
    /// システム共通の定数
    /// </summary>
    public static class ComSysDef
    {
        /// <summary>
        /// 空文字列の判定に使う長さ
        /// </summary>
        public const int ZEROCHK = 0;
    }
}
