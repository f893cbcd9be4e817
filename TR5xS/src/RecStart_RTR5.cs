/*
 * Builds the record-start settings for RTR5-family and RVR5 loggers from Form1 controls, stores
 * them in the shared SetDataInfo singleton and sends them to the device. RecStartBase reads the
 * controls into m_sInfo through GetControlToRecStartTable, and runs a one-second timer that shows
 * the current time and the projected end time. Subclasses supply the combo contents, unit and
 * channel type through virtual hooks. RecStartClick then reads the device header, decides whether
 * to keep or clear the limit values, sends the start command and, on success, saves the settings
 * to the XML ini. The send uses the values GetControlToRecStartTable stored in m_sInfo, so that
 * method must run first.
 */
using System;
using System.Windows.Forms;

using Td5xFibCom_CS.dll.Td5xCom;
using TR5xS.Properties;

namespace TR5xS
{
    /// <summary>
    /// Base for the record-start tab logic; the virtual hooks at its end default to doing nothing
    /// or passing their input through unchanged.
    /// </summary>
    public class RecStartBase
    {
        protected Form1           _form;
        protected ComControl      m_comCnt;
        protected DispSettingsBase _dispsettings;
        /// <summary>
        /// These singletons are shared with the rest of the program, so values written into m_sInfo
        /// here stay visible to other code until overwritten.
        /// </summary>
        protected ComCodeSelect     com = ComCodeSelect.GetInstance();
        protected SetDataInfo     m_sInfo = SetDataInfo.GetInstance();
        protected CommonUty       uty = new CommonUty();
        protected GetDataInfo     m_gInfo = GetDataInfo.GetInstance();
        protected DefRecStIntvl   m_Intvl = new DefRecStIntvl();
        protected static ForOEM   oemInfo = ForOEM.GetInstance();

        /// <summary>
        /// InitRecIntvlComb is virtual and runs here, before any subclass constructor body, so an
        /// override must not rely on fields that the subclass constructor sets. Subclass
        /// constructors replace the _dispsettings created here with their own type.
        /// </summary>
        public RecStartBase( Form1 f )
        {
            _form = f;
            InitRecIntvlComb();
            SetChNameGroup( false );
            m_comCnt = _form.m_comCnt_RecStart;     // comControlコンストラクタ中に行なわれる検索を一度にしておく
            _dispsettings = new DispSettingsBase( f );
        }
        
        public void SetChNameGroup( bool dispFlag )
        {
            _form.ChNameTextBox.Enabled         = dispFlag;
        }
        /// <summary>
        /// Disabling the combo also resets it to its first entry, so the interval read later is
        /// that entry and not a hidden earlier choice.
        /// </summary>
        public void SetRecIntvlComboBox( bool dispFlag )
        {
            _form.RecIntvlComboBox.Enabled = dispFlag;
            if( !dispFlag )
                _form.RecIntvlComboBox.SelectedIndex = 0;
        }

