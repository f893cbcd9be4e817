/*
 * Defines fixed-size label and value tables for the rows shown about a recorder. There is a basic
 * table for TR5x, a larger one for TR5xS that adds data unit and sensor rows, and detail tables
 * for the TR55i variants. Each class pairs a dList array of label texts, looked up from resources
 * when the object is created, with a dList_Data array of the same length that the constructor
 * allocates from dInfoCount. Each setter writes its string to one fixed index, so the value at
 * index i belongs beside the label at index i. Slots stay null until set, and nothing checks or
 * converts the strings.
 */
using System.Text;
using TR5xS.Properties;

namespace TR5xS
{
    /// <summary>
    /// TR5ｘシリーズ用５種類対応
    /// ヘッダー情報構造体
    /// UIのTab2にて表示させる情報群を年を格納
    /// </summary>
    public class Def_GetDataInfo_TR5x
    {
        #region　変数
        /// <summary>
        /// 情報の種類数
        /// </summary>
        public int dInfoCount;
        /// <summary>
        /// 情報Global領域
        /// </summary>
        public string[] dList_Data;
        #endregion

        /// <summary>
        /// 表示項目名称
        /// </summary>
        public string[] dList = { 
                                    MyResources.GetString("DefCh1NameText"),        //0
                                    MyResources.GetString("DefRecStartModeText"),   //1
                                    MyResources.GetString("DefRecStartTimeText"),   //2
                                    MyResources.GetString("DefRecStartTime2Text"),  //3
                                    MyResources.GetString("DefRecModeText"),        //4
                                    MyResources.GetString("DefRecIntervalText"),    //5
                                    MyResources.GetString("DefBatteryRemainText")   //6
                                };

        #region　コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// 種類数定義と初期化のみ
        /// </summary>
        public Def_GetDataInfo_TR5x()
        {
            // Must equal the number of entries in dList, which is seven here. The display pairs
            // dList_Data[i] with dList[i], so a different count would leave labels without values
            // or push an index out of range.
            dInfoCount = 7;
            // A fresh array of nulls. Every slot stays null until its setter runs, so a getter
            // called before its setter returns null.
            dList_Data = new string[dInfoCount];
        }
        #endregion

        #region　セッター（領域変数にセットする、だけです。いちいち説明書かん）
        /// <summary>
        /// ヘッダー情報領域にユーザー設定名称をセット
        /// </summary>
        public void SetCh1Name(string str)
        {
            // Index 0 pairs with the DefCh1NameText label. The string is stored as given, null
            // included, and replaces any earlier value without a check.
            dList_Data[0] = str;
        }

        /// <summary>
        /// ヘッダー情報領域に記録開始方法をセット
        /// </summary>
        public void SetRecStartMode(string str)
        {
            // Index 1 pairs with DefRecStartModeText. The value is already text; no mapping from
            // the header's mode byte happens here.
            dList_Data[1] = str;
        }

        /// <summary>
        /// ヘッダー情報領域に記録開始時刻をセット
        /// </summary>
        public void SetRecStartTime(string str)
        {
            // Index 2 pairs with DefRecStartTimeText. The second start-time row has its own slot
            // at index 3, so the two parts are set and read independently.
            dList_Data[2] = str;
        }
        /// <summary>
        /// ヘッダー情報領域に記録開始時刻２をセット
        /// </summary>
        public void SetRecStartTime2(string str)
        {
            // Index 3 pairs with DefRecStartTime2Text.
            dList_Data[3] = str;
        }

        /// <summary>
        /// ヘッダー情報領域に記録方法をセット
        /// </summary>
        public void SetRecMode(string str)
        {
            // Index 4 pairs with DefRecModeText.
            dList_Data[4] = str;
        }

        /// <summary>
        /// ヘッダー情報領域に高速記録間隔をセット
        /// </summary>
        public void SetRecInterval(string str)
        {
            // Index 5 pairs with DefRecIntervalText.
            dList_Data[5] = str;
        }

