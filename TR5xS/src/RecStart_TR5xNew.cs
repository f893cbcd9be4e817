/*
 * Reads a logger's current header, sends record-start parameters over the communications wrapper
 * and checks that the logger took them. InitDispData loads stored header and IrDA settings from
 * the XML ini object into the controls, and InitRecIntvlComb rebuilds the recording-interval combo
 * box. RecStartClick reads the device header, merges it into the shared m_sInfo through
 * RecStartCommon1_TR5SImp, and sends the parameters with RecStartCom. It then reads the header
 * back, retrying up to three times, and finally saves the settings to the ini object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace TR5xS
{
    /// <summary>
    /// TR51/2N用の記録開始依頼
    /// </summary>
    public class RecStart_TR5xNew : RecStartBase
    {
        /// <summary>
        /// Decides which header values RecStartCommon1_TR5SImp keeps: when IsApplyDetail() is
        /// false, the values read from the device overwrite m_sInfo.
        /// </summary>
        protected RecStartDetail_TR5xi _stInfo_TR5xi_Detail;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="f"></param>
        public RecStart_TR5xNew(Form1 f, RecStartDetail_TR5xi s)
            : base(f)
        {
            this._dispsettings = new DispSettings_TR5xNew(f);
            this._stInfo_TR5xi_Detail = s;
        }

        /// <summary>
        /// TR51/2のデータを表示するのに必要な初期化を行う
        /// </summary>
        public override void InitDispData()
        {
            // The same header object is stored in m_gInfo and, after conversion by
            // ChgHeaderData_TR5SToALL, shown on the screen.
            Td5xFibCom_CS.dll.Td5xCom.CGet5sHeader_Data wkgHeader = _form.m_xmlIni.GetRecStartTableInfo_TR5S;
            this.m_gInfo.SetHeaderInfo_TR5S(wkgHeader);
            this._dispsettings.DispSettings(_form.hFunc.ChgHeaderData_TR5SToALL(wkgHeader));

            // iniファイルからＩｒＤＡ設定を読み込んで表示
            _form.SetIrDASettings_ToCnt(_form.m_xmlIni.IrdaSettingsInfo_TR5i);

            // Runs last, after the header and IrDA settings are already on the controls.
            this.CommonInitDispData();
        }

        /// <summary>
        /// 記録間隔用のコンボボックスを初期化する
        /// </summary>
        public override void InitRecIntvlComb()
        {
            int iSelectNum = 0;
            int recIntvl = 0;
            // The current text is read before Clear() below, which would lose it; with an empty
            // combo recIntvl stays 0 and GetCombNum(0) picks the index.
            if (_form.RecIntvlComboBox.Items.Count != 0)
            {
                recIntvl = m_Intvl.GetDispInterval(_form.RecIntvlComboBox.Text);
            }

            _form.RecIntvlComboBox.Items.Clear();
            iSelectNum = m_Intvl.GetCombNum(recIntvl);

            // 記録間隔のリストボックスを初期化する
            string[] str = new string[15];
            // Fills exactly 15 entries, indices 0 to 14, from GetIntervalUnit.
            for (int i = 0; i < 15; ++i)
                str[i] = m_Intvl.GetIntervalUnit(i);
            _form.RecIntvlComboBox.Items.AddRange(str);

            // WinForms throws ArgumentOutOfRangeException if the index from GetCombNum falls
            // outside 0 to 14.
            _form.RecIntvlComboBox.SelectedIndex = iSelectNum;
        }

        /// <summary>
        /// 記録開始
        /// </summary>
        /// <returns></returns>
        public override bool RecStartClick(ref string mestr)
        {
            bool fRet = false;
            Td5xFibCom_CS.dll.Td5xCom.CSet5sHeader_Data wbushKeep = new Td5xFibCom_CS.dll.Td5xCom.CSet5sHeader_Data();
            Td5xFibCom_CS.dll.Td5xCom.CGet5sHeader_Data dat = new Td5xFibCom_CS.dll.Td5xCom.CGet5sHeader_Data();
            Com_Wrapper com_wrapper = new Com_Wrapper(_form.selectMInfo.sComPortKind_prp);
            // Reads the device header first; if this fails, nothing is sent, fRet stays false and
            // mestr is left unchanged.
            fRet = com_wrapper.Get5sHeader_FibCom(wbushKeep, dat, false);
            if (fRet)
            {
                // 一般設定1と2を共通化したもの
                this.RecStartCommon1_TR5SImp(dat);

                // Caps the wait time at Int32.MaxValue, so for example 3000000000 is sent as
                // 2147483647.
                if (m_sInfo.WaitTime_RecSt > 2147483647)
                {
                    m_sInfo.WaitTime_RecSt = 2147483647;
                }

                if (m_sInfo.RecIntvl_RecSt == 0)
                {
                    // 記録開始時間を現在時刻＋30秒で設定しているので、
                    // 現在時刻＋記録間隔となる記録間隔の提示方法だと、
                    // 常に記録間隔が0となり不正なパラメータとして
                    // 記録開始できなくなる。
                    mestr = TR5xS.Properties.Message.COM_ERROR_PARAM;
                    // Returns before anything is sent to the logger.
                    return false;
                }

                bool fResult = true;
                int Retry = 0;
                do
                {
                    // A failed send returns false at once, without the stop command or a message
                    // in mestr.
                    fResult = this.RecStartCom(com_wrapper);
                    if (!fResult)
                    {
                        return false;
                    }

                    // 記録開始の前に取得したヘッダーと記録開始時間と記録間隔が
                    // 合っている場合は次の処理に進む
                    Td5xFibCom_CS.dll.Td5xCom.CGet5sHeader_Data dat1 = new Td5xFibCom_CS.dll.Td5xCom.CGet5sHeader_Data();
                    Td5xFibCom_CS.dll.Td5xCom.CSet5sHeader_Data wbush = new Td5xFibCom_CS.dll.Td5xCom.CSet5sHeader_Data();
                    // A failed read-back counts as a retry, as a mismatched one does.
                    bool getRetry = com_wrapper.Get5sHeader_FibCom(wbush, dat1, true);
                    if (getRetry)
                    {
                        // The sent start time is compared as ASCII text with the device's value,
                        // after trailing NUL padding is trimmed from the device buffer.
                        string cmd = System.Text.Encoding.ASCII.GetString(m_sInfo.RecStartTime_RecSt);
                        string cur = System.Text.Encoding.ASCII.GetString(dat1.RecStartTime);
                        cur = cur.TrimEnd('\0');
                        // Both the interval and the start time must match for the loop to end
                        // early and go on to the saving step.
                        if ((m_sInfo.RecIntvl_RecSt == dat1.Interval) && (cmd == cur))
                        {
                            break;
                        }
                    }
                    ++Retry;
                    // After three mismatched or failed read-backs the logger is told to stop
                    // recording, so it does not keep logging with unverified settings. The retry
                    // message is appended to whatever mestr already holds.
                    if (Retry == 3)//回復しない場合は記録停止。
                    {
                        Com_Wrapper com_wrapper1=new Com_Wrapper(ComPortKind.TR50U2);
                        // Sent through the original com_wrapper; the 100 ms pause follows only
                        // when the stop command succeeds.
                        bool b = com_wrapper.Get5sRecStop_FibCom();
                        if (b)
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                        mestr = mestr + '\r' + TR5xS.Properties.Message.RecStartRetry;
                        return false;
                    }
                } while (Retry < 3);


                // Reached only after a read-back has matched.
                if (_form.selectMInfo.sComMachineKind_prp ==
                        ComMachineKind.TR51i ||
                    _form.selectMInfo.sComMachineKind_prp ==
                        ComMachineKind.TR52i)
                {
                    // TR51i,TR52iの場合のみＩｒＤＡ設定手続きを実施する
                    fRet = com_wrapper.Set5iIrDAEnable_FibCom(m_sInfo.IrDASetting_RecSt);
                    if (fRet)
                    {
                        _form.m_xmlIni.RecStartSettings_TR5i(
                            _form.hFunc.GetHeaderInfo_TR5S(m_sInfo.RetGetAll5Header()),
                            m_sInfo.IrDASetting_RecSt);
                    }
                }
                else
                {
                    // For other models fRet is still true from the first header read, so the
                    // method returns true.
                    _form.m_xmlIni.RecStartSettings_TR5S(_form.hFunc.GetHeaderInfo_TR5S(m_sInfo.RetGetAll5Header()));
                }
            }
            return fRet;
        }

        /// <summary>
        /// 記録開始パラメータをTR51/2に送信します
        /// </summary>
        /// <param name="com_wrapper"></param>
        /// <returns></returns>
        private bool RecStartCom(Com_Wrapper com_wrapper)
        {
            bool fResult = false;

            // Passes the merged m_sInfo values in the wrapper's parameter order, with the literals
            // 13, 1 and 0 fixed; the wrapper's boolean result is returned unchanged.
            fResult = com_wrapper.Get5sRecStartSet_FibCom(
                m_sInfo.RecIntvl_RecSt,
                m_sInfo.UserName_RecSt,
                m_sInfo.RecStartTime_RecSt,
                13,
                m_sInfo.MoveAvrg_RecSt,
                m_sInfo.RecStartMode_RecSt,
                m_sInfo.RecMode_RecSt,// 丸め処理
                m_sInfo.RecUnit_RecSt,
                m_sInfo.LimitJdg_RecSt,
                m_sInfo.LTempr_RecSt,
                m_sInfo.UTempr_RecSt,
                1,
                m_sInfo.MaxRecCycle_RecSt,
                0,
                m_sInfo.WaitTime_RecSt
            );

            return fResult;
        }

        /// <summary>
        /// コントロールから、温度単位に関する情報を確認し、
        /// それを返します
        /// </summary>
        /// <returns></returns>
        public override byte GetUnit_FromCnt()
        {
            byte ret = 0;

            // Only the en-US language string reads the radio buttons: the Cel button gives 0 and
            // the Fah button gives 1, and if neither is checked the result stays 0.
            if (RecStartBase.oemInfo.GetLangString() == "en-US")
            {
                if (this._form.CelUnitTR5SRadioBtn.Checked == true)
                {
                    ret = 0;
                }
                else if (this._form.FahUnitTR5SRadioBtn.Checked == true)
                {
                    ret = 1;
                }
            }
            else
            {
                // Every other language always gives 0.
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// コントロールから、チャンネル設定名を取得します。
        /// </summary>
        /// <returns></returns>
        public override string GetChName_FromCnt()
        {
            // An unchecked box yields an empty string whatever the text box holds.
            if (_form.ChNameCheckBox.Checked)
            {
                return _form.ChNameTextBox.Text;
            }
            return "";
        }

        /// <summary>
        /// TR5S用の記録開始に関する設定と補正に関する設定を実行する。
        /// 
        /// 補記：
        /// メソッド名のImpはImplementの略のつもり。
        /// 
        /// </summary>
        private void RecStartCommon1_TR5SImp(Td5xFibCom_CS.dll.Td5xCom.CGet5sHeader_Data wkgHeader)
        {
            // 一般設定１の値を保存する
            if (!this._stInfo_TR5xi_Detail.IsApplyDetail())
            {
                // When detail settings are not applied, the device's current averaging, limit,
                // LED, cycle and alarm-clear values are sent back unchanged.
                m_sInfo.MoveAvrg_RecSt = wkgHeader.MvAvrg;
                m_sInfo.LimitJdg_RecSt = wkgHeader.LimitJdg;
                m_sInfo.LTempr_RecSt = wkgHeader.LTempr;
                m_sInfo.UTempr_RecSt = wkgHeader.UTempr;
                m_sInfo.ArmLED_RecSt = wkgHeader.ArmLED;
                m_sInfo.MaxRecCycle_RecSt = wkgHeader.MaxRecCycle;
                m_sInfo.ArmClearFlag_RecSt = wkgHeader.ArmClearFlag;
            }

            // ユーザー名
            if (!_form.ChNameCheckBox.Checked)
            {
                // If the channel-name box is unchecked, the logger's existing user name is reused
                // instead of the control's text.
                m_sInfo.UserName_RecSt = wkgHeader.UserNameStr;
            }
        }

    }
}
