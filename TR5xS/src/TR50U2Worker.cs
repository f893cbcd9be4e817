/*
 * Watches a serial port for a TR50U2 being plugged in and starts its window when one appears.
 * sPort_PinChanged_Polling loops every 500 ms, skips the check on RS232C, and calls
 * IsChangedTR50U2State. That method waits for SetComStartFlag(false) and then reads the DSR and
 * CTS lines. CreateCom leaves the port closed, and the state check acts only on an open port.
 */
using System;
using System.IO.Ports;

namespace TR5xS
{
  /// <summary>
  /// TR50U2用監視クラス
  /// </summary>
  public class TR50U2Worker
  {
    private SelectMachineKind selectMInfo =
      SelectMachineKind.GetInstance();

    public SafeSerialPort _scom;
    Boolean _comstartFlag = true;
    Boolean _wFlag = false;
    ProcessCom _proCom = new ProcessCom();


    public TR50U2Worker()
    {

    }
    /// <summary>
    /// デバイス確認用ポートの作成
    /// </summary>
    public void CreateCom()
    {
      // The port number is looked up for 2400 baud, and the port is configured with DTR and RTS
      // enabled but not opened.
      ushort BaudRate = 2400;
      MyComBase mComBase = new MyComBase();
      Int32 portNum = mComBase.GetPortNum(BaudRate);
      string portStr = "COM" + portNum.ToString();

      _scom = new SafeSerialPort();
      _scom.PortName = portStr;
      _scom.BaudRate = 2400;
      _scom.DtrEnable = true;
      _scom.RtsEnable = true;
    }

    /// <summary>
    /// TR50U2用ポートクローズ
    /// </summary>
    public void CloseCom()
    {
      try
      {
        // A null port does nothing, and any exception from Close is swallowed.
        if (_scom == null) return;

        _scom.Close();

      }
      catch { }
    }

    /// <summary>
    /// 取り外しシグナル、挿入シグナルの変化を検出
    /// </summary>
    public int IsChangedTR50U2State()
    {
      // Returns 1 when DSR and CTS are both held, 0 otherwise or when there is no port, and -1 on
      // any exception. The loop pumps messages until SetComStartFlag(false) is called. After an
      // open-port check the flag goes back to true, so each later check needs a new false.
      Boolean flag = false;
      try
      {
        if (_scom != null)
        {
          //計測中の場合は起動を行わないようにする
          while (_comstartFlag)
          {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(500);
          }


          if (_scom.IsOpen)
          {
            Boolean DsrHolding = _scom.DsrHolding;
            Boolean CtsHolding = _scom.CtsHolding;

            if ((_scom.DsrHolding == true) && (_scom.CtsHolding == true))
            {
              //挿入があったものとする
              _scom.Close();
              // The port is closed while the window starts and is reopened afterwards.
              StartWindow();
              _scom.Open();
              flag = true;
            }
            _comstartFlag = true;
          }
        }
      }
      catch
      {
        return -1;
      }

      return (flag) ? 1 : 0;
    }

    /// <summary>
    /// ポーリング監視
    /// </summary>
    public void sPort_PinChanged_Polling()
    {
      //TR50U2のポート情報を取得する
      MyComBase mComBase = new MyComBase();
      Com_Wrapper mc = new Com_Wrapper(ComPortKind.TR50U2);

      // The loop ends when task-separation mode is off, when Form1.MessageIDCount is not 1, when
      // the state check returns -1, or on any exception.
      while (true)
      {
        try
        {
          //スレッドタスク分離モードを解除
          if (_proCom.GetCntTaskFlag_5() == false) break;

          //非通信中かどうかを判定
          if (Form1.MessageIDCount != 1) break;

          //RS232C
          if (WaitPolling_forRS232C()) continue;

          //挿入を監視する
          if (IsChangedTR50U2State() == -1) break;

        }
        catch { break; }

        System.Windows.Forms.Application.DoEvents();
        System.Threading.Thread.Sleep(500);
      }
    }

    /// <summary>
    /// 計測可能（起動して良い）かどうかを判別するためのフラグ
    /// </summary>
    /// <param name="comstart"></param>
    public void SetComStartFlag(Boolean comstart)
    {
      _comstartFlag = comstart;
    }

    /// <summary>
    /// TR50U2の起動
    /// </summary>
    private void StartWindow()
    {
      selectMInfo.sComPortKind_prp =
        ComPortKind.TR50U2;

      MyComBase mc = new MyComBase();
      ComMachineKind mComKind = mc.CheckComMachineCode(
        selectMInfo.sComMachineKind_prp).mComKind;

      //2重起動を防ぐために_wFlagを見てStartWindow中かを確認する
      if (!_wFlag)
      {
        selectMInfo.sComMachineKind_prp = mComKind;

        //TR50U2が立ち上がり中かチェック
        String wTitle = _proCom.GetMyWindowTitle(mComKind);

        if (!_proCom.MyShowWindow_IsVisible(wTitle))
        {
          // _wFlag is raised around MyStartWindow, so a call that arrives while it runs does not
          // launch a second window.
          _wFlag = true;
          //TR50U2の起動
          _proCom.MyStartWindow(mComKind);
          _wFlag = false;
        }
      }
    }

    /// <summary>
    /// RS232Cの場合の待機処理
    /// </summary>
    /// <returns></returns>
    private Boolean WaitPolling_forRS232C()
    {
      ComKindName ut =
        ComCodeSelect.GetInstance().GetComKindName();
      //RS232Cの場合
      //処理を行わないので処理を抜ける場合だけ注意(waitを入れている)
      if (ut == ComKindName.RS232C)
      {
        System.Windows.Forms.Application.DoEvents();
        System.Threading.Thread.Sleep(500);
        // Returning true makes the caller continue and skip the state check. The wait here stands
        // in for the loop's own sleep, which continue skips.
        return true;
      }
      return false;
    }

  }
}