        /// <summary>
        /// ヘッダー情報領域に電池残量をセット
        /// </summary>
        public void SetBatteryRemain(string str)
        {
            // Index 6 is the last of the seven slots, paired with DefBatteryRemainText.
            dList_Data[6] = str;
        }
        #endregion

        #region　ゲッター（領域変数から返却させる、だけです。いちいち説明書かん）

        /// <summary>
        /// ヘッダー情報領域からユーザー設定名称を返却
        /// </summary>
        public string GetCh1Name()
        {
            // Returns the stored reference unchanged, or null if SetCh1Name has not run since
            // construction.
            return dList_Data[0];
        }

        /// <summary>
        /// ヘッダー情報領域から記録開始方法を返却
        /// </summary>
        public string GetRecStartMode()
        {
            // Reads index 1, the slot written by SetRecStartMode.
            return dList_Data[1];
        }

        /// <summary>
        /// ヘッダー情報領域から記録開始時刻を返却
        /// </summary>
        public string GetRecStartTime()
        {
            // Reads index 2, the slot written by SetRecStartTime.
            return dList_Data[2];
        }
        /// <summary>
        /// ヘッダー情報領域から記録開始時刻２を返却
        /// </summary>
        public string GetRecStartTime2()
        {
            // Reads index 3, the slot written by SetRecStartTime2.
            return dList_Data[3];
        }

        /// <summary>
        /// ヘッダー情報領域から記録方法を返却
        /// </summary>
        public string GetRecMode()
        {
            // Reads index 4, the slot written by SetRecMode.
            return dList_Data[4];
        }

        /// <summary>
        /// ヘッダー情報領域から高速記録間隔を返却
        /// </summary>
        public string GetRecInterval()
        {
            // Reads index 5, the slot written by SetRecInterval.
            return dList_Data[5];
        }

        /// <summary>
        /// ヘッダー情報領域から電池残量を返却
        /// </summary>
        public string GetBatteryRemain()
        {
            // Reads index 6, the slot written by SetBatteryRemain.
            return dList_Data[6];
        }
        #endregion
    }


    /// <summary>
    /// TR5ｘＳシリーズ用５種類対応
    /// ヘッダー情報構造体
    /// UIのTab2にて表示させる情報群を年を格納
    /// </summary>
    public class Def_GetDataInfo_TR5xS
    {
        #region　変数
        /// <summary>
        /// 情報の種類数
        /// </summary>
        public int dInfoCount;
        /// <summary>
        /// 情報Global領域
        /// </summary>
        public string[] dList_Data;
        #endregion

        /// <summary>
        /// 表示項目名称
        /// </summary>
        public string[] dList = { 
                                    MyResources.GetString("DefCh1NameText"),        //0
                                    MyResources.GetString("DefRecStartModeText"),   //1
                                    MyResources.GetString("DefRecStartTimeText"),   //2
                                    MyResources.GetString("DefRecStartTime2Text"),  //3
                                    MyResources.GetString("DefRecModeText"),        //4
                                    MyResources.GetString("DefRecIntervalText"),    //5
                                    MyResources.GetString("DefBatteryRemainText"),  //6
                                    MyResources.GetString("DefDataUnitText"),       //7
                                    MyResources.GetString("DefUsedSensorText")      //8
                                };

        #region　コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// 種類数定義と初期化のみ
        /// </summary>
        public Def_GetDataInfo_TR5xS()
        {
            // Nine slots to match the nine labels. Indexes 0 to 6 hold the same rows as
            // Def_GetDataInfo_TR5x, plus the data unit at 7 and the sensor at 8, so code that
            // fills indexes 0 to 6 lines up in both classes.
            dInfoCount = 9;
            // All nine slots start as null and stay null until their setters are called.
            dList_Data = new string[dInfoCount];
        }
        #endregion

        #region　セッター（領域変数にセットする、だけです。いちいち説明書かん）
        /// <summary>
        /// ヘッダー情報領域にユーザー設定名称をセット
        /// </summary>
        public void SetCh1Name(string str)
        {
            // Index 0 pairs with DefCh1NameText; the string replaces any earlier value as given.
            dList_Data[0] = str;
        }

