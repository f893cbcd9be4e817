/*
 * Gathers the communication wrappers, form-display variants, tab visibility, recorder selection,
 * record-start settings and message boxes of a Windows Forms app. Machine-code queries go through
 * a Com_Wrapper, and ComBaseFunc maps the code it returns to a ComMachineKind. SelectMachineKind
 * is a shared instance whose port-kind setter also initializes the native DLL, so the port must be
 * chosen before any communication. ComControl wraps each exchange between ChkCom_Start and
 * ChkCom_End, which join a cross-process lock, polling control and a busy flag that toggles form
 * buttons through a delegate. RecStart_TR55i reads form controls into detail settings, sends them
 * and turns the numeric result into a message.
 */
using System;
using System.Text;
using Td5xFibCom_CS.dll.Td5xCom;
using System.Windows.Forms;

namespace TR5xS
{
    /// <summary>
    /// Reads the machine code through its own Com_Wrapper, which is bound to the TR50C port kind
    /// when the object is constructed.
    /// </summary>
    class Com_TR50C_TR5xS
    {
        private Com_Wrapper com_wrap;
        public Com_TR50C_TR5xS()
        {
            com_wrap = new Com_Wrapper(ComPortKind.TR50C);
        }

        /// <summary>
        /// Returns NoCode when the code query fails. When the code equals Def_TR55i_HW, the first
        /// mapping is skipped, but ret is still NoCode, so the fallback maps that same code with
        /// the same two-byte lookup.
        /// </summary>
        public ComMachineKind GetMachineCode()
        {
            CGet5sCode_Data c5Code = new CGet5sCode_Data();
            ComMachineKind ret = ComMachineKind.NoCode;
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR50C-TR5xS GetMachineCode");
            if (this.com_wrap.Get5sCode_FibCom(c5Code))
            {
                if (c5Code.m_R5Code != dDef_Common.Def_TR55i_HW)
                {
                    ret = ComBaseFunc.GetMachineKind_FromCode_TwoByteLength(c5Code.m_R5Code);
                }
                if (ret == ComMachineKind.NoCode)
                {
                    ret = ComBaseFunc.GetMachineKind_FromCode_TwoByteLength(c5Code.m_R5Code);
                }
            }
            return ret;
        }
    }
    /// <summary>
    /// Adds nothing to its base, so TR55i over TR50C reads the machine code exactly as the base
    /// class does.
    /// </summary>
    class Com_TR50C_TR55i : Com_TR50C_TR5xS
    {
        public Com_TR50C_TR55i() : base()
        { }
       
    }

    /// <summary>
    /// Holds two helpers for the TR50U2 port kind: a Com_Base_TR50x_TR5xS for baud-rate changes and
    /// a Com_Wrapper for code queries.
    /// </summary>
    class Com_TR50U2_TR5xS
    {
        private Com_Wrapper com_wrap;
        private Com_Base_TR50x_TR5xS _combase;
        public Com_TR50U2_TR5xS()
        {
            this._combase = new Com_Base_TR50x_TR5xS(ComPortKind.TR50U2);
            com_wrap = new Com_Wrapper(ComPortKind.TR50U2);
        }
        /// <summary>
        /// Forwards the rate unchanged to the base helper and returns that helper's success flag.
        /// </summary>
        public bool SetBaudRateTR5xS(UInt16 bRate)
        {
            return this._combase.SetBaudRateTR5xS(bRate);
        }
        public ComMachineKind GetMachineCode()
        {
            CGet5sCode_Data c5Code = new CGet5sCode_Data();
            ComMachineKind ret = ComMachineKind.NoCode;
            bool res;

            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR50U2-TR5xS GetMachineCode");
            // The speed-change command, using the flag for 2400, must succeed before the code is
            // read. If it fails, NoCode is returned and no code query is sent.
            if (this.com_wrap.Get5sChgComSpeed_FibCom
                (ComBaseFunc.ChgToBaudRateFlag(2400))
                )
            {
                res = false;
                if (res = this.com_wrap.Get5sCode_FibCom(c5Code))
                {
                    // A code equal to Def_TR55i_HW needs a second, TR55i-specific query that
                    // refills c5Code. That query's success then decides whether any mapping
                    // happens.
                    if (c5Code.m_R5Code == dDef_Common.Def_TR55i_HW)
                    {
                        res = this.com_wrap.Get55iCode_FibCom(c5Code);
                    }
                    if (res)
                    {
                        ret = ComBaseFunc.GetMachineKind_FromCode_TwoByteLength(c5Code.m_R5Code);
                        // If the first lookup yields NoCode, the same code is looked up once more,
                        // so ret is either the mapped kind or NoCode.
                        if (ret == ComMachineKind.NoCode)
                        {
                            ret = ComBaseFunc.GetMachineKind_FromCode_TwoByteLength(c5Code.m_R5Code);
                        }
                    }
                }
            }
            return ret;
        }

    }
    class Com_TR50U2_TR55i : Com_TR50U2_TR5xS
    {
        public Com_TR50U2_TR55i() : base()
        { }
    }