        //ローレベルじゃないのは、チャンネル名がチェックでローレベルに出来ないため
        public bool GetControlToRecStartTable()
        {
            // If the channel-name check fails, the method stops after storing only the interval
            // and returns false. A zero wait time also returns false, but every field is still
            // filled in.
            bool     rt = true;
            m_sInfo.RecIntvl_RecSt      = GetRecIntvl_FromCnt();
            if( !_form.CheckChNameTextBox() )
            {
                //後でまとめて、エラーにする
                return false;
            }
            m_sInfo.UserName_RecSt      = GetChName_FromCnt();
            m_sInfo.RecStartTime_RecSt  = GetRecStartTime_String_FromCnt();    //Date型から時間取得後、hex文字列に変換
            m_sInfo.RecStartMode_RecSt  = GetRecStartMode_FromCnt();
            m_sInfo.RecMode_RecSt       = GetRecMode_FromCnt();                
            m_sInfo.chType1_RecSt       = GetChType1_FromCnt();                 // pr5_time.c:SetSelectUnit
            m_sInfo.RecUnit_RecSt       = GetUnit_FromCnt();
            m_sInfo.WaitTime_RecSt      = GetWaitTime_FromCnt();
            // A wait time of 0 means a reserved start that is not more than 5 seconds ahead (see
            // GetWaitTime_FromCnt).
            if( m_sInfo.WaitTime_RecSt == 0 )
                rt = false;
            m_sInfo.IrDASetting_RecSt   = GetIrDASetting_FromCnt();
            return rt;
        }
        /// <summary>
        /// Immediate start uses the current time, otherwise the picker value; uty converts either
        /// one to the byte form the device command takes.
        /// </summary>
        public byte[] GetRecStartTime_String_FromCnt()
        {
            CGetAll5Header_Data gd = new CGetAll5Header_Data();
            CmnFuncRecGetData getData = new CmnFuncRecGetData( gd );
            DateTime dt;
            if( _form.SokujiRadioBtn.Checked )
            {
                dt = DateTime.Now;
            }
            else
            {
                dt = _form.StTime_Date.Value;
            }
            return uty.gettimet_RecStartTime_Str( dt );
        }
        /// <summary>
        /// Bit 7 is set only when OneTimeRadioBtn is checked; DispEndTime also uses that button to
        /// decide whether an end time can be shown.
        /// </summary>
        public byte GetRecMode_FromCnt()
        {
            byte rt;
            if( _form.OneTimeRadioBtn.Checked )
            {
                rt = 0x80;
            }
            else
            {
                rt = 0x00;
            }
            return rt;
        }
        /// <summary>
        /// The combo text is mapped to a display interval by m_Intvl and then passed through a hook
        /// that is the identity in this class.
        /// </summary>
        public UInt16 GetRecIntvl_FromCnt()
        {
            UInt16 rt = (UInt16)m_Intvl.GetDispInterval( _form.RecIntvlComboBox.Text );
            rt = SetRecintvl_forTR51A( rt );
            return rt;
        }

        /// <summary>
        /// Gives 1 for a reserved start and 0 for an immediate start, before the model hook may
        /// rewrite it.
        /// </summary>
        public byte GetRecStartMode_FromCnt()
        {
            byte rt;
            if( _form.YoyakuRadioBtn.Checked )
                rt = 1;
            else
                rt = 0;
            rt = SetChgRecStartModeData_forTR51( rt );
            return rt;
        }

        /// <summary>
        /// Immediate start always gives 1. A reserved start gives the whole seconds from now to the
        /// picker time, but only when that time is more than 5 s ahead; for example, 10:00:30
        /// against a current 10:00:00 gives 30, while 10:00:04 gives 0.
        /// </summary>
        public UInt32 GetWaitTime_FromCnt()
        {
            UInt32 rt = 0;
            DateTime       dtn = DateTime.Now;
            DateTime       dt = _form.StTime_Date.Value;
            if( _form.SokujiRadioBtn.Checked )
            {
                rt = 1;
            }
            else
            {
                DateTime dtc = dtn.AddSeconds( 5 );
                if( dt > dtc )
                {
                    rt = (UInt32)( dt - dtn ).TotalSeconds;
                }
            }
            return rt;
        }
        /// <summary>
        /// IrDA is reported as 1 (enabled) unless the disable radio button is checked.
        /// </summary>
        public byte GetIrDASetting_FromCnt()
        {
            byte rt = 1;
            if( _form.IrDADisable_radioButton.Checked )
                rt = 0;
            return rt;
        }
        /// <summary>
        /// The unit radio button is preset only for the en-US language and only for OEM unit values
        /// 0 or 1; other values leave the buttons as they are.
        /// </summary>
        protected void CommonInitDispData()
        {
            InitAdjustRecStartTime();
            if( oemInfo.GetLangString() == "en-US" )
            {
                if( oemInfo.GetOemUnit() == 0 )
                {
                    _form.CelUnitRadioBtn.Checked = true;
                }
                else if( oemInfo.GetOemUnit() == 1 )
                {
                    _form.FahUnitRadioBtn.Checked = true;
                }
            }
            TimerRun();
        }

        /// <summary>
        /// Sets the start-time picker to the next 10-minute boundary that is strictly later than
        /// now. Ticks are 100 ns, so dividing by 10,000,000 gives whole seconds and drops the
        /// fraction.
        /// </summary>
        private void InitAdjustRecStartTime()
        {
            DateTime rst = DateTime.Now;
            Int64 tick = rst.Ticks;
            tick = tick / 10000000;
            // Example: 10:03:27 leaves 207 s past the boundary, so 393 s are added, giving
            // 10:10:00; exactly 10:10:00 adds a full 600 s and gives 10:20:00.
            tick += ( 10 * 60 ) - tick % ( 10 * 60 );
            tick *= 10000000;
            DateTime adj = new DateTime(tick);
            _form.StTime_Date.CustomFormat = oemInfo.GetOEMfmtData_RecStCntTime(MyResources.GetString("RECSTART_TEXT_YMD"));
            _form.StTime_Date.Value = adj;
        }

