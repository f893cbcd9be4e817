/*
 * Detects which adapter port and logger model are attached, and passes adjustment and
 * serial-number data through a Com_Wrapper bound to the port kind. Each subclass fixes one
 * ComPortKind and overrides SetPortInfo and the machine-code probes. SetPortInfo opens the driver
 * and may report that the port is really an RTR500DC. ImpGetMachineCode and
 * ImpGetMachineCode_TR55i try the model-specific checkers in turn. CheckComMachineCode and
 * CheckComMachineCode_TR55i call SetPortInfo first, query the machine code only once it succeeds,
 * and combine both results into a ComCheckState. RS-232C and USB port numbers are read from and
 * written to the shared SelectMachineKind instance.
 */
using System;
using System.Threading;
using Td5xFibCom_CS.dll.Td5xCom;
using System.IO.Ports;
using System.Windows.Forms;
using System.Management;

namespace TR5xS
{
    /// <summary>
    /// The defaults make a plain instance detect nothing: SetPortInfo and both machine-code probes
    /// return false and SearchComNum returns 0, while SetBaudRate returns true.
    /// </summary>
    class Com_Base_Port
    {
        /// <summary>
        /// Bound to the port kind given to the constructor and used only by the adjustment and
        /// serial-number methods.
        /// </summary>
        private Com_Wrapper com_wrap;
        /// <summary>
        /// The kind this object was built for, which the check methods report as pKind; their local
        /// pk only carries SetPortInfo's RTR500DC rewrite.
        /// </summary>
        private ComPortKind _pk;
        public Com_Base_Port(ComPortKind pk)
        {
            com_wrap = new Com_Wrapper(pk);
            _pk = pk;
        }

        public virtual int SearchComNum(ushort bRate)
        {
            return 0;
        }

        public virtual Boolean SetPortInfo(ref ComPortKind comPortKind)
        {
            return false;
        }

        public virtual Boolean SetBaudRateTR5xS(ushort bRate)
        {
            return false;
        }

        public virtual Boolean SetBaudRate(ushort bRate)
        {
            return true;
        }

        public virtual Boolean ImpGetMachineCode(ref ComMachineKind comMKind)
        {
            return false;
        }
        public virtual Boolean ImpGetMachineCode_TR55i(ref ComMachineKind comMkind)
        {
            return false;
        }


        /// <summary>
        /// If SetPortInfo fails, the ComCheckState is returned as freshly constructed. When
        /// SetPortInfo rewrote the kind to RTR500DC, that kind is reported and no machine code is
        /// read. Otherwise the detected model is kept unless it is a TR55i-family model on a port
        /// other than RTR57C, TR50U, TR57DCi or TR50U2. For example, a TR55i-family code seen
        /// through an RTR57U object leaves mComKind unset.
        /// </summary>
        public ComCheckState CheckComMachineCode()
        {
            ComMachineKind mKind = ComMachineKind.NoCode;
            ComCheckState ret = new ComCheckState();
			ComPortKind pk = ComPortKind.NoPort;

            if (SetPortInfo(ref pk))
            {
                if (pk == ComPortKind.RTR500DC)
                {
                    ret.pKind = pk;
                }
                else
                {
                    if (ImpGetMachineCode(ref mKind))
                    {
                        //TR55iの場合TR5x用で57C,57Uポートの判定だけ追加
                        //RTR500DCのポートもここに入ってくるので注意
                        Boolean mCodeRet = false;
                        if (ComBaseFunc.IsTR55iKind(mKind))
                        {
                            if (_pk == ComPortKind.RTR57C ||
                                _pk == ComPortKind.TR50U ||
                                _pk == ComPortKind.TR57DCi ||
                                _pk == ComPortKind.TR50U2)
                            {
                                mCodeRet = true;
                            }
                        }
                        else
                        {
                            mCodeRet = true;
                        }

                        if (mCodeRet)
                        {
                            ret.mComKind = mKind;
                        }
                    }

                    // pKind gets this object's own kind whenever a model was accepted or the kind
                    // isn't RTR500DC. A failed probe on a normal port therefore still reports the
                    // port, while an RTR500DC-kind object with no accepted model reports no port.
                    if ((ret.mComKind != ComMachineKind.NoCode) ||
                        (ComPortKind.RTR500DC != _pk))
                    {
                        ret.pKind = _pk;
                    }
                }

            }

            return ret;
        }


