/*
 * Loads and saves the measurement-start detail settings for the 熱電対_Pt input as an XML file named
 * RegIniTR55i_TemprPt.xml. ReadXml reads the file from the folder of the running assembly's first
 * module. If ImpReadXml yields no object, it calls CreateDetailDataBuf to build a fresh buffer
 * instead. ImpWriteXml writes the same type into a folder the caller gives, so files it saves
 * there can be read back by ReadXml when that folder is the program folder.
 */
using System;
using System.Reflection;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Management;

namespace TR5xS
{
    /// <summary>
    /// 測定開始ファイルクラス 熱電対_Pt
    /// </summary>
    internal class RecStartInfo_TR55i_TemprPt : RecStartInfo_TR55i_Base
    {
        #region コンストラクタ
        public RecStartInfo_TR55i_TemprPt()
            : base()
        {
        }
        #endregion

        #region 測定開始ファイル取得
        public override void ReadXml()
        {
            // The file is looked up next to the executing module, not in the current working
            // directory, so moving the executable moves where settings are read from.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\RegIniTR55i_TemprPt.xml";
            Object objOut = ImpReadXml(path, typeof(RecStartDetail_TR55i_TemprPtData));
            if (objOut != null)
            {
                // The cast matches the type passed to ImpReadXml on the line above; both must
                // change together.
                TR55i_StDetailData = (RecStartDetail_TR55i_TemprPtData)objOut;
            }
            else
            {
                // A null result, from whatever cause, falls back to a newly created buffer for
                // this unit kind.
                CreateDetailDataBuf(UnitEnum.TemprPtData);
            }
            Debug_DispCommonData("Read Xml");
        }
        #endregion

        #region XmlDataの書き出し
        /// <summary>
        ///  出力条件 保存データ
        /// </summary>
        /// <param name="currentPath">xmlファイル生成先パス</param>
        public override void ImpWriteXml(string currentPath)
        {
            XmlSerializer serializerTR55i = null;
            // FileMode.Create empties any existing file first, so when TR55i_StDetailData is null
            // the file is left with zero bytes.
            FileStream fsTR55i = new FileStream(currentPath + "\\RegIniTR55i_TemprPt.xml", FileMode.Create);
            // Must name the same type that ReadXml passes to ImpReadXml, or a saved file cannot be
            // read back.
            serializerTR55i = new XmlSerializer(typeof(RecStartDetail_TR55i_TemprPtData));

            if (TR55i_StDetailData != null)
            {
                serializerTR55i.Serialize(fsTR55i, (RecStartDetail_TR55i_TemprPtData)TR55i_StDetailData);
            }
            fsTR55i.Close();
        }
        #endregion

        #region 温度単位変更
        public override void SetTemprUnitEnum(int temprunitEnum)
        {
            // The int is cast to CellorFahEnum without a range check, and TR55i_StDetailData must
            // already be set, for example by ReadXml.
            TR55i_StDetailData.dunit = (CellorFahEnum)temprunitEnum;
        }
        #endregion

        #region DebugInfo
        /// <summary>
        /// デバッグ情報出力
        /// 接続センサチャネル設定チェック
        /// </summary>
        public override void ImpDebug_DispDetailData()
        {
            IsChangedSensorSetting();
        }
        #endregion DebugInfo

        #region 測定開始ファイルのデバッグ情報出力
        /// <summary>
        /// 出力条件の名称を文字列で返す
        /// </summary>
        public override string ImpGetDebug_RecStartTR55iCom()
        {
            // Label used to name this output condition in debug output.
            return "熱電対_Pt";
        }
        #endregion
    }
}
