/*
 * Identifies which RTR5 device is behind a TR-50 series interface (TR50U, TR50C or TR50U2).
 * Com_Base_TR50x_RTR5x owns a Com_Wrapper bound to one port kind and does the work. It reads the
 * device code and, for the RTR52 hardware code, also reads the header to tell RTR52 from RTR52PT.
 * Each of the other classes builds that helper for a fixed port kind and forwards to it. The RTR5x
 * classes go through GetMachineCode after writing a trace line, and the RTR52x classes go through
 * RetRTR52Code.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    //-------------------------------------------------------------------
    // RTR5xサブメニーのTR-50x共通
    //-------------------------------------------------------------------
    internal class Com_Base_TR50x_RTR5x
    {
        /// <summary>
        /// Created once per instance for the port kind passed in, and used for every query.
        /// </summary>
        private Com_Wrapper com_wrap;
        public Com_Base_TR50x_RTR5x(ComPortKind pk)
        {
            com_wrap = new Com_Wrapper(pk);
        }

        public ComMachineKind GetMachineCode()
        {
            CGetR5Code_Data getMachineCode = new CGetR5Code_Data();
            ComMachineKind mk = ComMachineKind.NoCode;
            // If the code cannot be read, the result stays NoCode.
            if (this.com_wrap.GetR5Code_FibCom(getMachineCode))
            {
                if (getMachineCode.m_R5Code != dDef_Common.Def_RTR52_HW)
                {
                    // Any code other than the RTR52 hardware code is mapped directly as a two-byte
                    // code.
                    mk = ComBaseFunc.GetMachineKind_FromCode_TwoByteLength(getMachineCode.m_R5Code);
                }
                else
                {
                    CGetR5Header_Data gHeader = new CGetR5Header_Data();
                    CSetR5Header_Data sHeader = new CSetR5Header_Data();
                    // Starts as RTR52. It becomes RTR52PT if the header says PT, and NoCode if the
                    // header read fails.
                    mk = ComMachineKind.RTR52;
                    if (this.com_wrap.GetR5Header_FibCom(sHeader, gHeader, false))
                    {
                        if (ComBaseFunc.IsRTR52Pt(gHeader))
                            mk = ComMachineKind.RTR52PT;
                    }
                    else
                        mk = ComMachineKind.NoCode;
                    
                }

            }
            return mk;
        }

        /// <summary>
        /// Reads the header into caller-supplied objects, so the caller can inspect gHeader
        /// afterwards. The result changes only for a PT header: a successful read of a non-PT
        /// device returns NoCode, not RTR52.
        /// </summary>
        public ComMachineKind RetRTR52Code(CSetR5Header_Data sHeader, CGetR5Header_Data gHeader)
        {
            ComMachineKind ret = ComMachineKind.NoCode;
            if (this.com_wrap.GetR5Header_FibCom(sHeader, gHeader, false))
            {
                if (ComBaseFunc.IsRTR52Pt(gHeader))
                    ret = ComMachineKind.RTR52PT;
            }
            else
                ret = ComMachineKind.NoCode;

            return ret;
        }
    }

    //-------------------------------------------------------------------
    // RTR5xサブメニーのTR-50U
    //-------------------------------------------------------------------
    class Com_TR50U_RTR5x
    {
        /// <summary>
        /// Helper bound to the TR50U port kind.
        /// </summary>
        private Com_Base_TR50x_RTR5x _combase;
        public Com_TR50U_RTR5x()
        {
            _combase = new Com_Base_TR50x_RTR5x(ComPortKind.TR50U);
        }

        public ComMachineKind GetMachineCode()
        {
            // Writes a trace line naming the port kind through MyTrace before querying.
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR50U-RTR5 GetMachineCode");
            return _combase.GetMachineCode();
        }
    }

    //-------------------------------------------------------------------
    // RTR5xサブメニーのTR-50C
    //-------------------------------------------------------------------
    class Com_TR50C_RTR5x
    {
        /// <summary>
        /// Helper bound to the TR50C port kind.
        /// </summary>
        private Com_Base_TR50x_RTR5x _combase;
        public Com_TR50C_RTR5x()
        {
            _combase = new Com_Base_TR50x_RTR5x(ComPortKind.TR50C);
        }

        public ComMachineKind GetMachineCode()
        {
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR50C-RTR5 GetMachineCode");
            return _combase.GetMachineCode();
        }
    }

    //-------------------------------------------------------------------
    // RTR5xサブメニーのTR-50U2
    //-------------------------------------------------------------------
    class Com_TR50U2_RTR5x
    {
        /// <summary>
        /// Helper bound to the TR50U2 port kind.
        /// </summary>
        private Com_Base_TR50x_RTR5x _combase;
        public Com_TR50U2_RTR5x()
        {
            _combase = new Com_Base_TR50x_RTR5x(ComPortKind.TR50U2);
        }

        //RTR5x
        public ComMachineKind GetMachineCode()
        {
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR50U2-RTR5 GetMachineCode");
            return _combase.GetMachineCode();
        }
    }

    //-------------------------------------------------------------------
    // RTR52サブメニーのTR-50U
    //-------------------------------------------------------------------
    class Com_TR50U_RTR52x : Com_Base_TR5xx_RTR52x
    {
        /// <summary>
        /// Helper bound to the TR50U port kind; RetRTR52Code passes the caller's header objects
        /// through unchanged.
        /// </summary>
        private Com_Base_TR50x_RTR5x _combase;
        public Com_TR50U_RTR52x()
        {
            _combase = new Com_Base_TR50x_RTR5x(ComPortKind.TR50U);
        }

        public override ComMachineKind RetRTR52Code(CSetR5Header_Data sHeader, CGetR5Header_Data gHeader)
        {
            return _combase.RetRTR52Code(sHeader, gHeader);
        }
    }

    //-------------------------------------------------------------------
    // RTR52サブメニーのTR-50C
    //-------------------------------------------------------------------
    class Com_TR50C_RTR52x : Com_Base_TR5xx_RTR52x
    {
        private Com_Base_TR50x_RTR5x _combase;
        public Com_TR50C_RTR52x()
        {
            _combase = new Com_Base_TR50x_RTR5x(ComPortKind.TR50C);
        }

        public override ComMachineKind RetRTR52Code(CSetR5Header_Data sHeader, CGetR5Header_Data gHeader)
        {
            return _combase.RetRTR52Code(sHeader, gHeader);
        }
    }

    //-------------------------------------------------------------------
    // RTR52サブメニーのTR-50U2
    //-------------------------------------------------------------------
    class Com_TR50U2_RTR52x : Com_Base_TR5xx_RTR52x
    {
        private Com_Base_TR50x_RTR5x _combase;
        public Com_TR50U2_RTR52x()
        {
            _combase = new Com_Base_TR50x_RTR5x(ComPortKind.TR50U2);
        }

        public override ComMachineKind RetRTR52Code(CSetR5Header_Data sHeader, CGetR5Header_Data gHeader)
        {
            return _combase.RetRTR52Code(sHeader, gHeader);
        }
    }
}