    /// <summary>
    /// Sets the TR55i title and arranges the record-start panels for that model.
    /// </summary>
    class DispForm_TR55i : DispForm_TR5xNew
    {
        public DispForm_TR55i(Form1 f)
            : base(f)
        { }
        public override void SetFormDisp()
        {

              _form.Text = MyResources.GetString("APLNAME_55i_TEXT");

           
        }

        /// <summary>
        /// Each shown panel takes the Location of a base placeholder panel, so moving a placeholder
        /// in the designer also moves the panel placed on it.
        /// </summary>
        public override void DispRecStartPanel()
        {
            _form.TR5S_01_Panel.Visible = true;
            _form.TR5S_01_Panel.Location = _form.Base_01_Panel.Location;
            _form.TR5xi_panel.Visible = true;
            _form.AllRecStGetSettingsBtn.Visible = true;
            _form.AllRecStStopBtn.Visible = true;

            _form.AllRecStDetailSettings.Visible = true;
            _form.AllRecStDetailSettings.Text = MyResources.GetString("RecStartDetailBtn");
            _form.TR5xi_panel.Location = _form.Base_03_Panel.Location;
            _form.UnitNamgeGroupBox.Visible = false;
        }
    }

    /// <summary>
    /// Uses the same title resource as DispForm_RTR51 and shows only the registration panel, with
    /// no unit panel.
    /// </summary>
    class DispForm_RTR52 : DispFormBase
    {
        public DispForm_RTR52(Form1 f)
            : base(f)
        { }
        public override void SetFormDisp()
        {

              _form.Text = MyResources.GetString("APLNAME_R51R52_TEXT");


        }

        public override void DispRecStartPanel()
        {
            _form.RTR51_RegInfo_panel.Visible = true;
            _form.RTR51_RegInfo_panel.Location = _form.Base_01_Panel.Location;

            _form.AllRecStStopBtn.Visible = true;
            _form.AllRecStGetSettingsBtn.Visible = true;

            _form.AllRecStDetailSettings.Visible = true;
            _form.AllRecStDetailSettings.Text = MyResources.GetString("RecStartDetailBtn");

        }
    }

    /// <summary>
    /// Keeps every tab page of a TabControl, hidden ones included, so pages can be removed and
    /// later restored in their original order. Only the pages present at construction are tracked,
    /// and all of them start out visible.
    /// </summary>
    public class TabPageManager
    {
        TabPageInfo[] _tabPageInfos;
        System.Windows.Forms.TabControl _tabControl;
        public TabPageManager(System.Windows.Forms.TabControl crl)
        {
            _tabControl = crl;
            _tabPageInfos = new TabPageInfo[_tabControl.TabPages.Count];
            for (int i = 0; i < _tabControl.TabPages.Count; i++)
            {
                _tabPageInfos[i] = new TabPageInfo(_tabControl.TabPages[i], true);
            }
        }
        /// <summary>
        /// Hiding is done by removing the page, and the control is rebuilt from the full list so a
        /// page returns at its original place. For example, with pages A, B and C and B hidden, the
        /// control shows A and C; showing B again gives A, B, C rather than A, C, B. Returns early
        /// when the state is unchanged, and an index outside the tracked range throws.
        /// </summary>
        public void ChangeTabPageVisible(int index, bool v)
        {
            if (_tabPageInfos[index].Visible == v)
                return;
            _tabPageInfos[index].Visible = v;

            // Suspending layout lets the clear and the re-adds be laid out once, when layout
            // resumes.
            _tabControl.SuspendLayout();

            _tabControl.TabPages.Clear();
            for (int i = 0; i < _tabPageInfos.Length;i++ )
            {
                if (_tabPageInfos[i].Visible)
                {
                    _tabControl.TabPages.Add(_tabPageInfos[i].TabPage);
                }
            }
            _tabControl.ResumeLayout();
        }
        class TabPageInfo
        {
            public System.Windows.Forms.TabPage TabPage;
            public bool Visible;
            public TabPageInfo(System.Windows.Forms.TabPage page,bool v)
            {
                TabPage = page;
                Visible = v;

            }
        }
    }
    