        /// <summary>
        /// ヘッダー情報領域に記録開始方法をセット
        /// </summary>
        public void SetRecStartMode(string str)
        {
            // Index 1 pairs with DefRecStartModeText.
            dList_Data[1] = str;
        }

        /// <summary>
        /// ヘッダー情報領域に記録開始時刻をセット
        /// </summary>
        public void SetRecStartTime(string str)
        {
            // Index 2 pairs with DefRecStartTimeText. The second start-time part is kept
            // separately at index 3.
            dList_Data[2] = str;
        }
        /// <summary>
        /// ヘッダー情報領域に記録開始時刻２をセット
        /// </summary>
        public void SetRecStartTime2(string str)
        {
            // Index 3 pairs with DefRecStartTime2Text.
            dList_Data[3] = str;
        }

        /// <summary>
        /// ヘッダー情報領域に記録方法をセット
        /// </summary>
        public void SetRecMode(string str)
        {
            // Index 4 pairs with DefRecModeText.
            dList_Data[4] = str;
        }

        /// <summary>
        /// ヘッダー情報領域に高速記録間隔をセット
        /// </summary>
        public void SetRecInterval(string str)
        {
            // Index 5 pairs with DefRecIntervalText.
            dList_Data[5] = str;
        }

        /// <summary>
        /// ヘッダー情報領域に電池残量をセット
        /// </summary>
        public void SetBatteryRemain(string str)
        {
            // Index 6 pairs with DefBatteryRemainText.
            dList_Data[6] = str;
        }
        /// <summary>
        /// ヘッダー情報領域にデータ単位をセット
        /// </summary>
        public void SetDataUnit(string str)
        {
            // Index 7 pairs with DefDataUnitText. This slot exists only in this class, not in
            // Def_GetDataInfo_TR5x.
            dList_Data[7] = str;
        }
        /// <summary>
        /// ヘッダー情報領域にセンサー名称をセット
        /// </summary>
        public void SetSensorType(string str)
        {
            // Index 8, the last slot, pairs with DefUsedSensorText.
            dList_Data[8] = str;
        }
        #endregion

        #region　ゲッター（領域変数から返却させる、だけです。いちいち説明書かん）

        /// <summary>
        /// ヘッダー情報領域からユーザー設定名称を返却
        /// </summary>
        public string GetCh1Name()
        {
            // Returns index 0 as stored, or null if it was never set.
            return dList_Data[0];
        }

        /// <summary>
        /// ヘッダー情報領域から記録開始方法を返却
        /// </summary>
        public string GetRecStartMode()
        {
            // Reads index 1.
            return dList_Data[1];
        }

        /// <summary>
        /// ヘッダー情報領域から記録開始時刻を返却
        /// </summary>
        public string GetRecStartTime()
        {
            // Reads index 2.
            return dList_Data[2];
        }
        /// <summary>
        /// ヘッダー情報領域から記録開始時刻２を返却
        /// </summary>
        public string GetRecStartTime2()
        {
            // Reads index 3.
            return dList_Data[3];
        }
        

        /// <summary>
        /// ヘッダー情報領域から記録方法を返却
        /// </summary>
        public string GetRecMode()
        {
            // Reads index 4.
            return dList_Data[4];
        }

        /// <summary>
        /// ヘッダー情報領域から高速記録間隔を返却
        /// </summary>
        public string GetRecInterval()
        {
            // Reads index 5.
            return dList_Data[5];
        }

        /// <summary>
        /// ヘッダー情報領域から電池残量を返却
        /// </summary>
        public string GetBatteryRemain()
        {
            // Reads index 6.
            return dList_Data[6];
        }
        /// <summary>
        /// ヘッダー情報領域からデータ単位を返却
        /// </summary>
        public string GetDataUnit()
        {
            // Reads index 7, the data unit slot that only this class has.
            return dList_Data[7];
        }
        /// <summary>
        /// ヘッダー情報領域からセンサー名称を返却
        /// </summary>
        public string GetSensorType()
        {
            // Reads index 8, the sensor slot.
            return dList_Data[8];
        }
        #endregion
    }