        /// <summary>
        /// Same flow as CheckComMachineCode, but it uses the TR55i probe and accepts any model it
        /// returns, with no port restriction. Com_TR57U and Com_TR50C give false from that probe,
        /// so they come back with only pKind set.
        /// </summary>
        public ComCheckState CheckComMachineCode_TR55i()
        {
            ComMachineKind mKind = ComMachineKind.NoCode;
            ComCheckState ret = new ComCheckState();
			SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();
			ComPortKind pk = ComPortKind.NoPort;

            if (SetPortInfo(ref pk))
            {

                if (pk == ComPortKind.RTR500DC)
                {
                    ret.pKind = pk;
                }
                else
                {
                    //TR5x用で57C,57U37M,37fハイブリッドポートの判定だけ追加
                    //RTR500DCのポートもここに入ってくるので注意
                    if (ImpGetMachineCode_TR55i(ref mKind))
                    {
                        ret.mComKind = mKind;
                    }

                    if ((ret.mComKind != ComMachineKind.NoCode) ||
                        (ComPortKind.RTR500DC != _pk))
                    {
                        ret.pKind = _pk;
                    }
                }

            }

            return ret;
        }




        /// <summary>
        /// Picks the RTR52x checker that matches this object's port kind and asks it whether the
        /// unit is an RTR52PT. Any other kind, such as RTR500DC or NoPort, yields NoCode.
        /// </summary>
        public ComMachineKind RetRTR52Code(CSetR5Header_Data sHeader, CGetR5Header_Data gHeader)
        {
            Com_Base_TR5xx_RTR52x ptr = null;

            switch (_pk)
            {
                case ComPortKind.RTR57U:
                    ptr = new Com_TR57U_RTR52x();
                    break;

                case ComPortKind.RTR57C:
                    ptr = new Com_TR57C_RTR52x();
                    break;
                case ComPortKind.TR57DCi:
                    ptr = new Com_TR57DCi_RTR52x();
                    break;
                case ComPortKind.TR50U:
                    ptr = new Com_TR50U_RTR52x();
                    break;
                case ComPortKind.TR50C:
                    ptr = new Com_TR50C_RTR52x();
                    break;
                case ComPortKind.TR50U2:
                    ptr = new Com_TR50U2_RTR52x();
                    break;

            }
            if (ptr != null)
            {
                return ptr.RetRTR52Code(sHeader, gHeader);
            }

            return ComMachineKind.NoCode;
        }




        // 調整値を転送する
        public Boolean SetAdjustmentSettings(CSetAdjustment_Data s,
                                             CSetAdjustmentHist_Data sHist1,
                                             						CSetAdjustmentHist_Data sHist2)
        {
            // ret stays false unless every step succeeds in order: recording stop, adjustment
            // transfer, history block 0, then history block 2. A failed step ends the sequence,
            // and nothing after it is sent.
            Boolean ret = false;

            // The recording stop must succeed before any adjustment is written.
            if (com_wrap.Get5sRecStop_FibCom())
            {
                // TR57CがRTR5xに転送した時に0ccommand応答が構築しているため、待つ変更
                Thread.Sleep(100);

                if (com_wrap.SetAdjustment_FibCom(s))
                {
                    // TR57CがRTR5xに転送した時に0ccommand応答が構築しているため、待つ
                    Thread.Sleep(100);
                    // The assignment inside the condition keeps the first history result in ret,
                    // so a failure here returns false without writing the second history.
                    if (ret = com_wrap.SetAdjustmentHist_FibCom(sHist1, 0))
                    {
                        // The same 100 ms pause comes before the second history write.
                        Thread.Sleep(100);
                        ret = com_wrap.SetAdjustmentHist_FibCom(sHist2, 2);
                    }		
                }
            }
            return ret;
        }