    /// <summary>
    /// レコーダ選択変更メッセージ
    /// </summary>
    public class SelectMachineKind
    {
        /// <summary>
        /// Instance returned by GetInstance. The public constructor can still create separate
        /// instances that do not share this state.
        /// </summary>
        static SelectMachineKind sMKind = new SelectMachineKind();
        public SelectRS232C sRS232C = new SelectRS232C();
        public SelectUSB sUSB = new SelectUSB();
        public RegComportInfo regCom = new RegComportInfo();

        ComMachineKind mKind;
        ComPortKind mPortKind;
        ComCommandState cmdKind;



        public SelectMachineKind()
        { }

        static public SelectMachineKind GetInstance()
        {
            return SelectMachineKind.sMKind;
        }

        public ComMachineKind sComMachineKind_prp
        {
            set { mKind = value; }
            get { return mKind; }
        }
        /// <summary>
        /// Setting the port kind also initializes the native DLL on the port number read from
        /// regCom: 2400 for TR50C and TR50U2, 19200 for RTR57C and 38400 for TR57DCi. Any other
        /// kind is only stored. The init runs on every set, even when the value is unchanged.
        /// </summary>
        public ComPortKind sComPortKind_prp
        {
            set 
            { 
                mPortKind = value;
                int iCom = regCom.GetPortNum();
                if (mPortKind == ComPortKind.TR50C)
                {
                    Td5x_CS.TdTR50C_DLLInit(iCom, 2400);
                }
                else if (mPortKind == ComPortKind.RTR57C)
                {
                    Td5x_CS.TdTR57C_DLLInit(iCom, 19200);
                }
                else if (mPortKind == ComPortKind.TR57DCi)
                {
                    Td5x_CS.TdTR57C_DLLInit(iCom, 38400);
                }
                else if (mPortKind == ComPortKind.TR50U2)
                {
                    Td5x_CS.TdTR50C_DLLInit(iCom, 2400);
                }
            }
            get { return mPortKind; }
        }
        public ComCommandState sComCommandKind_prp
        {
            set { cmdKind = value; }
            get { return cmdKind; }
        }

        /// <summary>
        /// Picks the port kind stored for USB, otherwise the one stored for RS-232C. It assigns
        /// through the property, so the DLL is initialized here as well.
        /// </summary>
        public void InitComPortInfo()
        {
            if (regCom.GetComkindInfo() == ComKindName.USB)
            {
                this.sComPortKind_prp = (regCom.GetComportInfo_USB());
            }
            else
            {
                this.sComPortKind_prp = ( regCom.GetComportInfo_RS232C());
            }
        }
        /// <summary>
        /// Marks the port as preferred in the selector that matches its interface type, then stores
        /// the port, machine and command kinds. Because the port goes through the property, this
        /// call also initializes the DLL.
        /// </summary>
        public void SetInitData(ComPortKind pk, ComMachineKind mk, ComCommandState cmdk)
        {
            if (ComBaseFunc.IsRS232CCom(pk))
            {
                this.sRS232C.SetPriority(pk);
            }
            else
            {
                this.sUSB.SetPriority(pk);
            }
            this.sComPortKind_prp = pk;
            this.sComMachineKind_prp = mk;
            this.sComCommandKind_prp = cmdk;
        }
    }

 
    /// <summary>
    /// Fills the detail table for electric-current recordings from the header read from the device.
    /// </summary>
    class SetTable_Electric : SetTable_Base
    {
        Def_GetDataInfo_DetailTR55i_Electric _gDetail = new Def_GetDataInfo_DetailTR55i_Electric();
        public SetTable_Electric(CGet5sHeader_Data d, ListView tblList)
            : base(d, tblList)
        { }