    /// <summary>
    /// TR55i-Pls用の詳細情報領域分
    /// </summary>
    public class Def_GetDataInfo_DetailTR55i_Pulse
    {
        #region　変数
        /// <summary>
        /// 情報の種類数
        /// </summary>
        public int dInfoCount;
        /// <summary>
        /// 情報Global領域
        /// </summary>
        public string[] dList_Data;
        #endregion

        //表示内容は　[LCD表示]、[チャタリングフィルタ]、「警告状態」、　　「警告種別」、　　「上限値」、　　「警告判定時間」 
        /// <summary>
        /// Global領域　ヘッダー情報領域から取得したデータを格納
        /// </summary>
        public string[] dList = { 
                                    MyResources.GetString("DefDispLCDText"),    //0
                                    MyResources.GetString("DefChattFilterText"),//1
                                    MyResources.GetString("DefWarnStateText") ,    //2
                                    "   "+MyResources.GetString("DefWarnKindText"),   //3
                                    "   "+MyResources.GetString("DefULimitText"),     //4
                                    "   "+MyResources.GetString("DefLLimitText"),     //5
                                    "   "+MyResources.GetString("DefWarnJudgeTimeText")//6
                                };

        #region　コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Def_GetDataInfo_DetailTR55i_Pulse()
        {
            // Seven slots to match the seven labels. Rows 3 to 6 have labels prefixed with three
            // spaces, so they appear indented under the warning-state row at index 2.
            dInfoCount = 7;
            // The slots start as null and are filled by the setters below.
            dList_Data = new string[dInfoCount];
        }
        #endregion

        #region　セッター

        /// <summary>
        /// ＬＣＤ表示(0) 
        /// </summary>
        public void SetLCDKind(string str)
        {
            // Index 0 pairs with DefDispLCDText.
            dList_Data[0] = str;
        }

        /// <summary>
        /// ＣＨＡＴＴＩＮＧフィルター(1) 
        /// </summary>
        public void SetChattFilter(string str)
        {
            // Index 1 pairs with DefChattFilterText.
            dList_Data[1] = str;
        }

        /// <summary>
        /// 警告状態(2) 
        /// </summary>
        public void SetWarnState(string str)
        {
            // Index 2 pairs with DefWarnStateText, the row that the indented rows 3 to 6 sit
            // under.
            dList_Data[2] = str;
        }
        /// <summary>
        /// 警告種別(3) 
        /// </summary>

        public void SetWarnKind(string str)
        {
            // Index 3 is the first indented row, paired with DefWarnKindText.
            dList_Data[3] = str;
        }

        /// <summary>
        /// だん上値警告判定値(4) 
        /// </summary>
        public void SetULimit(string str)
        {
            // Index 4 pairs with DefULimitText.
            dList_Data[4] = str;
        }

        /// <summary>
        /// だん下値警告判定値(5) 
        /// </summary>
        public void SetLLimit(string str)
        {
            // Index 5 pairs with DefLLimitText.
            dList_Data[5] = str;
        }

        /// <summary>
        /// 判定時間(6) 
        /// </summary>
        public void SetJudgeTime(string str)
        {
            // Index 6 pairs with DefWarnJudgeTimeText.
            dList_Data[6] = str;
        }
        #endregion

        #region　ゲッター
        /// <summary>
        /// ＬＣＤ電源(0) 
        /// </summary>
        public void GetLCDKind(string str)
        {
            dList_Data[0] = str;
        }

        /// <summary>
        /// ＣＨＡＴＴＩＮＧフィルター(1) 
        /// </summary>
        public void GetChattFilter(string str)
        {
            dList_Data[1] = str;
        }

        /// <summary>
        /// 警告状態(2) 
        /// </summary>
        public void GetWarnState(string str)
        {
            dList_Data[2] = str;
        }
        /// <summary>
        /// 警告種別(3) 
        /// </summary>

        public void GetWarnKind(string str)
        {
            dList_Data[3] = str;
        }

        /// <summary>
        /// だん上値警告判定値(4) 
        /// </summary>
        public void GetULimit(string str)
        {
            dList_Data[4] = str;
        }

