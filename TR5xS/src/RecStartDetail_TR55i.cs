/*
 * Opens the TR55i recording-start detail dialog after checking that a TR55i-type device answers on
 * the selected port. The check identifies the device, refreshes the main form for it and loads the
 * device's current settings into the shared start-info object. The dialog is shown modally with
 * that object and the scale settings only when all of these steps succeed.
 */
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;


namespace TR5xS
{
    class RecStartDetail_TR55i : RecStartDetailBase
    {
        private ComCodeSelect com = ComCodeSelect.GetInstance();

        private DefRecStIntvl m_Intvl = new DefRecStIntvl();
        private ScaleSettings _scaleSettings = new ScaleSettings();

        public RecStartDetail_TR55i(Form1 f, ScaleSettings s, RecStartInfo_TR55i_Base stInfo)
            : base(f)
        {
            _scaleSettings = s;
            _stInfo_TR55i = stInfo;
        }

        /// <summary>
        /// Returns true in both paths; failures are reported to the user inside the check, not
        /// through the return value.
        /// </summary>
        public override bool SetRecStartDetail()
        {
            if (CanRecStartDetail_TR55i())
            {
                RecStartDetail_TR55i_Form form = new RecStartDetail_TR55i_Form(_stInfo_TR55i, _scaleSettings);
                // The interval shown in the main form's combo box replaces the one just read from
                // the device before the dialog opens.
                _stInfo_TR55i.TR55i_StDetailData.recInterval = (RecIntervalEnum)m_Intvl.GetDispInterval(_form.RecIntvlComboBox.Text);
                form.ShowDialog();
                _form.Update();
            }

            return true;
        }

        /// <summary>
        /// ChkCom_End runs whether or not ChkCom_Start succeeded. The error message appears only
        /// after a successful start: DIFCODE_COM_ERROR when the device is not of TR55i kind, and
        /// COM_ERROR when no device is found or reading fails.
        /// </summary>
        private bool CanRecStartDetail_TR55i()
        {
            bool Result = true;
            string errorStr = Properties.Message.COM_ERROR;
            if (m_comCnt.ChkCom_Start() == true)
            {
                ComCheckState Result1 = new ComCheckState();
                Result1 = com.CheckComStartMachine();
                if (Result1.mComKind != ComMachineKind.NoCode)
                {
                    this._form.SetFormDisp(Result1.mComKind);
                    if (!ComBaseFunc.IsTR55iKind(_form.selectMInfo.sComMachineKind_prp))
                    {
                        errorStr = Properties.Message.DIFCODE_COM_ERROR;
                        Result = false;
                    }
                    else
                    {
                        Result = SetDetailData();
                    }
                }
                else
                {
                    Result = false;
                }
                if (!Result) this._form.ComEnd_MessageImp(Result, errorStr);
            }
            else
            {
                Result = false;
            }
            m_comCnt.ChkCom_End();

            return Result;
        }

        private bool SetDetailData()
        {
            bool sts = false;
            MyComBase_TR55i mComBase = new MyComBase_TR55i(_form.selectMInfo.sComPortKind_prp);
            CGet5sHeader_Data sHdData = new CGet5sHeader_Data();
            CGet55iEEPROM_Data recStData = new CGet55iEEPROM_Data();

            // The scale is read from the device only after the settings table loads; the text
            // returned in word is discarded.
            if ((sts = mComBase.GetSettingTable_TR55i_Base(ref _stInfo_TR55i, sHdData, recStData)) == true)
            {
                string word = "";
                _form._scaleSettings.ReadComScaleFromTR55i(ref word);
            }

            return sts;
        }

        public RecStartInfo_TR55i_Base RetRecStartInfoTR55iBase()
        {
            return _stInfo_TR55i;
        }
    }
}