        /// <summary>
        /// Limit text appears only when the upper and lower limits differ. Equal limits, for
        /// example both 0, show --- for both. A LimitJdg of zero likewise shows --- as the judge
        /// time. The finished rows are then appended to the list view.
        /// </summary>
        public override void DispDetailTableData()
        {
            _gDetail.SetRecFormat(ComBaseFunc.MakeRecFormatText(_gHeader.MvAvrg));
            _gDetail.SetWarnState(ComBaseFunc.MakeWarnStateText(_gHeader.LimitJdg, _gHeader.UTempr, _gHeader.LTempr));
            if (_gHeader.UTempr != _gHeader.LTempr)
            {
                _gDetail.SetULimit(ComBaseFunc.MakeElectricLimitText(_gHeader.UTempr));
                _gDetail.SetLLimit(ComBaseFunc.MakeElectricLimitText(_gHeader.LTempr));
            }
            else
            {
                _gDetail.SetULimit("---");
                _gDetail.SetLLimit("---");
            }
            if (_gHeader.LimitJdg != 0)
            {
                _gDetail.SetJudgeTime(ComBaseFunc.MakeWarnJudgeTimeText(_gHeader.LimitJdg));
            }
            else
            {
                _gDetail.SetJudgeTime("---");
            }

            this.AddListViewItem(_gDetail.dList, _gDetail.dList_Data);
        }
    }

    

    public class RecStart_TR5xi : RecStart_TR5xNew
    {
        public RecStart_TR5xi(Form1 f,RecStartDetail_TR5xi s)
            : base(f,s)
        { }

    }

    /// <summary>
    /// Stores thermocouple Cp detail settings in RegIniTR55i_TemprCp.xml, in the folder that holds
    /// the executing assembly.
    /// </summary>
    class RecStartInfo_TR55i_TemprCp : RecStartInfo_TR55i_Base
    {
        public RecStartInfo_TR55i_TemprCp():base()
        { }
        public override void ReadXml()
        {
            string currentPath;
            string xmlname;

            // Takes the directory of the executing assembly's first module, which is the program's
            // own folder.
            currentPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            xmlname = currentPath + "\\"+"RegIniTR55i_TemprCp.xml";

            // When ImpReadXml yields null, default detail data for TemprCpData is created instead,
            // so TR55i_StDetailData is set on both paths.
            Object objBuf = this.ImpReadXml(xmlname, typeof(RecStartDetail_TR55i_TemprCpData));

            if (objBuf != null)
            {
                this.TR55i_StDetailData = (RecStartDetail_TR55i_TemprCpData)objBuf;
            }
            else
            {
                this.CreateDetailDataBuf(UnitEnum.TemprCpData);
            }
            this.Debug_DispCommonData("Read Xml");
        }
        /// <summary>
        /// FileMode.Create truncates any existing file. If no detail data is held, the file is left
        /// empty.
        /// </summary>
        public override void ImpWriteXml(string currentPath)
        {
            System.Xml.Serialization.XmlSerializer xs = null;
            System.IO.FileStream fs = new System.IO.FileStream(
                currentPath + "\\" + "RegIniTR55i_TemprCp.xml", System.IO.FileMode.Create);
            xs = new System.Xml.Serialization.XmlSerializer(typeof(RecStartDetail_TR55i_TemprCpData));
            if (this.TR55i_StDetailData != null)
            {
                // The cast requires the held data to be the TemprCp data type; any other type
                // throws InvalidCastException.
                xs.Serialize(fs, (RecStartDetail_TR55i_TemprCpData)(this.TR55i_StDetailData));
            }
            fs.Close();

            return;
        }
        /// <summary>
        /// Casts the integer to CellorFahEnum without range checking. GetRecStartTabData_TR55i
        /// passes the integer value of Cell or Fah.
        /// </summary>
        public override void SetTemprUnitEnum(int temprunitEnum)
        {
            this.TR55i_StDetailData.dunit = (CellorFahEnum)(temprunitEnum);
        }
        void XmlErrCorrect(RecStartDetail_TR55i_BaseData d)
        {
        }
        public override void ImpDebug_DispDetailData()
        {
            IsChangedSensorSetting();

        }
        /// <summary>
        /// Returns the fixed label this unit uses in debug output.
        /// </summary>
        public override string ImpGetDebug_RecStartTR55iCom()
        {
            return "熱電対_Cp";
        }
    }
    /// <summary>
    /// FIB_FULLBLKDATA is 32 blocks of 1024, which is 32768.
    /// </summary>
    public class DllDefine
    {
        public const int FIB_RAWDATA_BLK = 1024;
        public const int FIB_FULLBLKDATA = (FIB_RAWDATA_BLK * 32);
        public const int FIB_RAWDATA_BLK_57U = 64;
    }