        /// <summary>
        /// Fires MyClock every 1000 ms on the UI thread, which refreshes both the current-time and
        /// end-time boxes.
        /// </summary>
        private void TimerRun()
        {
            Timer myTimer = new Timer();
            myTimer.Tick += new EventHandler( MyClock );
            myTimer.Interval = 1000;
            myTimer.Enabled = true;
        }

        private void MyClock( object sender , EventArgs e )
        {
            DispNowTime();
            DispEndTime();
        }

        private void DispNowTime()
        {
            DateTime dtn     = DateTime.Now;
            _form.NowTime1TextBox.Text     = oemInfo.MyToShortDateString( dtn );
            _form.NowTime2TextBox.Text     = oemInfo.MyToLongTimeString( dtn );
        }

        /// <summary>
        /// End time is the start plus the interval times (maximum count − 1), with the interval
        /// taken as seconds. The maximum count is 16000, or 8000 for RTR53/RTR53A. For example, a
        /// 60 s interval with 16000 gives 959,940 s after the start. Outside one-time mode, fixed
        /// resource texts are shown instead.
        /// </summary>
        private void DispEndTime()
        {
            int dp = m_Intvl.GetDispInterval( _form.RecIntvlComboBox.Text );
            if( _form.OneTimeRadioBtn.Checked )
            {
                UInt32 maxDispCnt = 16000;
                if( _form.selectMInfo.sComMachineKind_prp == ComMachineKind.RTR53 ||
                    _form.selectMInfo.sComMachineKind_prp == ComMachineKind.RTR53A )
                {
                    maxDispCnt = 8000;
                }
                // A reserved start counts from the picker value, an immediate start from the
                // current time.
                if( _form.YoyakuRadioBtn.Checked )
                {
                    DateTime       dte = _form.StTime_Date.Value;
                    dte = dte.AddSeconds( dp * ( maxDispCnt - 1 ) );
                    _form.EndTime1TextBox.Text     = oemInfo.MyToShortDateString( dte );
                    _form.EndTime2TextBox.Text     = oemInfo.MyToLongTimeString( dte );
                }
                else
                {
                    DateTime       dtn = DateTime.Now;
                    dtn = dtn.AddSeconds( dp * ( maxDispCnt - 1 ) );
                    _form.EndTime1TextBox.Text     = oemInfo.MyToShortDateString( dtn );
                    _form.EndTime2TextBox.Text     = oemInfo.MyToLongTimeString( dtn );
                }
            }
            else
            {
                _form.EndTime1TextBox.Text     = MyResources.GetString( "YOYAKUENDTIME1_TEXT" );
                _form.EndTime2TextBox.Text     = MyResources.GetString( "YOYAKUENDTIME2_TEXT" );
            }
        }
        private byte[] GetRecStartTime_Serial_FromCnt()
        {
            CGetAll5Header_Data gd = new CGetAll5Header_Data();
            CmnFuncRecGetData getData = new CmnFuncRecGetData( gd );
            DateTime castDt = _form.StTime_Date.Value.ToLocalTime();
            return uty.gettimet_RecStartTime( castDt );
        }

        public virtual void InitRecIntvlComb(){}
        public virtual void InitDispData(){}
        public virtual void ReadRecStartInfoFromXml(){}
        public virtual void SetRecStartTabCommonData(){}
        public virtual void SetSelectUnitEnum(){ }
        public virtual bool RecStartClick( ref string mestr ){ return false; }
        public virtual byte GetUnit_FromCnt(){ return 0;}
        public virtual String GetChName_FromCnt(){ return "";}
        public virtual byte GetChType1_FromCnt(){ return 0;}
        public virtual void DispState_RVR52Unit(){ }
        public virtual void SetRVR52UnitState(){ }
        public virtual void TR5xSelectChange(){ }
        public virtual byte SetChgRecStartModeData_forTR51( byte baseData ){ return baseData;}
        public virtual UInt16 SetRecintvl_forTR51A( UInt16 intvlData ) { return intvlData; }
        public virtual byte RecStartCommon2Imp_TR5() { return 0; }	
    }