        // 調整値を読み出し、返す
        public Boolean GetAdjustmentSettings(CGetAdjustment_Data 		g,
                                             CGetAdjustmentHist_Data	gHist1,
                                             CGetAdjustmentHist_Data	gHist2)
        {
            // Reads the main adjustment data, then histories 0 and 2, into the caller's objects.
            // ret stays false if the first read fails and otherwise holds the last history result
            // reached. The read side sends no stop command and makes no pauses.
            Boolean ret = false;

            if (com_wrap.GetAdjustment_FibCom(g))
            {
                if (ret = com_wrap.GetAdjustmentHist_FibCom(gHist1, 0))
                {
                    ret = com_wrap.GetAdjustmentHist_FibCom(gHist2, 2);
                }
            }
            return ret;
        }

        //シリアル番号の取得
        public Boolean GetSerialNumData(CGetR5SRNumber_Data srData)
        {
            // srData is filled by the wrapper, and its result is returned directly.
            return com_wrap.GetR5SRNumber_FibCom(srData);
        }
    }
    //クラス階層：抽象クラス ==========================================
    /// <summary>
    /// TR57DCiポートのマシン判定
    /// </summary>
        class Com_TR57DCi : Com_Base_Port, IComBase_Port
    {
        /// <summary>
        /// Shared SelectMachineKind instance; SetPortInfo stores the value found by SearchComNum in
        /// its sUSB part.
        /// </summary>
        SelectMachineKind _sMInfo = SelectMachineKind.GetInstance();
        // コンストラクタ
        public Com_TR57DCi() :
            base(ComPortKind.TR57DCi)
        {

        }
        /// <summary>
        /// Searches at 38400 baud, and any positive result counts as success and is stored as the
        /// USB port number. A result of 0x0478 is the machine-code value SearchComNum passes back,
        /// so the port kind is also rewritten to RTR500DC. A zero result returns false and leaves
        /// comPrtKind and the stored port untouched.
        /// </summary>
        public override Boolean SetPortInfo(ref ComPortKind comPrtKind)
        {
            Boolean ret = false;
            int comNUm = 0;
            comNUm = this.SearchComNum(38400);
            if (0 < comNUm)
            {
                if (comNUm == 0x0478)
                {
                    comPrtKind = ComPortKind.RTR500DC;
                }


              _sMInfo.sUSB.PortNum_prp = comNUm;

                ret = true;
            }

                return ret;
        }
        public override Boolean SetBaudRateTR5xS(ushort bRate)
        {
            Com_TR57DCi_TR5xS ptr = new Com_TR57DCi_TR5xS();

            return ptr.SetBaudRateTR5xS(bRate);
        }

        /// <summary>
        /// Reuses the TR57C detection sequence through a new Com_TR57C, so the model is read with
        /// that class's cascade of checkers.
        /// </summary>
        public override Boolean ImpGetMachineCode(ref ComMachineKind comMkind)
        {
            Com_TR57C ptr = new Com_TR57C();

            return ptr.ImpGetMachineCode(ref comMkind);      
        }

        /// <summary>
        /// Success means the TR57DCi TR55i checker returned any code other than NoCode.
        /// </summary>
        public override Boolean ImpGetMachineCode_TR55i(ref ComMachineKind comMkind)
        {
            Boolean ret = false;

            Com_TR57DCi_TR55i ptr = new Com_TR57DCi_TR55i();
            comMkind = ptr.GetMachineCode();

            if (comMkind != ComMachineKind.NoCode)
            {
                ret = true;
            }


            return ret;
        }

        /// <summary>
        /// Returns the USB port number when the device reports machine code 0x463 or 0x43E. When
        /// the code 0x478 is read, that code itself is returned instead of a port number. If the
        /// DLL init or the info read fails, or another code comes back, the port number from the
        /// USB lookup (initially 0) is still returned.
        /// </summary>
        public override int SearchComNum(ushort bRate)
        {
            int comNum = 0;

            Com_Wrapper m_comWrap = new Com_Wrapper(ComPortKind.TR57DCi);
            if (m_comWrap.IsExistUSBDevice_USBCom(ref comNum))
            {
                if (0 < comNum)
                {
                    CGetTR57CInfo_Data data = new CGetTR57CInfo_Data();
                    // The TR57C DLL is initialised on the found port at the requested rate before
                    // the info read.
                    if (Td5x_CS.TdTR57C_DLLInit(comNum, bRate))
                    {
                        if (Td5x_CS.TdTR57C_GetTR57CInfo(data))
                        {

                            if ((data.m_MachineCode == 0x463) ||
                                (data.m_MachineCode == 0x43E))
                            {
                                return comNum;

                            }
                            else if (data.m_MachineCode == 0x478)
                            {
                                return 0x478;
                                
                            }

                        }
                    }
                }
            }
            return comNum;
        }
    }

