/*
 * Four file writers, one per output type, share the MakeFileBase pattern. MakeFileFromBuffer hands
 * the base ImpMakeFileFromBuffer a resource extension, a description and a graph flag. SaveFile
 * writes the header and raw data from a GetDataInfo through a DllWrapper writer, and OpenGraph
 * starts the viewer for the saved file. The PVX writer also carries scaling: its constructor
 * copies slope and offset from ScaleSettings. SetScale turns these into integers with
 * decimal-place counts and fills an empty unit. SaveFile sends whatever values are held at that
 * moment, so without SetScale it sends the raw slope and offset cast to short with zero places.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TR5xS
{
    //*=================================================
    //* (１)メイクファイルクラス
    //* 「.TRX」ファイルの作成
    //*=================================================
    internal class MakeTrxFile : MakeFileBase
    {
        /// <summary>
        /// Only the TRX writer passes the trend graph flag.
        /// </summary>
        public override bool MakeFileFromBuffer(GetDataInfo gInfo, int fNum)
        {
            // Base処理呼び出し
            return (ImpMakeFileFromBuffer(gInfo, fNum, MyResources.GetString("DataFileExtentionTRX"),
                                               MyResources.GetString("TRX_FILE_DISCRIPT_STR"), GraphExt.ExtFlag.TGraphFlag));
        }
        /// <summary>
        /// The path goes to this writer as a plain string; the time flag from gInfo is passed
        /// through unchanged.
        /// </summary>
        public override bool SaveFile(string f, GetDataInfo gInfo)
        {
            //バッファから「.TRXファイル」を出力
            return DllWrapper.CFileTrx_CS1.SaveTrxFileFromBuffer(f, gInfo.GetHeaderInfo_RTR5(), gInfo.GetRawDataInfo(), gInfo.m_SetTimeFlag); ;
        }
        public override bool OpenGraph(string f)
        {
            // The result is false when MyProcess could not start the process.
            return (new MyProcess().OpenWithArguments((currentDir + "\\" + MyResources.GetString("THERMOGRAPH_NAME")), f));
        }
    }
    //*=================================================
    //* (２)メイクファイルクラス
    //* 「.PV5」ファイルの作成
    //*=================================================
    internal class MakePV5File : MakeFileBase
    {
        /// <summary>
        /// Uses the multiscale graph flag, as RP7 does.
        /// </summary>
        public override bool MakeFileFromBuffer(GetDataInfo gInfo, int fNum)
        {
            // Base処理呼び出し
            return (ImpMakeFileFromBuffer(gInfo, fNum, MyResources.GetString("DataFileExtentionPV5"),
                                                MyResources.GetString("PV5_FILE_DISCRIPT_STR"), GraphExt.ExtFlag.MGraphFlag));
        }
        /// <summary>
        /// Unlike the TRX writer, this one takes the path as a char array, which the marshaller
        /// passes without a terminating NUL; the array carries its own (so do PVX and RP7).
        /// </summary>
        public override bool SaveFile(string f, GetDataInfo gInfo)
        {
            //バッファから「.PV5ファイル」を出力
            return DllWrapper.CFilePv5_CS1.SavePV5FileFromBuffer((f + "\0").ToCharArray(), gInfo.GetHeaderInfo_RTR5(), gInfo.GetRawDataInfo(), gInfo.m_SetTimeFlag);
        }
        public override bool OpenGraph(string f)
        {
            // Opens the same multiscale viewer as PVX.
            return (new MyProcess().OpenWithArguments((currentDir + "\\" + MyResources.GetString("MULTISCALEGRAPH_NAME")), f));
        }
    }
    //*=================================================
    //* (３)メイクファイルクラス
    //* 「.PVX」ファイルの作成
    //*=================================================
    internal class MakePVXFile : MakeFileBase
    {
        /// <summary>
        /// The same settings object the caller holds; SetScaleData writes a unit back into it.
        /// </summary>
        private ScaleSettings _scaleSettings; // スケーリング情報クラス

        // スケーリングポイント数
        private int _slopept_pos;     // スロープ
        /// <summary>
        /// Decimal-place counts for the slope (above) and the offset; they stay 0 until
        /// ChgScaleData sets them.
        /// </summary>
        private int _offsetpt_pos;    // オフセット

        // スケーリング情報
        private double _slope; // スロープ
        /// <summary>
        /// Slope and offset are copies that ChgScaleData scales in place into integer-like values.
        /// </summary>
        private double _offset; // オフセット

        //コンストラクタ
        public MakePVXFile(ScaleSettings sc)
        {
            // スケーリング情報クラスを取得（PVX固有のスケーリング情報）
            _scaleSettings = sc;

            // スケーリングポイント数取得
            _slopept_pos = 0;
            // Zero places means no decimal shift if SaveFile runs before SetScale.
            _offsetpt_pos = 0;

            // スケーリング情報を取得
            _slope = _scaleSettings.SlopeData; // スロープ
            // Copied once, so later changes to the settings' slope or offset are not seen here.
            _offset = _scaleSettings.OffsetData; // オフセット
        }

        /// <summary>
        /// The TR55i multiscale flag is used here, unlike PV5.
        /// </summary>
        public override bool MakeFileFromBuffer(GetDataInfo gInfo, int fNum)
        {
            //Base処理呼び出し
            return (ImpMakeFileFromBuffer(gInfo, fNum, MyResources.GetString("DataFileExtentionPVX"),
                                                MyResources.GetString("PVX_FILE_DISCRIPT_STR"), GraphExt.ExtFlag.MGraphFlag_TR55i));
        }
        /// <summary>
        /// Slope and offset are truncated to short and the place counts to byte when passed to the
        /// writer.
        /// </summary>
        public override bool SaveFile(string f, GetDataInfo gInfo)
        {
            //バッファから「.PVXファイル」を出力
            return DllWrapper.CFilePv5_CS1.SavePV5FileFromBufferWithScaleData((f + "\0").ToCharArray(), gInfo.GetHeaderInfo_RTR5(), gInfo.GetRawDataInfo(), gInfo.m_SetTimeFlag,
                                                        _scaleSettings.UnitData, (short)_slope, (byte)_slopept_pos, (short)_offset, (byte)_offsetpt_pos);
        }
        public override bool OpenGraph(string f)
        {
            return (new MyProcess().OpenWithArguments((currentDir + "\\" + MyResources.GetString("MULTISCALEGRAPH_NAME")), f));
        }
        /// <summary>
        /// The values are converted first, and then the unit is filled from the record type.
        /// </summary>
        public override void SetScale(byte mtype)
        {
            ChgScaleData(ref _slope, ref _offset, ref _slopept_pos, ref _offsetpt_pos);
            // 単位が入っていなかったら、記録タイプに応じて単位を表示させる
            SetScaleData(mtype);
        }
        // スケーリング情報を計算
        private void ChgScaleData(ref double slope, ref double offset, ref int slopept_pos, ref int offsetpt_pos)
        {
            CommonUty fcls = new CommonUty();
            // Each count comes from CommonUty.GetScaleDecimalData for that value.
            slopept_pos = fcls.GetScaleDecimalData((Decimal)slope);
            offsetpt_pos = fcls.GetScaleDecimalData((Decimal)offset);

            // Each value is multiplied by 10 to the power of its count. With a count of 2, a slope
            // of 1.25 becomes 125, which SaveFile then sends as a short.
            slope *= System.Math.Pow(10, (double)slopept_pos);
            offset *= System.Math.Pow(10, (double)offsetpt_pos);
        }
        // 単位が入っていなかったら、記録タイプに応じて単位を表示させる
        private void SetScaleData(byte chType)
        {
            if (_scaleSettings.UnitData.Length == ComSysDef.ZEROCHK)
            {
                // The unit is written into the shared ScaleSettings, so the caller's settings keep
                // it after saving.
                _scaleSettings.UnitData = (ComBaseFunc.MakeCh1TypeStr(chType));
            }
        }
    }
    //*=================================================
    //* (４)メイクファイルクラス
    //* 「.RP7」ファイルの作成
    //*=================================================
    internal class MakeRP7File : MakeFileBase
    {
        /// <summary>
        /// RP7 files use the multiscale flag but open in the event viewer.
        /// </summary>
        public override bool MakeFileFromBuffer(GetDataInfo gInfo, int fNum)
        {
            // Base処理呼び出し
            return (ImpMakeFileFromBuffer(gInfo, fNum, MyResources.GetString("DataFileExtentionRP7"),
                                                MyResources.GetString("RP7_FILE_DISCRIPT_STR"), GraphExt.ExtFlag.MGraphFlag));
        }
        public override bool SaveFile(string f, GetDataInfo gInfo)
        {
            //バッファから「.RP7ファイル」を出力
            RVR52EventData er = RVR52EventData.GetInstance();

            // The event start time and event count are read from the RVR52EventData instance at
            // save time, not from gInfo, so they must already be set there.
            return DllWrapper.CFileRp7_CS1.SaveRp7FileFromBuffer((f + "\0").ToCharArray(), gInfo.GetHeaderInfo_RTR5(),
                er.EventRecStTime_prp, er.EventDataCount_prp, gInfo.GetRawDataInfo()
                );
        }
        public override bool OpenGraph(string f)
        {
            // Opens the event viewer for the saved file.
            return (new MyProcess().OpenWithArguments((currentDir + "\\" + MyResources.GetString("EVENTVIEWER_NAME")), f));
        }
    }
}