    /// <summary>
    /// RTR5 variant: it checks the device code before sending and merges the device's current limit
    /// values into the start command.
    /// </summary>
    public class RecStart_RTR5 : RecStartBase
    {
        protected RecStartDetail_RTR5  _stInfo_RTR5_Detail;
        /// <summary>
        /// Header read from the device by ImpRecStartClick. The limit helpers read it afterwards,
        /// so it is null until the first send attempt.
        /// </summary>
        private   CGetR5Header_Data    _wkgHeader = null;

        public RecStart_RTR5( Form1 f, RecStartDetail_RTR5 s ) : base( f )
        {
            _dispsettings = new DispSettings_RTR5( f );
            _stInfo_RTR5_Detail = s;
        }
        /// <summary>
        /// When detail settings are not applied, only the RTR52PT model copies TotalL from the
        /// device header into the sensor flag; RecStart_RVR5 replaces this entirely.
        /// </summary>
        public virtual void RecStartCommon2( CGetR5Header_Data wkgHeader )
        {
            if( !( _stInfo_RTR5_Detail.IsApplyDetail() ) )		// 詳細設定を反映するか？
            {
                if( _form.selectMInfo.sComMachineKind_prp == ComMachineKind.RTR52PT )
                    m_sInfo.sensorFlag_RecSt      = wkgHeader.TotalL;
            }
        }
        /// <summary>
        /// Loads the header saved in the XML ini, registers it with m_gInfo and shows it through
        /// the display settings, before the common time and unit setup.
        /// </summary>
        public override void InitDispData()
        {
            CGetR5Header_Data d = _form.m_xmlIni.GetRecStartTableInfo_RTR5;
            m_gInfo.SetHeaderInfo_RTR5(d);
            _dispsettings.DispSettings( _form.hFunc.ChgHeaderData_RTR5ToALL( d ) );
            CommonInitDispData();
        }