        /// <summary>
        /// だん下値警告判定値(5) 
        /// </summary>
        public void GetLLimit(string str)
        {
            dList_Data[5] = str;
        }

        /// <summary>
        /// 判定時間(6) 
        /// </summary>
        public void GetJudgeTime(string str)
        {
            dList_Data[6] = str;
        }
        #endregion
    }

    /// <summary>
    /// TR55i-C  TR55i-H用の詳細情報領域分
    /// </summary>
    public class Def_GetDataInfo_DetailTR55i_TemprCp
    {
        #region　変数
        /// <summary>
        /// 情報の種類数
        /// </summary>
        public int dInfoCount;
        /// <summary>
        /// 情報Global領域
        /// </summary>
        public string[] dList_Data;
        #endregion

        //表示内容は　「警告状態」、　　「上限値」、　　「下限値」、　　「警告判定時間」 
        /// <summary>
        /// Global領域　ヘッダー情報領域から取得したデータを格納
        /// </summary>
        public string[] dList = { 
                                    MyResources.GetString("DefWarnStateText") ,    //0
                                    "   "+MyResources.GetString("DefULimitText"),     //1
                                    "   "+MyResources.GetString("DefLLimitText"),     //2
                                    "   "+MyResources.GetString("DefWarnJudgeTimeText")//3
                                };

        #region　コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Def_GetDataInfo_DetailTR55i_TemprCp()
        {
            // Four slots holding only the warning rows: the state at 0, then the indented upper
            // limit, lower limit and judge time at 1 to 3. Def_GetDataInfo_DetailTR55i_TemprPt
            // runs this constructor through base(), so it gets the same four slots.
            dInfoCount = 4;
            // The slots start as null.
            dList_Data = new string[dInfoCount];
        }
        #endregion

        #region　セッター

        /// <summary>
        /// 警告状態(0) 
        /// </summary>
        public void SetWarnState(string str)
        {
            // Index 0 pairs with DefWarnStateText. In this class the warning group starts at index
            // 0; in the Electric and Volt classes it sits further along.
            dList_Data[0] = str;
        }

        /// <summary>
        /// だん上値警告判定値(1) 
        /// </summary>
        public void SetULimit(string str)
        {
            // Index 1 pairs with DefULimitText.
            dList_Data[1] = str;
        }

        /// <summary>
        /// だん下値警告判定値(2) 
        /// </summary>
        public void SetLLimit(string str)
        {
            // Index 2 pairs with DefLLimitText.
            dList_Data[2] = str;
        }

        /// <summary>
        /// 判定時間(3) 
        /// </summary>
        public void SetJudgeTime(string str)
        {
            // Index 3 is the last slot, paired with DefWarnJudgeTimeText.
            dList_Data[3] = str;
        }
        #endregion

        #region　ゲッター
        /// <summary>
        /// 警告状態(0) 
        /// </summary>
        public void GetWarnState(string str)
        {
            dList_Data[0] = str;
        }

        /// <summary>
        /// だん上値警告判定値(1) 
        /// </summary>
        public void GetULimit(string str)
        {
            dList_Data[1] = str;
        }

        /// <summary>
        /// だん下値警告判定値(2) 
        /// </summary>
        public void GetLLimit(string str)
        {
            dList_Data[2] = str;
        }

        /// <summary>
        /// 判定時間(3) 
        /// </summary>
        public void GetJudgeTime(string str)
        {
            dList_Data[3] = str;
        }
        #endregion
    }

    /// <summary>
    /// TR55i-Pt用の詳細情報領域分
    /// </summary>
    public class Def_GetDataInfo_DetailTR55i_TemprPt : Def_GetDataInfo_DetailTR55i_TemprCp
    {
        #region　コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Def_GetDataInfo_DetailTR55i_TemprPt(): base()
        {
        }
        #endregion
    }

    /// <summary>
    /// TR55i-A用の詳細情報領域分
    /// </summary>
    public class Def_GetDataInfo_DetailTR55i_Electric
    {
        #region　変数
        /// <summary>
        /// 情報の種類数
        /// </summary>
        public int dInfoCount;
        /// <summary>
        /// 情報Global領域
        /// </summary>
        public string[] dList_Data;
        #endregion

