/*
 * Reads the model code from a logger through the TR57C or TR57U adapter and maps it to a
 * ComMachineKind. Com_Base_TR57x_RTR5x does the work with a Com_Wrapper bound to one port kind.
 * The small classes only fix that port kind and write a trace line before delegating. RTR52
 * hardware needs a header read to tell an RTR52 from an RTR52PT, which RetRTR52Code also exposes
 * on its own. The TR57DCi classes inherit the TR57C versions and so talk through the RTR57C port
 * kind.
 */
using System;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    //Rsタイプのマシン判定なので各ポートできまったマシンコードしか返さない   
    
    /// <summary>
    /// TR57C/U-RTR5x 判定
    /// </summary>
    class Com_Base_TR57x_RTR5x
    {
        private Com_Wrapper com_wrap;

        // コンストラクタ
        public Com_Base_TR57x_RTR5x(ComPortKind pk)
        {
            com_wrap = new Com_Wrapper(pk);
        }

        /// <summary>
        /// A failed code read returns NoCode. The RTR52 hardware code becomes RTR52, or RTR52PT
        /// when the header says so, and NoCode if the header read fails. Any other code is mapped
        /// with GetMachineKind_FromCode_TwoByteLength.
        /// </summary>
        public ComMachineKind GetMachineCode()
        {
            CGetR5Code_Data rdat = new CGetR5Code_Data();
            ComMachineKind ret = ComMachineKind.NoCode;
            Boolean isComOk = false;

            if (isComOk = com_wrap.GetR5Code_FibCom(rdat))
            {
                ushort R5Code = rdat.m_R5Code;
                if (rdat.m_R5Code != dDef_Common.Def_RTR52_HW)
                {
                    // TR55i hardware shares its code with other models, so after a TR57C info read
                    // a second code is fetched and used instead. If that fetch fails, isComOk
                    // turns false and the result is NoCode. If the info read fails, the first code
                    // is kept.
                    if (rdat.m_R5Code == dDef_Common.Def_TR55i_HW)
                    {
                        //マシンコードが同じなので型式で判別
                        CGet5sCode_Data gcdat = new CGet5sCode_Data();

                        CGetTR57CInfo_Data sfdat = new CGetTR57CInfo_Data();

                        if (Td5x_CS.TdTR57C_GetTR57CInfo(sfdat))
                        {
                            //型式を取った結果、こちらのマシンコードで判定
                            if (isComOk = com_wrap.Get55iCode_FibCom(gcdat))
                            {
                                R5Code = gcdat.m_R5Code;
                            }
                        }
                    }

                    if (isComOk)
                    {
                        ret = ComBaseFunc.GetMachineKind_FromCode_TwoByteLength(R5Code);
                    }
                }
                else
                {
                    //RTR52系
                    CGetR5Header_Data rhddat = new CGetR5Header_Data();
                    CSetR5Header_Data shddat = new CSetR5Header_Data();

                    ret = ComMachineKind.RTR52;


                    // コードが同じなのでRTR52かどうかコードだけでは判断できない
                    // RTR52か52PT化した52かを判別する
                    if (com_wrap.GetR5Header_FibCom(
                                    shddat,
                                    rhddat,
                                    false))
                    {
                        if (ComBaseFunc.IsRTR52Pt(rhddat))
                        {
                            ret = ComMachineKind.RTR52PT;
                        }
                    }
                    else
                    {
                        ret = ComMachineKind.NoCode;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Unlike GetMachineCode, this never returns plain RTR52: a successful header read that
        /// isn't an RTR52PT still gives NoCode. gHeader is filled by the read for the caller.
        /// </summary>
        public ComMachineKind RetRTR52Code(CSetR5Header_Data sHeader, CGetR5Header_Data gHeader)
        {
            ComMachineKind ret = ComMachineKind.NoCode;

            if (com_wrap.GetR5Header_FibCom(sHeader, gHeader, false))
            {
                if (ComBaseFunc.IsRTR52Pt(gHeader))
                {
                    ret = ComMachineKind.RTR52PT;
                }
            }
            else
            {
                ret = ComMachineKind.NoCode;
            }

            return ret;
        }
    }
    //クラス階層：抽象クラス ==========================================
    /// <summary>
    /// TR57C-RTR5x 判定
    /// </summary>
    class Com_TR57C_RTR5x
    {
        private Com_Base_TR57x_RTR5x _combase;
        // コンストラクタ
        public Com_TR57C_RTR5x()
        {
            _combase = new Com_Base_TR57x_RTR5x(ComPortKind.RTR57C);
        }

        public ComMachineKind GetMachineCode()
        {
            MyTrace.GetInstance().TraceToText("aaalog.txt","TR57C-RTR5 GetMachineCode");
            return _combase.GetMachineCode();
        }
    }
    //クラス階層：抽象クラス ==========================================
    /// <summary>
    /// TR57U-RTR5x 判定
    /// </summary>
    class Com_TR57U_RTR5x
    {
        private Com_Base_TR57x_RTR5x _combase;
        // コンストラクタ
        public Com_TR57U_RTR5x()
        {
            _combase = new Com_Base_TR57x_RTR5x(ComPortKind.RTR57U);
            
        }

        public ComMachineKind GetMachineCode()
        {
            MyTrace.GetInstance().TraceToText("aaalog.txt","TR57U-RTR5 GetMachineCode");
            return _combase.GetMachineCode();
        }
    }

    //クラス階層：抽象クラス ==========================================
    /// <summary>
    /// TR57DCi-RTR5x 判定
    /// </summary>
    class Com_TR57DCi_RTR5x : Com_TR57C_RTR5x
    {

    }


    /// <summary>
    /// RTR52x判定
    /// </summary>
    class Com_Base_TR5xx_RTR52x
    {
        /// <summary>
        /// Default for port kinds without an RTR52x checker.
        /// </summary>
        public virtual ComMachineKind RetRTR52Code(CSetR5Header_Data sHeader, CGetR5Header_Data gHeader)
        {
            return ComMachineKind.NoCode;
        }

    }
    //クラス階層：抽象クラス ==========================================
    /// <summary>
    /// TR57C-RTR52x 判定
    /// </summary>
    class Com_TR57C_RTR52x : Com_Base_TR5xx_RTR52x
    {
        private Com_Base_TR57x_RTR5x _combase;

        // コンストラクタ
        public Com_TR57C_RTR52x()
        {
            _combase = new Com_Base_TR57x_RTR5x(ComPortKind.RTR57C);
        }
        public override ComMachineKind RetRTR52Code(CSetR5Header_Data sHeader, CGetR5Header_Data gHeader)
        {
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR57C-RTR52 GetMachineCode");
            return _combase.RetRTR52Code(sHeader, gHeader);
        }
    }
    //クラス階層：抽象クラス ==========================================
    /// <summary>
    /// TR57U-RTR52x 判定
    /// </summary>
    class Com_TR57U_RTR52x : Com_Base_TR5xx_RTR52x
    {
        private Com_Base_TR57x_RTR5x _combase;

        // コンストラクタ
        public Com_TR57U_RTR52x()
        {
            _combase = new Com_Base_TR57x_RTR5x(ComPortKind.RTR57U);
        }

        public override ComMachineKind RetRTR52Code(CSetR5Header_Data sHeader, CGetR5Header_Data gHeader)
        {
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR57U-RTR52 GetMachineCode");
            return _combase.RetRTR52Code(sHeader, gHeader);
        }
    }

    /// <summary>
    /// TR57DCi-RTR52x 判定
    /// </summary>
    class Com_TR57DCi_RTR52x : Com_TR57C_RTR52x
    {

    }

 
}