    /// <summary>
    /// 通信時のコントロール
    /// </summary>
    public class ComControl
    {
        /// <summary>
        /// The delegate receives false to disable the buttons while communicating and true to
        /// enable them again.
        /// </summary>
        public delegate void SetBtnControlforCom(bool stat);

        private bool m_ComFlag;
        private SetBtnControlforCom m_BtnStateDelegate;

        private ProcessCom m_prCom = new ProcessCom();

        /// <summary>
        /// The shared polling object that provides the process lock and the polling switch used
        /// around each exchange.
        /// </summary>
        private TR50UPolling tr50Upl = TR50UPolling.GetInstance();

        public ComControl(SetBtnControlforCom d)
        {
            m_BtnStateDelegate = d;
        }

//----------------------------------------------------------
// 内容： 通信制御処理
//	  通信中フラグのチェック
//        処理の開始前に使用
//----------------------------------------------------------
        public bool ChkCom_Start()
        {
            // Waits for the process-exclusion lock. If the lock cannot be obtained, an error box
            // is shown and false is returned. Once the lock is held, a set busy flag returns
            // false; otherwise the flag is set, which disables the buttons, and polling is reset.
            // A true result must be paired with ChkCom_End.
            if (tr50Upl.ProcessExclusive_Wait())
            {
                if (this.ComFlag)
                {
                    return false;
                }
                this.ComFlag = true;
                tr50Upl.ResetPolling();
                return true;
            }
            else
            {
                MyMessageBox myMesBox = new MyMessageBox();
                myMesBox.MyErrMessageCmn(Properties.Message.PROCESS_EXCLUSIVE_ERROR);
                return false;
            }

        }
        /// <summary>
        /// Undoes ChkCom_Start in reverse order: polling resumes, the busy flag clears and
        /// re-enables the buttons, and the lock is released last.
        /// </summary>
        public void ChkCom_End()
        {
            tr50Upl.SetPolling();
            this.ComFlag = false;

            tr50Upl.ProcessExclusive_Release();
        }
 //----------------------------------------------------------
// 内容： 通信中フラグの設定
//        ボタン制御を行う
//----------------------------------------------------------
        public bool ComFlag
        {
            get
            {
                return m_ComFlag;
            }
            // Every set calls the delegate with the opposite value, so true disables and false
            // enables the buttons, even when the value is unchanged. The delegate given to the
            // constructor must not be null.
            set
            {
                m_ComFlag = value;
                if (m_ComFlag == true)
                {
                    m_BtnStateDelegate(false);
                }
                else if (m_ComFlag == false)
                {
                    m_BtnStateDelegate(true);
                }
            }
        }
    }


    
    #region RecStartDetail_TR5xi
    /// <summary>
    /// Remembers, across dialog openings, whether detailed settings apply and which machine kind
    /// they target.
    /// </summary>
    public class RecStartDetail_TR5xi : RecStartDetailBase
    {
        public ComMachineKind detailSetKind = ComMachineKind.NoCode;
        private bool detailSetFlag = false;