        //表示内容は　[記録形式]、「警告状態」、　　「上限値」、　　「下限値」、　　「警告判定時間」 
        /// <summary>
        /// Global領域　ヘッダー情報領域から取得したデータを格納
        /// </summary>
        public string[] dList = { 
                                    MyResources.GetString("DefRecFormatText")   , //0
                                    MyResources.GetString("DefWarnStateText") ,    //1
                                    "   "+MyResources.GetString("DefULimitText"),     //2
                                    "   "+MyResources.GetString("DefLLimitText"),     //3
                                    "   "+MyResources.GetString("DefWarnJudgeTimeText")//4
                                };

        #region　コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Def_GetDataInfo_DetailTR55i_Electric()
        {
            // Five slots: the record format at 0, then the warning group moved one place along to
            // indexes 1 to 4 compared with Def_GetDataInfo_DetailTR55i_TemprCp. The same setter
            // names therefore write different indexes in the two classes.
            dInfoCount = 5;
            // The slots start as null.
            dList_Data = new string[dInfoCount];
        }
        #endregion

        #region　セッター
        /// <summary>
        /// 記録形式(0) 
        /// </summary>
        public void SetRecFormat(string str)
        {
            // Index 0 pairs with DefRecFormatText.
            dList_Data[0] = str;
        }
        
        /// <summary>
        /// 警告状態(1) 
        /// </summary>
        public void SetWarnState(string str)
        {
            // Index 1 pairs with DefWarnStateText; the indented rows 2 to 4 follow it.
            dList_Data[1] = str;
        }

        /// <summary>
        /// だん上値警告判定値(2) 
        /// </summary>
        public void SetULimit(string str)
        {
            // Index 2 pairs with DefULimitText.
            dList_Data[2] = str;
        }

        /// <summary>
        /// だん下値警告判定値(3) 
        /// </summary>
        public void SetLLimit(string str)
        {
            // Index 3 pairs with DefLLimitText.
            dList_Data[3] = str;
        }

        /// <summary>
        /// 判定時間(4) 
        /// </summary>
        public void SetJudgeTime(string str)
        {
            // Index 4 is the last slot, paired with DefWarnJudgeTimeText.
            dList_Data[4] = str;
        }
        #endregion

        #region　ゲッター
        /// <summary>
        /// 記録形式(0) 
        /// </summary>
        public void GetRecFormat(string str)
        {
            dList_Data[0] = str;
        }
        /// <summary>
        /// 警告状態(1) 
        /// </summary>
        public void GetWarnState(string str)
        {
            dList_Data[1] = str;
        }

        /// <summary>
        /// だん上値警告判定値(2) 
        /// </summary>
        public void GetULimit(string str)
        {
            dList_Data[2] = str;
        }

        /// <summary>
        /// だん下値警告判定値(3) 
        /// </summary>
        public void GetLLimit(string str)
        {
            dList_Data[3] = str;
        }

        /// <summary>
        /// 判定時間(4) 
        /// </summary>
        public void GetJudgeTime(string str)
        {
            dList_Data[4] = str;
        }
        #endregion
    }

    /// <summary>
    /// TR55i-V用の詳細情報領域分
    /// </summary>
    public class Def_GetDataInfo_DetailTR55i_Volt
    {
        #region　変数
        /// <summary>
        /// 情報の種類数
        /// </summary>
        public int dInfoCount;
        /// <summary>
        /// 情報Global領域
        /// </summary>
        public string[] dList_Data;
        #endregion