        /// <summary>
        /// Keeps the current selection across a refill: the display interval is read before
        /// clearing and then mapped back to an index. On the first fill the list is empty, so
        /// GetCombNum receives 0.
        /// </summary>
        public override void InitRecIntvlComb()
        {
            int cmb = 0;
            int dsp = 0;
            String[] recIntvl = new String[15];
            if( _form.RecIntvlComboBox.Items.Count != 0 )
                dsp = m_Intvl.GetDispInterval( _form.RecIntvlComboBox.Text );
            _form.RecIntvlComboBox.Items.Clear();
            cmb = m_Intvl.GetCombNum( dsp );
            for( int i = 0; i < 15; i++ )
            {
                recIntvl[i] = m_Intvl.GetIntervalUnit( i );
            }
            _form.RecIntvlComboBox.Items.AddRange( recIntvl );
            _form.RecIntvlComboBox.SelectedIndex = cmb;
            _form.RecIntvlComboBox.Enabled = true;

        }
        /// <summary>
        /// Refuses to start, with a message, only when the code query succeeds and returns one of
        /// the three listed codes; if the query itself fails, the start still goes ahead.
        /// </summary>
        public override bool RecStartClick( ref string mestr )
        {
            CGetR5Code_Data r5c = new CGetR5Code_Data();
            Com_Wrapper wr = new Com_Wrapper( _form.selectMInfo.sComPortKind_prp );
            if( wr.GetR5Code_FibCom_ForCheck( r5c ) )
            {
                switch( r5c.m_R5Code )
                {
                    case 0x5904:
                    case 0x6004:
                    case 0x6104:
                        mestr = Properties.Message.RTR50x_RECSTART_ERROR;
                        return false;
                }
            }
            return ImpRecStartClick( ref mestr );
        }
        /// <summary>
        /// Returns false without sending if the header read fails. Otherwise it fills the remaining
        /// m_sInfo fields from that header and sends; rt then reflects the send. The settings are
        /// written back to the XML ini only after a successful send.
        /// </summary>
        protected bool ImpRecStartClick( ref string mestr )
        {
            bool rt = false;
            CSetR5Header_Data setHeader = new CSetR5Header_Data();
            _wkgHeader = new CGetR5Header_Data();
            Com_Wrapper wr = new Com_Wrapper( _form.selectMInfo.sComPortKind_prp );
            if( rt = wr.GetR5Header_FibCom( setHeader, _wkgHeader, false ) )
            {	
                RecStartCommon1_RTR5Imp();
                if( rt = wr.GetR5RecStart_FibCom( m_sInfo.RecIntvl_RecSt , m_sInfo.RecStartTime_RecSt , m_sInfo.chType2_RecSt ,
                             m_sInfo.chType1_RecSt , m_sInfo.RecStartMode_RecSt , m_sInfo.RecMode_RecSt , m_sInfo.RecUnit_RecSt ,
                             m_sInfo.UTempr_RecSt , m_sInfo.LTempr_RecSt , 
                             m_sInfo.prFlag_RecSt , m_sInfo.WaitTime_RecSt , m_sInfo.sensorFlag_RecSt ) )
                {
                    //リスタート情報をセット
                    _form.m_xmlIni.RecStartSettings_RTR5( _form.hFunc.GetHeaderInfo_RTR5( m_sInfo.RetGetAll5Header() ) );
                }
            }
            return rt;
        }
        /// <summary>
        /// The device's chType2 is always kept. With detail applied, the limits are cleared only
        /// when the unit changed and the chart type differs; otherwise m_sInfo keeps the limits it
        /// already holds. Without detail, the device limits are copied unless the unit changed and
        /// the type differs, in which case they are cleared.
        /// </summary>
        private void RecStartCommon1_RTR5Imp()
        {
            m_sInfo.chType2_RecSt         = _wkgHeader.chType2;			// 現在設定を取っとく

            RecStartCommon2( _wkgHeader );
            if( _stInfo_RTR5_Detail.IsApplyDetail() )			// 詳細設定を反映するか？
            {
                if( _stInfo_RTR5_Detail.IsChangedUnit() &&	// 単位が変更されたか？
                    !_stInfo_RTR5_Detail.IsEqualRecStartChType( _stInfo_RTR5_Detail.GetChType(), _wkgHeader.chType1 ) )//現在のチャートタイプがリスタートで変更されたチャートタイプと同じか
                {
                    ClearLimitDataBuf();
                }
            }
            else															// [OFF] 設定しない
            {
                if( _stInfo_RTR5_Detail.IsChangedUnit() )					// 単位が変更されたか？
                {
                    if( _stInfo_RTR5_Detail.IsEqualRecStartChType( _stInfo_RTR5_Detail.GetChType(), _wkgHeader.chType1 ) )//現在のチャートタイプがリスタートで変更されたチャートタイプと同じか
                    {
                        SetRTR5xDataToLimitDataBuf();
                    }
                    else
                    {	// リスタート・一時停止を起動・リスタートしたときにZモード（接触＋パス＋伝送）で取得したもの
                        // （のチャンネルタイプが含まれているもの）と、RTRの現在のチャンネルタイプが異なっているとき
                        ClearLimitDataBuf();
                    }
                }
                else
                {
                    // [OFF] 設定しない and 単位が変更されていないとき
                    SetRTR5xDataToLimitDataBuf();
                }
            }
        }
        /// <summary>
        /// Zeroes both temperature limits and prFlag, so the start command carries no limits.
        /// </summary>
        private void ClearLimitDataBuf()
        {
            m_sInfo.LTempr_RecSt     = 0;
            m_sInfo.UTempr_RecSt     = 0;
            m_sInfo.prFlag_RecSt     = 0;
        }
        /// <summary>
        /// Copies the limits and prFlag currently set on the device, so a restart keeps them.
        /// </summary>
        private void SetRTR5xDataToLimitDataBuf()
        {
            m_sInfo.LTempr_RecSt     = _wkgHeader.LTempr;
            m_sInfo.UTempr_RecSt     = _wkgHeader.UTempr;
            m_sInfo.prFlag_RecSt     = _wkgHeader.prFlag;
        }
    }

    /// <summary>
    /// RVR5 variant: unit and channel type come from radio buttons, and the device-code check is
    /// skipped.
    /// </summary>
    public class RecStart_RVR5 : RecStart_RTR5
    {

        private RecStartDetail_RTR5 _stDetail = null;

        public RecStart_RVR5( Form1 f, RecStartDetail_RTR5 s ) : base( f, s )
        {
            _dispsettings = new DispSettings_RVR5( f );
            _stDetail = s;
        }