        public RecStartDetail_TR5xi(Form1 f)
            : base(f)
        { }
        /// <summary>
        /// Opens the dialog with the current flag. Only OK copies the dialog's flag and kind back
        /// and returns true; any other result keeps the previous values. The form is updated in
        /// both cases.
        /// </summary>
        public override bool SetRecStartDetail()
        {
            bool ret = false;
            SetRecStartDetailDlg det = new SetRecStartDetailDlg();

            det.DetailSetFlag= detailSetFlag;

            if (DialogResult.OK == det.ShowDialog())
            {
                detailSetFlag = det.DetailSetFlag;
                this.detailSetKind = det.DetailSetKind;
                ret = true;
            }
            _form.Update();
            return ret;
        }
        public bool IsApplyDetail()
        {
            return this.detailSetFlag;
        }
    }
    #endregion
    public class DispSettings_RVR5 : DispSettingsBase
    {
        public DispSettings_RVR5(Form1 f)
            : base(f)
        { }
        /// <summary>
        /// Selects the unit radio button that matches the first channel's type code, falling back
        /// to the ImVolt button for unknown codes. The interval combo call receives false only when
        /// the Event button ends up checked.
        /// </summary>
        public override void SetRVR52Unit_ToCnt()
        {
            switch (this.m_gInfo.ChType1_prp)
            {
                case 0x56:
                    _form.ImVoltRadioButton.Checked = true;
                    break;
                case 0x76:
                    _form.AvrRadioButton.Checked = true;
                    break;
                case 0x48:
                    _form.UpPLSRadioButton.Checked = true;
                    break;
                case 0x4c:
                    _form.DownPLSRadioButton.Checked = true;
                    break;
                case 0x45:
                    _form.EventRadioButton.Checked = true;
                    break;
                default:
                    _form.ImVoltRadioButton.Checked = true;
                    break;
            }
            SetRecIntvlComboBox(!(_form.EventRadioButton.Checked));
        }

        /// <summary>
        /// Copies the header limits into the info properties: the lower limit from LTempr and the
        /// upper limit from UTempr.
        /// </summary>
        public override void SetRVR52Limit_ToCnt()
        {
            this.m_gInfo.LLimit_prp = this.m_gInfo.m_gHeaderData.LTempr;
            this.m_gInfo.ULimit_prp = this.m_gInfo.m_gHeaderData.UTempr;
        }
    }

    class DispForm_RVR52 : DispFormBase
    {
        public DispForm_RVR52(Form1 f)
            : base(f)
        { }
        public override void SetFormDisp()
        {

              _form.Text = MyResources.GetString("APLNAME_RV52_TEXT");


        }

        /// <summary>
        /// Matches DispForm_RTR51 but also shows the unit panel at the position of the RVR52
        /// placeholder panel.
        /// </summary>
        public override void DispRecStartPanel()
        {
            _form.RTR51_RegInfo_panel.Visible = true;
            _form.RTR51_RegInfo_panel.Location = _form.Base_01_Panel.Location;
            _form.RVR52_Unit_panel.Visible = true;
            _form.RVR52_Unit_panel.Location = _form.Base_RVR52_Panel.Location;
            _form.AllRecStStopBtn.Visible = true;
            _form.AllRecStGetSettingsBtn.Visible = true;
            _form.AllRecStDetailSettings.Visible = true;
            _form.AllRecStDetailSettings.Text = MyResources.GetString("RecStartDetailBtn");

        }
    }

    /// <summary>
    /// Shows the same title and registration panel as DispForm_RTR52, with no unit panel.
    /// </summary>
    class DispForm_RTR51 : DispFormBase
    {
        public DispForm_RTR51(Form1 f)
            : base(f)
        { }
        public override void SetFormDisp()
        {

              _form.Text = MyResources.GetString("APLNAME_R51R52_TEXT");


        }

        public override void DispRecStartPanel()
        {
            _form.RTR51_RegInfo_panel.Visible = true;
            _form.RTR51_RegInfo_panel.Location = _form.Base_01_Panel.Location;

            _form.AllRecStStopBtn.Visible = true;
            _form.AllRecStGetSettingsBtn.Visible = true;

            _form.AllRecStDetailSettings.Visible = true;
            _form.AllRecStDetailSettings.Text = MyResources.GetString("RecStartDetailBtn");


        }
    }


    /// <summary>
    /// Hands reading, tab display and XML saving to the RecStartInfo_TR55i_Base it is given. That
    /// object's subclass decides the file name and data type.
    /// </summary>
    public class RecStart_TR55i:RecStart_TR5xi
    {
       public RecStartInfo_TR55i_Base _stInfo_TR55i_base;

       public RecStart_TR55i(Form1 f, RecStartDetail_TR5xi dummy, RecStartInfo_TR55i_Base stInfo)
            : base(f,dummy)
        {
            _form = f;
            _stInfo_TR55i_base = stInfo;
        }

public override void ReadRecStartInfoFromXml()
{
    this._stInfo_TR55i_base.ReadXml();
}
public override void SetRecStartTabCommonData()
{
    _stInfo_TR55i_base.SetRecStartToTabData(_form);
}