        //表示内容は　[記録範囲]、[記録形式]、「警告状態」、　　「上限値」、　　「下限値」、　　「警告判定時間」、[無通過期間]、[無通過時間] 
        /// <summary>
        /// Global領域　ヘッダー情報領域から取得したデータを格納
        /// </summary>
        public string[] dList = { 
                                    MyResources.GetString("DefRecRangeText")    ,    //0
                                    MyResources.GetString("DefRecFormatText")   ,    //1
                                    MyResources.GetString("DefWarnStateText")   ,    //2
                                    "   "+MyResources.GetString("DefULimitText"),     //3
                                    "   "+MyResources.GetString("DefLLimitText"),     //4
                                    "   "+MyResources.GetString("DefWarnJudgeTimeText"),//5
                                    MyResources.GetString("DefPreheatStateText"),   //6
                                    "   "+MyResources.GetString("DefPreheatTimeText") //7
                                };

        #region　コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Def_GetDataInfo_DetailTR55i_Volt()
        {
            // Eight slots: the range and format at 0 and 1, the warning group at 2 to 5, then
            // DefPreheatStateText at 6 and the indented DefPreheatTimeText at 7.
            dInfoCount = 8;
            // The slots start as null.
            dList_Data = new string[dInfoCount];
        }
        #endregion

        #region　セッター
        /// <summary>
        /// 記録範囲(0) 
        /// </summary>
        public void SetRecRange(string str)
        {
            // Index 0 pairs with DefRecRangeText.
            dList_Data[0] = str;
        }

        /// <summary>
        /// 記録形式(1) 
        /// </summary>
        public void SetRecFormat(string str)
        {
            // Index 1 pairs with DefRecFormatText, one place after its position in the Electric
            // class.
            dList_Data[1] = str;
        }

        /// <summary>
        /// 警告状態(2) 
        /// </summary>
        public void SetWarnState(string str)
        {
            // Index 2 pairs with DefWarnStateText.
            dList_Data[2] = str;
        }

        /// <summary>
        /// だん上値警告判定値(3) 
        /// </summary>
        public void SetULimit(string str)
        {
            // Index 3 pairs with DefULimitText.
            dList_Data[3] = str;
        }

        /// <summary>
        /// だん下値警告判定値(4) 
        /// </summary>
        public void SetLLimit(string str)
        {
            // Index 4 pairs with DefLLimitText.
            dList_Data[4] = str;
        }

        /// <summary>
        /// 判定時間(5) 
        /// </summary>
        public void SetJudgeTime(string str)
        {
            // Index 5 pairs with DefWarnJudgeTimeText.
            dList_Data[5] = str;
        }
        
        /// <summary>
        /// 無通過状態(6) 
        /// </summary>
        public void SetPreheatState(string str)
        {
            // Index 6 pairs with DefPreheatStateText.
            dList_Data[6] = str;
        }

        /// <summary>
        /// 無通過時間(7) 
        /// </summary>
        public void SetPreheatTime(string str)
        {
            // Index 7 is the last slot, paired with the indented DefPreheatTimeText.
            dList_Data[7] = str;
        }
        #endregion

        #region　ゲッター
        /// <summary>
        /// 記録範囲(0) 
        /// </summary>
        public void GetRecRange(string str)
        {
            dList_Data[0] = str;
        }

        /// <summary>
        /// 記録形式(1) 
        /// </summary>
        public void GetRecFormat(string str)
        {
            dList_Data[1] = str;
        }

        /// <summary>
        /// 警告状態(2) 
        /// </summary>
        public void GetWarnState(string str)
        {
            dList_Data[2] = str;
        }

        /// <summary>
        /// だん上値警告判定値(3) 
        /// </summary>
        public void GetULimit(string str)
        {
            dList_Data[3] = str;
        }

        /// <summary>
        /// だん下値警告判定値(4) 
        /// </summary>
        public void GetLLimit(string str)
        {
            dList_Data[4] = str;
        }

        /// <summary>
        /// 判定時間(5) 
        /// </summary>
        public void GetJudgeTime(string str)
        {
            dList_Data[5] = str;
        }
        
        /// <summary>
        /// 無通過期間(6) 
        /// </summary>
        public void GetPreheatState(string str)
        {
            dList_Data[6] = str;
        }

        /// <summary>
        /// 無通過判定時間(7) 
        /// </summary>
        public void GetPreheatTime(string str)
        {
            dList_Data[7] = str;
        }
        #endregion
    }
}