        /// <summary>
        /// Same as the RTR5 version, but the unit controls are enabled or disabled before the
        /// common setup runs.
        /// </summary>
        public override void InitDispData()
        {
            CGetR5Header_Data d = _form.m_xmlIni.GetRecStartTableInfo_RTR5;
            m_gInfo.SetHeaderInfo_RTR5(d);
            _dispsettings.DispSettings( _form.hFunc.ChgHeaderData_RTR5ToALL( d ) );
            DispState_RVR52Unit();
            CommonInitDispData();
        }
        /// <summary>
        /// Stores the channel type chosen on screen in the detail object before sending, so the
        /// chart-type comparison in RecStartCommon1_RTR5Imp uses it.
        /// </summary>
        public override bool RecStartClick( ref string mestr )
        {
            _stInfo_RTR5_Detail.SetChType( GetChType1_FromCnt() );
            return ImpRecStartClick( ref mestr );
        }
        public override void DispState_RVR52Unit()	// 単位を変更しないチェックボックスのon,off（有効化、無効化）
        {	                                    // 他のところで記録開始リモート画面の初期処理で一回だけ行われてるが、ここでも呼ばれてる。あとは、changeチェックボックス時に行われてる
            SetRVR52UnitState();
        }
        /// <summary>
        /// The unit radio buttons are enabled only while the checkbox is checked. Selecting Event
        /// disables the interval combo and resets it to its first entry.
        /// </summary>
        public override void SetRVR52UnitState()
        {
            bool dspFlag = _form.RVR52Unit_checkBox.Checked;
            _form.ImVoltRadioButton.Enabled     = dspFlag;
            _form.AvrRadioButton.Enabled        = dspFlag;
            _form.UpPLSRadioButton.Enabled      = dspFlag;
            _form.DownPLSRadioButton.Enabled    = dspFlag;
            _form.EventRadioButton.Enabled      = dspFlag;
            SetRecIntvlComboBox( !_form.EventRadioButton.Checked );
        }
        /// <summary>
        /// Same refill as the RTR5 version, but Enabled is left alone, so the state set by
        /// SetRVR52UnitState is kept.
        /// </summary>
        public override void InitRecIntvlComb()
        {
            int cmb = 0;
            int dsp = 0;
            String[] recIntvl = new String[15];
            if( _form.RecIntvlComboBox.Items.Count != 0 )
                dsp = m_Intvl.GetDispInterval( _form.RecIntvlComboBox.Text );
            _form.RecIntvlComboBox.Items.Clear();
            cmb = m_Intvl.GetCombNum( dsp );
            for( int i = 0; i < 15; i++ )
            {
                recIntvl[i] = m_Intvl.GetIntervalUnit( i );
            }
            _form.RecIntvlComboBox.Items.AddRange( recIntvl );
            _form.RecIntvlComboBox.SelectedIndex = cmb;
        }
        /// <summary>
        /// When the checkbox is unchecked, the device's current chType1 overwrites the value read
        /// from the screen. Unlike the RTR5 version, the sensor flag is not touched.
        /// </summary>
        public override void RecStartCommon2( CGetR5Header_Data wkgHeader )
        {
            // 単位を変更する
            if( !( _form.RVR52Unit_checkBox.Checked ) )		// 単位を変更するかどうか
            {
                m_sInfo.chType1_RecSt = wkgHeader.chType1;
            }
        }
        /// <summary>
        /// ImVolt and Avr both give 2; with no button checked the result is 0.
        /// </summary>
        public override byte GetUnit_FromCnt()
        {
            byte rt = 0;
            if( _form.ImVoltRadioButton.Checked )
                rt = 2;
            else if( _form.AvrRadioButton.Checked )
                rt = 2;
            else if( _form.UpPLSRadioButton.Checked )
                rt = 3;
            else if( _form.DownPLSRadioButton.Checked )
                rt = 4;
            else if( _form.EventRadioButton.Checked )
                rt = 5;
            return rt;
        }
        /// <summary>
        /// With no button checked the result is 86, the same as ImVolt.
        /// </summary>
        public override byte GetChType1_FromCnt()
        {
            byte rt = 86;
            if( _form.ImVoltRadioButton.Checked )
                rt = 86;
            else if( _form.AvrRadioButton.Checked )
                rt = 118;
            else if( _form.UpPLSRadioButton.Checked )
                rt = 72;
            else if( _form.DownPLSRadioButton.Checked )
                rt = 76;
            else if( _form.EventRadioButton.Checked )
                rt = 69;
            return rt;
        }
    }
}
