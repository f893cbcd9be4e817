/*
 * Holds one set of device header values (interval, names, start-time bytes, channel and machine
 * types, modes, limits, counters and alarm data) as public fields, and InitDef puts a default
 * profile into them. InitDef resets only part of the fields, so the others keep whatever they
 * held; on a new object those are the C# defaults, 0 or null for the two strings. RecStartTime
 * stays null until InitDef allocates it.
 */
using System;

namespace TR5xS {
    public class CGetAll5Header_Data {
        public ushort Interval;        /// 測定間隔
        public string UserNameStr;      /// 表示PCの名称
        public string RemoteNameStr;      /// 表示PCの名称
        /// <summary>
        /// Null on a new object. InitDef replaces it with a fresh 15-byte array, so any earlier
        /// contents are dropped.
        /// </summary>
        public byte[] RecStartTime;       /// 測定開始時間
        public byte chType2;                   /// 2ch構成種類
        public byte chType1;                   /// 1ch構成種類
        public byte MachineType;        /// 機械機種

        public ushort FromEndTime1;      /// 測定前動作時間
        public uint BatteryTime;

        public byte RecStartMode;       /// 測定開始動作モード
        public byte RecMode;          /// 測定動作モード
        public uint FromEndTime2;      /// 測定後動作時間

        public byte Unit;          /// 温度単位
        public byte CMachineNumber;    /// 機械機種
        public byte WrFreq;         /// 入力頻度
        public ushort LTempr;
        public ushort UTempr;

        //// TR51/52/55i 共通
        public byte prFlag;          /// 測定値の表示タイプ
        public byte TotalL;          /// 積算下位
        public byte TotalH;           /// 積算上位


        /// 予約移行時に必要
        public ushort ByteCount;       /// 得予定データ数 
        public ushort AllByteCount;    /// 内部に保持した記録データの個数
        public ushort MoisSlope;       /// 個別校正 湿度 傾き
        public byte LHumi;             /// 湿度下限警報値
        public byte UHumi;             /// 湿度上限警報値
        public byte sensorFlag;
        public byte MvAvrg;
        public ushort LimitJdg;
        public byte ArmLED;
        public byte MaxRecCycle;

        /// R5xS
        public byte ArmClearFlag;
        public byte MCode;
        public byte ResetCount;
        public uint GetDataTime;
        public DateTime ArmTime;

        //// 全5応用時追加
        public uint AllPulseCount;      /// 内部に保持した記録データの個数

        /// <summary>
        /// Sets Interval to 600, chType2 to 0, chType1 to 0x0D, MachineType to 0x51, MaxRecCycle to
        /// 10 and ArmTime to DateTime.MinValue, and sets the other fields it touches to 0.
        /// UserNameStr, RemoteNameStr, FromEndTime1, CMachineNumber, WrFreq, prFlag, TotalL,
        /// TotalH, MoisSlope, LHumi, UHumi, sensorFlag, ArmClearFlag and GetDataTime are not
        /// assigned here.
        /// </summary>
        public void InitDef() {
            RecStartTime = new byte[15];
            {
                RecStartTime.Initialize();
            }
            Interval = 600;               /// 測定間隔

            chType2 = 0x00;
            chType1 = 0x0D;

            MachineType = 0x51;      /// 機械機種
            MvAvrg = 0;

            BatteryTime = 0;

            RecStartMode = 0;
            RecMode = 0x00;                                // 測定終了動作モード;
            FromEndTime2 = 0;
            Unit = 0;

            LimitJdg = 0x00;

            LTempr = 0;
            UTempr = 0;
            ArmLED = 0;
            MaxRecCycle = 10;
            ByteCount = 0;
            
            AllByteCount = 0;

            MCode = 0;
            ResetCount = 0;
            ArmTime = new DateTime(0);
            ArmTime = DateTime.MinValue;
            AllPulseCount = 0;
        }
    }
}