       /// <summary>
       /// Reads the form into the detail data first, and sends only when that step returns 1. Only
       /// a send that returns 1 clears the detail flag and saves the XML, so a failed send leaves
       /// the file unchanged. The final code is turned into mestr; for example, -102 from a zero
       /// wait time gives the input-error text and false.
       /// </summary>
       public override bool RecStartClick(ref string mestr)
       {
           int ret;
           //どっちかのstGetデータ取得してある前提
           ret = GetRecStartTabData_TR55i();
           if (ret == 1)
           {
               MyComBase_TR55i com1 = new MyComBase_TR55i(_form.selectMInfo.sComPortKind_prp);
               ret = com1.RecStart_TR55i_Base(_stInfo_TR55i_base);
               if (ret == 1)
               {
                   this._stInfo_TR55i_base.Debug_DispCommonData("送信内容");
                   this._stInfo_TR55i_base.SetDetailSettingFlag(false);
                   this._stInfo_TR55i_base.WriteXml();
               }
           }
           return MakeRecStartComEndString(ret, ref mestr);
       }
       /// <summary>
       /// Derives the recording unit from the selected machine kind; kinds not listed keep
       /// TemprCpData. Nothing is stored when no settings object is present.
       /// </summary>
       public override void SetSelectUnitEnum()
       {
           UnitEnum ret = UnitEnum.TemprCpData;

           switch (this._form.selectMInfo.sComMachineKind_prp)
           {
               case ComMachineKind.TR55i_TC:
                   {
                       ret = UnitEnum.TemprCpData;
                       break;
                   }
               case ComMachineKind.TR55i_Pt:
                   {
                       ret = UnitEnum.TemprPtData;
                       break;
                   }
               case ComMachineKind.TR55i_A:
                   {
                       ret = UnitEnum.ElectricData;
                       break;
                   }
               case ComMachineKind.TR55i_V:
                   {
                       ret = UnitEnum.VoltData;
                       break;
                   }
               case ComMachineKind.TR55i_PLS:
                   {
                       ret = UnitEnum.PulseData;
                       break;
                   }
               default:
                   break;
           }

           if (this._stInfo_TR55i_base != null)
           {
               this._stInfo_TR55i_base.TR55i_StDetailData.recunit = ret;
           }

       }


       /// <summary>
       /// Reads the device settings into the settings object, a header and an EEPROM buffer. On
       /// success the tabs are refilled and a table dialog shows the header and EEPROM data. On
       /// failure it returns false without any UI.
       /// </summary>
       public bool RecStGetSettingsBtn_TR55i_ClickImp()
       {
           bool ret = false;

           MyComBase_TR55i com1 = new MyComBase_TR55i(_form.selectMInfo.sComPortKind_prp);
           CGet5sHeader_Data header = new CGet5sHeader_Data();
           CGet55iEEPROM_Data g5Data = new CGet55iEEPROM_Data();
           // The settings object is passed by ref, so the callee may replace the instance this
           // class holds.
           ret = com1.GetSettingTable_TR55i_Base(ref _stInfo_TR55i_base, header, g5Data);
           if (ret)
           {
               _stInfo_TR55i_base.SetRecStartToTabData(_form);
               SetTableDlg tbl = new SetTableDlg(header, g5Data);
               tbl.ShowDialog();
               _form.Update();
           }
           return ret;
       }


