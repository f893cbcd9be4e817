/*
 * Reads recorded data from a connected device and turns it into files. Callers report progress
 * through PerformProgressBar and DispDataCount, and check the device error state with
 * Execute_ErrorState. They write files with MakeTrxFile and finish with ComEndFunc_DataGet, which
 * then resets the form through AllInitForm1. Form updates go through ControlSafe.SafelyOperated or
 * Form.Invoke, and the GetDataInfo singleton carries the header and byte counts between steps.
 */
using System;
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
  /// <summary>
  /// データ取得関連の処理を担うクラス
  /// </summary>
  public class GetDataBase
  {
    /// <summary>
    /// Lets file creation run through Form.Invoke and hand its bool result back to the calling
    /// thread.
    /// </summary>
    private delegate bool MakeFileDelegate(MakeFileBase mk, int fNum);

    private const int WM_USER = 1024;
    /// <summary>
    /// ポート関係の処理をまとめたクラス（インスタンス生成用）
    /// </summary>
    public ComControl m_comCnt;
    protected DataGetCmd m_cmd;
    protected DataGetCmd_Old m_cmd_Old;
    protected CGetAll5HeaderFunc hFunc = new CGetAll5HeaderFunc();

    /// <summary>
    /// 取得データ情報を保持するクラス
    /// </summary>
    protected GetDataInfo m_gInfo = GetDataInfo.GetInstance();

    protected Form1 _form;
    protected ScaleSettings _scaleSettings;

    private bool reSendFlag;

    /// <summary>
    /// ファイルを連番化する時のカウント用変数
    /// </summary>
    protected int m_MakeFileNumFlag;
    private ComCodeSelect com = ComCodeSelect.GetInstance();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="form">フォーム自身を格納</param>
    public GetDataBase(Form1 form)
    {
      this._form = form;
      _scaleSettings = _form._scaleSettings;
      m_MakeFileNumFlag = 0;

      // Uses the form's data-get port object instead of creating one, so the port state seen here
      // is the form's.
      m_comCnt = _form.m_comCnt_GetData;
    }

    /// <summary>
    /// 取得開始ボタンクリック処理
    /// </summary>
    public virtual bool GetDataClick()
    {
      return false;
    }


    public virtual void InitDataGetInfoList()
    {

    }

    /// <summary>
    /// 取得処理中止要求
    /// </summary>
    public void GetDataCancel()
    {
      //インスタンス生成されているか？＆ポートのオン状態か？
      if (m_comCnt.ComFlag && m_cmd != null)
      {
        //中止要求
        m_cmd.ComCancel = true;
      }
    }

    /// <summary>
    /// Returns true only when the port is closed, a device answers and it is a TR55i kind. An
    /// already open port returns false with no message. No answer shows COM_ERROR, and a different
    /// kind shows DIFCODE_COM_ERROR.
    /// </summary>
    public bool CanScaleSettings()
    {

      bool flag = true;
      string strMessage = Properties.Message.COM_ERROR;
      
      if (!m_comCnt.ComFlag)
      {
        ComCheckState sState = new ComCheckState();
        sState = this.com.CheckComStartMachine();  //ポートオープンして機種を確認
        if (sState.mComKind != ComMachineKind.NoCode)
        {
          // The form switches to the detected model's display before the kind check, so the
          // display changes even when false follows.
          _form.SetFormDisp(sState.mComKind);
          flag =
            ComBaseFunc.IsTR55iKind(_form.selectMInfo.sComMachineKind_prp);
          if (!flag)
          {
            strMessage = Properties.Message.DIFCODE_COM_ERROR;
          }
        }
        else
        {
          flag = false;
        }

        if (!flag)
        {
          _form.ComEnd_MessageImp(flag, strMessage);
        }
      }
      else
      {
        flag = false;
      }

      return flag;
    }

    /// <summary>
    /// データ取得時の終了処理
    /// </summary>
    /// <param name="errFlag">エラー情報取得処理でのエラーの有無</param>
    /// <param name="mesStr">表示する文字列</param>
    public void ComEndFunc_DataGet(Boolean errFlag, String mesStr)
    {
      // With no error, reSendFlag set and a message other than COM_CANCEL, this posts message
      // 21505 to this program's own window, found by its title, and shows no message. Clearing
      // reSendFlag first makes that happen once. Otherwise a TR50U port goes back to 2400 baud and
      // the result message is shown.
      MethodInvoker mi = delegate()
      {
        m_comCnt.ChkCom_End();

        if ((errFlag == false) && (reSendFlag == true) && (mesStr != Properties.Message.COM_CANCEL))
        {
          IntPtr hWnd =
            ProcessCom.FindWindow(null, _form.Text);

          reSendFlag = false;
          ProcessCom.PostMessage(hWnd, 21505, 0, 0);
        }
        else
        {
          if (_form.selectMInfo.sComPortKind_prp ==
            ComPortKind.TR50U)
          {
            MyComBase mComBase = new MyComBase();
            mComBase.SetBaudRate(2400);
            mComBase.SetBaudRateTR5xS(2400);

          }

           //UIの変更
          _form.ComEnd_MessageImp(errFlag, mesStr); 
        }

      };

      ControlSafe.SafelyOperated(_form, mi);
      // This is called whichever branch the delegate takes, so the list, counters, progress bar
      // and GetDataInfo are reset in every case.
      AllInitForm1();
    }

    /// <summary>
    /// 取得タイムの値を秒に変換して値を返す
    /// </summary>
    /// <returns>取得タイム</returns>
    protected uint RetGetDataTime()
    {
      // The result stays 0 when the time setting is off. An entry of "2" gives 7200 as hours or
      // 172800 as days. Text that is not a non-negative integer makes Convert.ToUInt32 throw.
      uint resGetTime = 0;

      //データ取得設定が有効になっているか？
      if (_form.SetGetTimeCheckBox.Checked == true)
      {
        if (_form.RadioButton_Hour.Checked == true)
        {
          resGetTime =
            Convert.ToUInt32(_form.GetTimeTextBox.Text) * 3600;
        }
        else
        {
          resGetTime =
            Convert.ToUInt32(_form.GetTimeTextBox.Text) * 86400;
        }
      }

      return resGetTime;
    }

    /// <summary>
    /// ProcresBarの初期化
    /// </summary>
    /// <param name="BlockCount">ブロック数</param>
    protected void InitProgressBar(int BlockCount)
    {
      // Maximum equals the block count and Step is 1, so each PerformProgressBar call advances one
      // block. These controls are set directly, so this must run on the UI thread.
      _form.gDataprogressBar.Minimum = 0;
      _form.gDataprogressBar.Maximum = BlockCount;
      _form.gDataprogressBar.Value = 0;
      _form.gDataprogressBar.Step = 1;
    }

    /// <summary>
    /// プログレスバーのPerformを実行する（データ読み出し時で実施）
    /// </summary>
    protected void PerformProgressBar()
    {
      MethodInvoker mi = delegate()
      {
        _form.gDataprogressBar.PerformStep();
      };

      ControlSafe.SafelyOperated(_form, mi);
    }

    /// <summary>
    /// 取得データ数表示処理
    /// </summary>
    /// <param name="BlockNum">ブロックカウント</param>
    protected void DispDataCount(int BlockNum)
    {
      MethodInvoker mi = delegate()
      {
        int anaDataCount;
        // Each counted block adds this many bytes, or 64 for an RTR57U port in the TR5x series.
        // perCountVar divides both counts before display: 2, or 4 for RTR53 kinds.
        int perToAnaByteCount = WM_USER;              //解析データ数を算出

        int perCountVar = 2;
        if ((_form.selectMInfo.sComPortKind_prp ==
          ComPortKind.RTR57U) &&
          (com.GetSeriesCode() == MachineKind.TR5x))
        {
          perToAnaByteCount = 64;
        }

        if (ComBaseFunc.IsRTR53Kind(_form.selectMInfo.sComMachineKind_prp))
        {
          perCountVar = 4;
        }

        // BlockNum + 1 blocks are counted. BlockNum 2 gives 3 × 1024 = 3072, which is capped at a
        // total of 3000 and then divided by 2, showing "1500 / 1500".
        anaDataCount =
          ((BlockNum + 1) * perToAnaByteCount);

        // The TR5x series compares against AllByteCount_prp and the others against ByteCount_prp.
        // Nothing is written while the chosen total is still 0.
        if (com.GetSeriesCode() != MachineKind.TR5x)
        {
          //予想値より多い＆表示する値を上回る場合は
          //表示する時に総数値になる。
          if (anaDataCount > m_gInfo.ByteCount_prp)
          {
            anaDataCount = m_gInfo.ByteCount_prp;
          }

          //最大値が取得されているか？
          if (m_gInfo.ByteCount_prp != 0)
          {
            _form.DataCountTextBox.Text =
              String.Format("{0} / {1}",
              anaDataCount / perCountVar,
              m_gInfo.ByteCount_prp / perCountVar);
          }
        }
        else
        {

          //予想値より多い＆表示する値を上回る場合は
          //表示する時に総数値になる。
          if (anaDataCount > m_gInfo.AllByteCount_prp)
          {
            anaDataCount = m_gInfo.AllByteCount_prp;
          }

          //最大値が取得されているか？
          if (m_gInfo.AllByteCount_prp != 0)
          {
            _form.DataCountTextBox.Text =
              String.Format("{0} / {1}",
              anaDataCount / perCountVar,
              m_gInfo.AllByteCount_prp / perCountVar);
          }

        }
      };

      ControlSafe.SafelyOperated(_form, mi);
    }

   /// <summary>
   /// 取得エラー情報のエラー表示処理
   /// </summary>
   protected Boolean Execute_ErrorState()
    {
      Boolean flag = true;

      ErrorInfoData info = new ErrorInfoData();
      string message = null;

      // TdTR50U_ComError fills info, and a failed call or an invalid header counts as an error.
      if ((Td5x_CS.TdTR50U_ComError(info) == false) ||
        (m_gInfo.GetHeaderVaildate() == false))
      {
        MyComBase mComBase = new MyComBase();
        // A first RTR5 error of -203 selects NOGETDATA_ERROR and any other selects COM_ERROR. An
        // overall error of -1000 forces COM_ERROR even after -203.
        if (info.m_Error_RTR5[0] == -203)
        {
          message = Properties.Message.NOGETDATA_ERROR;
        }
        else
        {
          message = Properties.Message.COM_ERROR;

        }

        if (info.m_Error_All == -1000)
        {
          message = Properties.Message.COM_ERROR;
        }

        mComBase.SetBaudRateTR5xS(2400);

        flag = false;
        // m_cmd must be set before this runs. errFlag is passed as false, so when reSendFlag is
        // set, ComEndFunc_DataGet reposts instead of showing the message. The false return lets
        // the caller stop reading.
        m_cmd.ErrorFlag = true;
        ComEndFunc_DataGet(false, message);
      
      }

      return flag;
    }

   //生成クラスの動的呼び出しを使う場合の定義
   //引数にdelegateを渡す
   /// <summary>
   /// ファイル作成処理(invoke使用)
   /// </summary>
   /// <param name="mk">生成クラス（周期ファイル/イベントログファイル）</param>
   /// <param name="fNum"></param>
   /// <returns></returns>
    private bool MakeFileInvoke(MakeFileBase mk, int fNum)
    {
      // Runs on the UI thread through MakeTrxFile's Invoke and writes from the buffered data in
      // m_gInfo.
      return mk.MakeFileFromBuffer(this.m_gInfo, fNum);
    }

        /// <summary>
        /// データファイルを作成する
        /// </summary>
        /// <param name="fNum"></param>
        /// <returns></returns>
        protected bool MakeTrxFile(int fNum)
    {
      MakeFileBase mk = null;
      // The header decides the file type. An ExtFlag value without a case leaves mk null, so false
      // is returned without calling Invoke.
      GraphExt.ExtFlag extID = GetFileExtentionID();
      Boolean flag;
      switch (extID)
      {
        case GraphExt.ExtFlag.TGraphFlag:
          //周期ファイル作成クラスを利用可能にする
          mk = new MakeTrxFile();
          break;
        case GraphExt.ExtFlag.MGraphFlag:
          //MeasurementGraphFileクラスを利用可能にする
          mk = new MakePV5File();
          break;
        case GraphExt.ExtFlag.MGraphFlag_TR55i:
          //MeasurementGraphFileクラスを利用可能にする
          mk = new MakePVXFile(_scaleSettings);
          break;
        case GraphExt.ExtFlag.EvGraphFlag:
          //EventGraphFileクラスを利用可能にする
          mk = new MakeRP7File();
          break;
      }
      flag = false;
      if (mk != null)
      {
        // Invoke blocks the calling thread until the UI thread finishes writing and returns the
        // result.
        flag = (bool) _form.Invoke(
          new MakeFileDelegate(MakeFileInvoke), new object[] { mk, fNum });
      }

      return flag;
    }

    /// <summary>
    /// 取得（開始・読み出し）が終わった後の初期化処理
    /// </summary>
    private void AllInitForm1()
    {
      // Shows "0 / 0", rewinds the progress bar, focuses the get-data button and clears
      // GetDataInfo, so the next read starts empty.
      MethodInvoker mi = delegate()
      {
        InitDataGetInfoList();

        //取得データ数
        this._form.DataCountTextBox.Text =
          String.Format(String.Format("{0} / {1}", 0, 0));

        //プログレスバーを戻す
        EndProgressBar();
        _form.ActiveControl = _form.AllGetDataBtn;
        m_gInfo.ClearGetDataInfo();

        _form.TotalPulseGroupBox.Visible = false;

      };
      ControlSafe.SafelyOperated(this._form, mi);
    }

    /// <summary>
    /// プログレスバーを戻す
    /// </summary>
    private void EndProgressBar()
    {
      MethodInvoker mi = delegate()
      {
        //プログレスバーを戻す
        _form.gDataprogressBar.Value = 0;
      };

      ControlSafe.SafelyOperated(_form, mi);
    }

    /// <summary>
    /// 拡張子の違いを吸収する
    /// </summary>
    /// <returns>拡張子ID</returns>
    private GraphExt.ExtFlag GetFileExtentionID()
    {
      //Header情報の内容から拡張子を作る
      CGetR5Header_Data hData = m_gInfo.GetHeaderInfo_RTR5();

      // Types 89 and 90 choose measurement or event files by chType1, where 69 gives an event
      // file. Every other type gives the TR55i measurement file when IsPvxData says so, and the
      // periodic file otherwise.
      if ((hData.MachineType == 89) ||
        (hData.MachineType == 90))
      {
        if (hData.chType1 != 69)
        {
          //MeasurementGraphFileクラスを利用可能にする
          return GraphExt.ExtFlag.MGraphFlag;
        }
        else
        {
          //EventGraphFileクラスを利用可能にする
          return GraphExt.ExtFlag.EvGraphFlag;
        }
      }
      else
      {
        if (!ComBaseFunc.IsPvxData(hData.MachineType))
        {
          //通常
          return GraphExt.ExtFlag.TGraphFlag;
        }
        else
        {
          //MeasurementGraphFileクラスを利用可能にする
          return GraphExt.ExtFlag.MGraphFlag_TR55i;
        }
      }
    }
  }
}