    //クラス階層：抽象クラス ==========================================
    /// <summary>
    /// TR57Uポートのマシン判定
    /// </summary>
    class Com_TR57U : Com_Base_Port, IComBase_Port
    {

        // コンストラクタ
        public Com_TR57U() :
            base(ComPortKind.RTR57U)
        {

        }

        /// <summary>
        /// Only initialises the TR57U DLL and checks that its info reports machine code 0x445.
        /// comPtKind is never changed, so CheckComMachineCode goes on to the model probe.
        /// </summary>
        public override Boolean SetPortInfo(ref ComPortKind comPtKind)
        {
            if (Td5x_CS.TdTR57U_DLLInit())
            {
                CGetTR57UInfo_Data getTBInfo_p = new CGetTR57UInfo_Data();

                if (Td5x_CS.TdTR57U_GetTR57UInfo(getTBInfo_p))
                {
                    if (getTBInfo_p.m_MachineCode == 0x445)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tries the TR5xS checker first. Only if it finds nothing is a dummy read issued and the
        /// TR5x checker tried. Success means either checker returned a code other than NoCode.
        /// </summary>
        public override Boolean ImpGetMachineCode(ref ComMachineKind comMkind)
        {
			//冗長だがTR57 maなど切替わった場合のため
            Boolean ret = false;
            
            Com_TR57U_TR5xS ptrS = new Com_TR57U_TR5xS();
            comMkind = ptrS.GetMachineCode();

            if (comMkind != ComMachineKind.NoCode)
            {
                ret = true;
            }
            else
            {
                //57USBは初回リードで不定値が出るので
                Td5x_CS.TdTR50U_InitDummyRead();


                Com_TR57U_TR5x ptr = new Com_TR57U_TR5x();
                comMkind = ptr.GetMachineCode();

                if (comMkind != ComMachineKind.NoCode)
                {
                    ret = true;
                }
            }

            return ret;
        }

        public override Boolean ImpGetMachineCode_TR55i(ref ComMachineKind comMkind)
        {
            //57USBは対応していない
            return false;        
        }

        /// <summary>
        /// Returns true without changing any rate.
        /// </summary>
        public override Boolean SetBaudRateTR5xS(ushort bRate)
        {
            return true;
        }
    }

    class Com_TR57C : Com_Base_Port, IComBase_Port
    {
        private SelectMachineKind _sMInfo = SelectMachineKind.GetInstance();

        // コンストラクタ
        public Com_TR57C() :
            base(ComPortKind.RTR57C){
        }

        /// <summary>
        /// Opens the TR57C DLL at 19200 baud on the RS-232C port number held in SelectMachineKind.
        /// Machine codes 0x43E and 0x463 succeed with the kind unchanged, and 0x478 succeeds with
        /// the kind rewritten to RTR500DC. Any other code, or a failed init or read, returns false.
        /// </summary>
        public override Boolean SetPortInfo(ref ComPortKind comPtKind)
        {
            if (Td5x_CS.TdTR57C_DLLInit(
                _sMInfo.sRS232C.PortNum_prp,
                    19200))
            {
                CGetTR57CInfo_Data getTBInfo_p = new CGetTR57CInfo_Data();

                if (Td5x_CS.TdTR57C_GetTR57CInfo(getTBInfo_p))
                {
                    if ((getTBInfo_p.m_MachineCode == 0x43E) ||
                        (getTBInfo_p.m_MachineCode == 0x463))
                    {
                        return true;
                    }
                    if (getTBInfo_p.m_MachineCode == 0x478)
                    {
                        comPtKind = ComPortKind.RTR500DC;
                        return true;
                    }
                }
            }
            return false;
        }

        public override Boolean SetBaudRateTR5xS(ushort bRate)
        {
            Com_TR57C_TR5xS ptr = new Com_TR57C_TR5xS();

            return ptr.SetBaudRateTR5xS(bRate);
        }

        public override Boolean ImpGetMachineCode(ref ComMachineKind comMkind)
        {
            Boolean ret = false;
            // まずはTR5x
            Com_TR57C_TR5x ptrX = new Com_TR57C_TR5x();
            byte cpuNum = 0x00;
            byte spare = 0x00;

            // The TR5x checker also reports a CPU count and a spare byte, which steer the next
            // step.
            comMkind = ptrX.GetMachineCode(ref cpuNum, ref spare);

            if (comMkind != ComMachineKind.NoCode)
            {
                ComMachineKind comMkindBK = comMkind;
                // With spare 0 the TR5xS checker may refine the result. If it finds nothing, the
                // TR5x code saved in comMkindBK is restored, so ret is true either way.
                if (spare == 0x00)
                {
                    //TR5x-MAはここで判定
                    Com_TR57C_TR5xS ptrS = new Com_TR57C_TR5xS();
                    comMkind = ptrS.GetMachineCode();
                    if (comMkind == ComMachineKind.NoCode)
                    {
                        //TR5x/TR5x-MAどちらかの判定のときはMA判定で切り替わらないので戻す
                        comMkind = comMkindBK;
                    }
                }
                ret = true;
            }
            else
            {
                if (comMkind == ComMachineKind.NoCode)
                {
                    // 見つからなかったら
                    // CPUが1か2
                    if (cpuNum == 0x01)
                    {
                        Com_TR57C_TR5xS ptr = new Com_TR57C_TR5xS();
                        comMkind = ptr.GetMachineCode();

                        if (comMkind != ComMachineKind.NoCode)
                        {
                            ret = true;
                        }
                    }
                    // RTR52系の場合
                    else
                    {
                        Com_TR57C_RTR5x ptr = new Com_TR57C_RTR5x();
                        comMkind = ptr.GetMachineCode();

                        if (comMkind != ComMachineKind.NoCode)
                        {
                            ret = true;
                        }
                    }
                }
            }

            return ret;
        }

        public override Boolean ImpGetMachineCode_TR55i(ref ComMachineKind comMkind)
        {
            Boolean ret = false;

            Com_TR57C_TR55i ptr = new Com_TR57C_TR55i();
            comMkind = ptr.GetMachineCode();

            if (comMkind != ComMachineKind.NoCode)
            {
                ret = true;
            }

            return ret;
        }
    }

    //クラス階層：抽象クラス ==========================================
    /// <summary>
    /// TR50Cポートのマシン判定
    /// </summary>
    class Com_TR50C : Com_Base_Port, IComBase_Port
    {
        SelectMachineKind _sMInfo = SelectMachineKind.GetInstance();
        // コンストラクタ
        public Com_TR50C() :
            base(ComPortKind.TR50C)
        {
        }

        public override Boolean SetBaudRate(ushort bRate)
        {
            return true;
        }

        public override Boolean SetBaudRateTR5xS(ushort bRate)
        {
            return true;
        }

        /// <summary>
        /// Only initialises the TR50C DLL on the RS-232C port number at 2400 baud. No machine code
        /// is read here, and comPtKind is never changed.
        /// </summary>
        public override Boolean SetPortInfo(ref ComPortKind comPtKind)
        {
            return Td5x_CS.TdTR50C_DLLInit(
                _sMInfo.sRS232C.PortNum_prp,
                2400);
        }

        /// <summary>
        /// Waits 200 ms, then runs the TR57C cascade without the spare-byte step: TR5x first, then
        /// TR5xS when the CPU count is 1, otherwise RTR5x.
        /// </summary>
        public override Boolean ImpGetMachineCode(ref ComMachineKind comMkind)
        {//ここで最終マシンコード判定
            Boolean ret = false;

            Thread.Sleep(200);

            Com_TR50C_TR5x ptrX = new Com_TR50C_TR5x();
            byte cpuNum = 0x00;
            comMkind = ptrX.GetMachineCode(ref cpuNum);

            if (comMkind != ComMachineKind.NoCode)
            {
                ret = true;
            }
            else
            {
                if (comMkind == ComMachineKind.NoCode)
                {
                    // 見つからなかったら
                    // CPUが1か2
                    if (cpuNum == 0x01)
                    {
                        Com_TR50C_TR5xS ptr = new Com_TR50C_TR5xS();
                        comMkind = ptr.GetMachineCode();

                        if (comMkind != ComMachineKind.NoCode)
                        {
                            ret = true;
                        }
                    }
                    // RTR52系の場合
                    else
                    {
                        Com_TR50C_RTR5x ptr = new Com_TR50C_RTR5x();
                        comMkind = ptr.GetMachineCode();

                        if (comMkind != ComMachineKind.NoCode)
                        {
                            ret = true;
                        }
                    }
                }
            }

            return ret;
        }

    }

    //クラス階層：抽象クラス ==========================================
    /// <summary>
    /// TR50Uポートのマシン判定
    /// </summary>
    class Com_TR50U : Com_Base_Port, IComBase_Port
    {
        // コンストラクタ
        public Com_TR50U() :
            base(ComPortKind.TR50U)
        {
        }

        /// <summary>
        /// Sends the rate in hundreds of baud as two bytes. 2400 becomes 24, giving low byte 0x18
        /// and high byte 0x00; 38400 becomes 384, giving 0x80 and 0x01. Integer division drops any
        /// remainder below 100.
        /// </summary>
        public override Boolean SetBaudRate(ushort bRate)
        {
            CSetTR50UIrDA_Data sTR50UInfo = new CSetTR50UIrDA_Data();
            CGetTR50UIrDA_Data gTR50UInfo = new CGetTR50UIrDA_Data();

            bRate /= 100;

            sTR50UInfo.m_BaudRateL = (byte)(bRate & 0x00FF);
            sTR50UInfo.m_BaudRateH = (byte)((bRate & 0xFF00) >> 8);

            return Td5x_CS.TdTR50U_SetTR50UIrDA(sTR50UInfo, gTR50UInfo);
        }

        /// <summary>
        /// The dummy read comes before DLL init, and the 2400 baud setting is applied only if init
        /// succeeded. The result of that setting is what is returned, and comPtKind is never
        /// changed.
        /// </summary>
        public override Boolean SetPortInfo(ref ComPortKind comPtKind)
        {
            //57USBは初回リードはトランスの状態に関係なく不定値が出るので
            Td5x_CS.TdTR50U_InitDummyRead();

            bool ret = Td5x_CS.TdTR50U_DLLInit();

            if (ret)
            {
                ret = SetBaudRate(2400);
                if (ret)
                {
                    MyTrace.GetInstance().TraceToText("aaalog.txt", "Baudrate=true");
                }
            }

            return ret;
        }

        public override Boolean SetBaudRateTR5xS(ushort bRate)
        {
            Com_TR50U_TR5xS ptr = new Com_TR50U_TR5xS();

            return ptr.SetBaudRateTR5xS(bRate);
        }

        /// <summary>
        /// Same cascade as Com_TR50C (TR5x first, then TR5xS or RTR5x by CPU count), with no delay
        /// beforehand.
        /// </summary>
        public override Boolean ImpGetMachineCode(ref ComMachineKind comMkind)
        {
            Boolean ret = false;

            Com_TR50U_TR5x ptrX = new Com_TR50U_TR5x();
            byte cpuNum = 0x00;
            comMkind = ptrX.GetMachineCode(ref cpuNum);

            if (comMkind != ComMachineKind.NoCode)
            {
                ret = true;
            }
            else
            {
                if (comMkind == ComMachineKind.NoCode)
                {
                    // 見つからなかったら
                    // CPUが1か2
                    if (cpuNum == 0x01)
                    {
                        Com_TR50U_TR5xS ptr = new Com_TR50U_TR5xS();
                        comMkind = ptr.GetMachineCode();

                        if (comMkind != ComMachineKind.NoCode)
                        {
                            ret = true;
                        }
                    }
                    // RTR52系の場合
                    else
                    {
                        Com_TR50U_RTR5x ptr = new Com_TR50U_RTR5x();
                        comMkind = ptr.GetMachineCode();

                        if (comMkind != ComMachineKind.NoCode)
                        {
                            ret = true;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Success means the TR50U TR55i checker returned any code other than NoCode.
        /// </summary>
        public override Boolean ImpGetMachineCode_TR55i(ref ComMachineKind comMkind)
        {
            Boolean ret = false;

            Com_TR50U_TR55i ptr = new Com_TR50U_TR55i();
            comMkind = ptr.GetMachineCode();

            if (comMkind != ComMachineKind.NoCode)
            {
                ret = true;
            }

            return ret;
        }
    }
}