       /// <summary>
       /// Returns 1 on success, or -102 when the computed wait time is zero. All other fields are
       /// written into the detail data either way.
       /// </summary>
       int GetRecStartTabData_TR55i()
       {
           int ret = 1;

           UnitEnum s1 = (_stInfo_TR55i_base.TR55i_StDetailData.recunit);

           this._stInfo_TR55i_base.IsEqulaUnitEnum(s1);
           RecStartDetail_TR55i_BaseData d = _stInfo_TR55i_base.TR55i_StDetailData;
           d.recInterval = d.GetRecIntervalEnum(_form.RecIntvlComboBox.SelectedItem);
           d.recMode = d.GetRecModeEnum(_form.OneTimeRadioBtn.Checked);
           //予約、即時は、動的に決める
           d.recStartMode = d.GetRecStartModeEnum(_form.YoyakuRadioBtn.Checked);
           // A reserved start takes its time from the date picker; an immediate start uses the
           // current time.
           if (_form.YoyakuRadioBtn.Checked)
           {

               d.recStartTime = d.GetRecStartTime(_form.StTime_Date.Value); //開始時刻
           }
           else
           {
               d.recStartTime = d.GetRecStartTime(DateTime.Now); //開始時刻
           }

           // The time string always comes from the picker, even for an immediate start.
           d.recStartTimeStr = d.GetRecStartTimeStr(_form.StTime_Date.Value);

           // When the channel name box is unchecked, chName keeps its previous value and only the
           // backup copy is cleared.
           if (_form.ChNameCheckBox.Checked)
           {
               d.chName = _form.ChNameTextBox.Text;
               d.chNameBak = _form.ChNameTextBox.Text;
           }
           else
           {
               d.chNameBak = "";
           }
   
           int iDunit = (int)(_form.CelUnitRadioBtn.Checked ? CellorFahEnum.Cell : CellorFahEnum.Fah);
           _stInfo_TR55i_base.SetTemprUnitEnum(iDunit);

           // If neither IrDA button is checked, irda keeps its previous value.
           if (_form.IrDADisable_radioButton.Checked)
           {
               d.irda = IrDAEnum.Prohibit;
           }
           else if (_form.IrDAEnable_radioButton.Checked)
           {
               d.irda = IrDAEnum.Permit;
           }



           // The wait time depends on the picker value and on whether immediate start is chosen; a
           // result of zero counts as an input error.
           d.waittime = d.GetWaitTime(_form.StTime_Date.Value, _form.SokujiRadioBtn.Checked);
           if (d.waittime == 0)
           {
               ret = -102;
           }
           return ret;
       }
       /// <summary>
       /// Maps result codes to messages. -100 and -103 give the communication error, -101 the
       /// different-sensor error and -104 the no-sensor error. -102 and any unlisted code,
       /// including 0, give the input error. Only 1 returns true, with the completion message.
       /// </summary>
       bool MakeRecStartComEndString(int errID, ref string s)
       {
           bool ret = false;
           string posEr = "";
           switch (errID)
           {
               case -100:
                   s = Properties.Message.COM_ERROR;
                   posEr = s;
                   break;

               case -101:
                   s = Properties.Message.RecStartDiffSensorErr;
                   posEr = s;
                   break;
               case -102:
                   s = Properties.Message.INPUT_ERROR;
                   posEr = s;
                   break;

               case -103:
                   s = Properties.Message.COM_ERROR;
                   posEr = "停止";
                   break;
               case -104:
                   s = Properties.Message.RecStartNoSensorErr;
                   break;


               case 1:
                   ret = true;
                   break;
               default:
                   s = Properties.Message.INPUT_ERROR;
                   posEr = s;
                   break;
           }
           if (ret)
           {
               s = Properties.Message.COM_END;
           }
           return ret;
       }

       /// <summary>
       /// Copies the values in the DLL header into the current detail data.
       /// </summary>
       void SetDataFromDLLData(CGet5sHeader_Data g)
       {
           this._stInfo_TR55i_base.TR55i_StDetailData.SetDataFromDLLData(g);
       }


    }
    /// <summary>
    /// Every box uses the application caption resource. Error boxes use the warning icon;
    /// information and confirmation boxes use the asterisk icon.
    /// </summary>
    public class MyMessageBox
    {
        public enum MesRet { YES, NO }

        public MyMessageBox()
        { }

        public void MyErrMessage(IWin32Window owner, string mes)
        {
            MessageBox.Show(owner, mes, MyResources.GetString("APLNAME_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Has no owner window, so ChkCom_Start can use it when no form is at hand.
        /// </summary>
        public void MyErrMessageCmn(string mes)
        {
            MessageBox.Show(mes, MyResources.GetString("APLNAME_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        public void MyMessage(IWin32Window owner, string mes)
        {
            MessageBox.Show(owner, mes, MyResources.GetString("APLNAME_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Static, so no instance is needed. It returns DialogResult.Yes or DialogResult.No from
        /// the Yes/No buttons.
        /// </summary>
        public static DialogResult MyConfirmMessage(IWin32Window owner, string mes)
        {
            return System.Windows.Forms.MessageBox.Show(owner, mes,
                                    MyResources.GetString("APLNAME_CAPTION"),
                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                      System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
    }
}
