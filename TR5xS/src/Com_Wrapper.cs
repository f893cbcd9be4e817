/*
 * Sends each data-logger command to the Td5x_CS library function that matches the device kind
 * given at construction, and finds the COM port of a USB-attached device through WMI. Each command
 * method tests the stored ComPortKind with the private Is… predicates in a fixed order and calls
 * the library function of the first matching branch. It returns that function's boolean, or false
 * when no branch matches or a kind has no counterpart. Request and result objects pass straight to
 * the library, and three code-reading methods then remap the status code in place. USB lookups run
 * under GLOBAL.myLock, and one of them goes through a static delegate shared by all instances.
 */
using System;
using System.Text;
using Td5xFibCom_CS.dll.Td5xCom ;
using System.Management ;
using System.Text.RegularExpressions ;

namespace TR5xS
{
    /// <summary>
    /// Only the constructor assigns _pk, so every call on one instance takes the same branch; to
    /// talk to another kind of device, build another instance.
    /// </summary>
    class Com_Wrapper
    {
        /// <summary>
        /// Read by every Is… predicate; it is the single input that chooses the library function in
        /// each dispatch method.
        /// </summary>
        ComPortKind _pk;
        Td5xFibCom_CS.dll.Td5xCom.CGet5NowData_Data getData =
            new Td5xFibCom_CS.dll.Td5xCom.CGet5NowData_Data();

        /// <summary>
        /// Matches the signature of IsExistUSBDevice(string), so that lookup can run through
        /// BeginInvoke/EndInvoke in ImpIsExistUSBDevice.
        /// </summary>
        private delegate int DelegateIsExistUSBDevice(string s);
        /// <summary>
        /// Static, so all instances share one slot; ImpIsExistUSBDevice reassigns it on each call
        /// while holding GLOBAL.myLock.
        /// </summary>
        private static DelegateIsExistUSBDevice delegateIsExistUSBDevice;

        /// <summary>
        /// No validation here: a kind that none of the predicates recognise makes every dispatch
        /// method fall through and return false.
        /// </summary>
        public Com_Wrapper(ComPortKind pk)
        {
            _pk = pk;
        }

        /// <summary>
        /// Four kind groups are handled; the TR50C and TR50U2 kinds share one TdTR50C call through
        /// IsTR50C_U2. With no match, no library call is made, gData is left as passed, and the
        /// result is false.
        /// </summary>
        public bool Get5NowData_FibCom(Td5xFibCom_CS.dll.Td5xCom.CGet5NowData_Data gData)
        {
            bool ret = false;

            // IsRTR57C_DCi is true for both the RTR57C and TR57DCi kinds, so those two always use
            // the same TdTR57C function here and in every other dispatch method.
            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5NowData_FibCom(gData);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5NowData_FibCom(gData);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5NowData_FibCom(gData);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get5NowData_FibCom(gData); 
            }

            return ret;
        }

        /// <summary>
        /// Same dispatch as Get5NowData_FibCom, written as IsTR50C() || IsTR50U2(), which is the
        /// same test as IsTR50C_U2. Unlike Get5sCode_FibCom, the code filled into gData is returned
        /// without remapping.
        /// </summary>
        public bool Get5Code_FibCom(Td5xFibCom_CS.dll.Td5xCom.CGet5Code_Data gData)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5Code_FibCom(gData);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5Code_FibCom(gData);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5Code_FibCom(gData);
            }
            else if (IsTR50C() || IsTR50U2())
            {
                ret = Td5x_CS.TdTR50C_Get5Code_FibCom(gData);
            }

            return ret;
        }

        /// <summary>
        /// Only the IsRTR57C_DCi and RTR57U kinds are handled; the TR50 kinds return false. The
        /// request is a fresh CSet5RawData_Data with default field values, so the caller cannot
        /// shape it. Get5HeaderData_FibCom takes a caller-built request and also covers the TR50
        /// kinds.
        /// </summary>
        public bool Get5RecHeaderData_FibCom(Td5xFibCom_CS.dll.Td5xCom.CGet5HeaderData_Data gData)
        {
            bool ret = false;

            CSet5RawData_Data sData = new CSet5RawData_Data();

            if (IsRTR57C_DCi())
            {
                //R5系機器から、記録ヘッダ情報を取得する
                ret = Td5x_CS.TdTR57C_Get5RecHeaderData_FibCom(sData, gData, true);
            }
            else if (IsRTR57U())
            {
                //RTR-507から、記録ヘッダ情報を取得する
                ret = Td5x_CS.TdTR57U_Get5RecHeaderData_FibCom(sData, gData, true);
            }

            return ret;
        }

        /// <summary>
        /// The six arguments go to each kind's function in the same order, so a change to one call
        /// must keep that order in the others.
        /// </summary>
        public bool Get5RecStart_FibCom(UInt16 RecIntvl, String ChName, byte[] RecStartTime, byte RecStartMode, byte RecMode, UInt32 Waittime)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5RecStart_FibCom(RecIntvl, ChName, RecStartTime, RecStartMode, RecMode, Waittime);
            }
            else if (IsRTR57U())
            {
                // The RTR57U function alone takes a seventh argument, fixed here at 0x50; the
                // other kinds have no such parameter.
                ret = Td5x_CS.TdTR57U_Get5RecStart_FibCom(RecIntvl, ChName, RecStartTime, RecStartMode, RecMode, Waittime, 0x50);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5RecStart_FibCom(RecIntvl, ChName, RecStartTime, RecStartMode, RecMode, Waittime);
            }
            else if (IsTR50C() || IsTR50U2())
            {
                ret = Td5x_CS.TdTR50C_Get5RecStart_FibCom(RecIntvl, ChName, RecStartTime, RecStartMode, RecMode, Waittime);
            }

            return ret;
        }

        /// <summary>
        /// unitFlag is forwarded unchanged with no range check, so whether a value is accepted is
        /// decided by the library or the device.
        /// </summary>
        public bool Get5ChgUnit_FibCom(byte unitFlag)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5ChgUnit_FibCom(unitFlag);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5ChgUnit_FibCom(unitFlag);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5ChgUnit_FibCom(unitFlag);
            }
            else if (IsTR50C() || IsTR50U2())
            {
                ret = Td5x_CS.TdTR50C_Get5ChgUnit_FibCom(unitFlag);
            }
            return ret;
        }

        /// <summary>
        /// spdFlag is forwarded unchanged; a false return from the library is passed up as is, with
        /// no retry.
        /// </summary>
        public bool Get5sChgComSpeed_FibCom(byte spdFlag)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5sChgComSpeed_FibCom(spdFlag);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5sChgComSpeed_FibCom(spdFlag);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5sChgComSpeed_FibCom(spdFlag);
            }
            else if (IsTR50C() || IsTR50U2())
            {
                ret = Td5x_CS.TdTR50C_Get5sChgComSpeed_FibCom(spdFlag);
            }
            return ret;
        }

        /// <summary>
        /// On success the status in gData.m_R5Code is remapped in place by ConvertRTR5NewToRTR5Old,
        /// so callers see the mapped value. On failure the field keeps whatever the library left in
        /// it.
        /// </summary>
        public bool Get5sCode_FibCom(Td5xFibCom_CS.dll.Td5xCom.CGet5sCode_Data gData)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5sCode_FibCom(gData);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5sCode_FibCom(gData);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5sCode_FibCom(gData);
            }
            else if (IsTR50C() || IsTR50U2())
            {
                ret = Td5x_CS.TdTR50C_Get5sCode_FibCom(gData);
            }

            //戻り値があった場合
            if (ret == true)
            {
                //R5新→R5旧に変換
                ConvertRTR5NewToRTR5Old(ref gData.m_R5Code);
            }

            return ret;
        }

        /// <summary>
        /// Always sends true as the flag to the kinds whose functions take one; the TR50U function
        /// has no flag parameter. Get5sHeader_FibCom is the same dispatch with the flag chosen by
        /// the caller.
        /// </summary>
        public bool Get5sHeaderData_FibCom(CSet5sHeader_Data sData, CGet5sHeader_Data gData)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                //R5系機器から、記録ヘッダ情報を取得する
                ret = Td5x_CS.TdTR57C_Get5sHeader_FibCom(sData, gData, true);
            }
            else if (IsRTR57U())
            {
                //RTR-507から、記録ヘッダ情報を取得する
                ret = Td5x_CS.TdTR57U_Get5sHeader_FibCom(sData, gData, true);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5sHeader_FibCom(sData, gData);
            }
            else if (IsTR50C_U2())
            {
                //TR50C/TR50U2から、記録ヘッダ情報を取得する
                ret = Td5x_CS.TdTR50C_Get5sHeader_FibCom(sData, gData, true);
            }

            return ret;
        }

        /// <summary>
        /// sendFlag reaches every kind, but portFlag is used only by the TR50C/TR50U2 function; for
        /// the other kinds it has no effect.
        /// </summary>
        public bool Get5sRawData_FibCom(CSet5sRawData_Data sData, CGet5sRawData_Data gData, bool sendFlag, bool portFlag)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5sRawData_FibCom(sData, gData, sendFlag);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5sRawData_FibCom(sData, gData, sendFlag);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5sRawData_FibCom(sData, gData, sendFlag);
            }
            else if (IsTR50C() || IsTR50U2())
            {
                ret = Td5x_CS.TdTR50C_Get5sRawData_FibCom(sData, gData, sendFlag, portFlag);
            }

            return ret;
        }

        /// <summary>
        /// Unlike Get5RecHeaderData_FibCom, this takes the caller's request object and covers all
        /// four groups. The flag is fixed at true for the two kinds whose functions take one, while
        /// both TR50 functions take only the two objects.
        /// </summary>
        public bool Get5HeaderData_FibCom(CSet5RawData_Data sRawData, CGet5HeaderData_Data ghdData)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                //R5系機器から、記録ヘッダ情報を取得する
                ret = Td5x_CS.TdTR57C_Get5RecHeaderData_FibCom(sRawData, ghdData, true);
            }
            else if (IsTR50U())
            {
                //TR50Uから、記録ヘッダ情報を取得する
                ret = Td5x_CS.TdTR50U_Get5RecHeaderData_FibCom(sRawData, ghdData);
            }
            else if (IsRTR57U())
            {
                //RTR-507から、記録ヘッダ情報を取得する
                ret = Td5x_CS.TdTR57U_Get5RecHeaderData_FibCom(sRawData, ghdData, true);
            }
            else if (IsTR50C_U2())
            {
                // TR50C/TR50U2から、記録ヘッダ情報を取得する
                ret = Td5x_CS.TdTR50C_Get5RecHeaderData_FibCom(sRawData, ghdData);
            }

            return ret;
        }

        /// <summary>
        /// Reads one recorded data row. The RTR57C/TR57DCi and RTR57U kinds get up to two attempts,
        /// and the TR50 kinds get one.
        /// </summary>
        public bool Get5RecRawData_FibCom(CSet5RawData_Data sData, CGet5RawData_Data gData)
        {
            bool ret = false;
            // True on the first attempt and false on the retry, so the library can tell a first
            // request from a repeated one.
            bool flag1 = true;

            if (IsRTR57C_DCi())
            {
                // Example: the first call fails, flag1 becomes false, and the call is repeated
                // once; if that also fails, ret stays false and the loop ends after two passes.
                for (int i = 0; i < 2; i++)
                {
                    //R5系機器から、記録されたデータを取得する（1行データ取得）
                    ret = Td5x_CS.TdTR57C_Get5RecRawData_FibCom(sData, gData, flag1);
                    if (ret) break;
                    flag1 = false;
                }
            }
            else if (IsRTR57U())
            {
                for (int i = 0; i < 2; i++)
                {
                    // The RTR57U function returns an Int32 status rather than a bool, so it is
                    // translated below.
                    System.Int32 retVal = Td5xFibCom_CS.dll.Td5xCom.Td5x_CS.TdTR57U_Get5RecRawData_FibCom(sData, gData, flag1);
                    // -2 and 0 mean failure and 1 means success. Any other value leaves ret
                    // unchanged, and ret is still false then because a true would already have
                    // ended the loop, so only 1 counts as success.
                    if (retVal == -2 || retVal == 0)
                        ret = false;
                    else if (retVal == 1)
                        ret = true;

                    if (ret) break;
                    flag1 = false;
                }
            }
            else if (IsTR50U())
            {
                // No retry and no flag for the TR50 kinds; their functions take only the request
                // and result objects.
                ret = Td5x_CS.TdTR50U_Get5RecRawData_FibCom(sData, gData);
            }
            else if (IsTR50C_U2())
            {
                //TR50C/TR50U2から、記録されたデータを取得する（1行データ取得）
                ret = Td5x_CS.TdTR50C_Get5RecRawData_FibCom(sData, gData);
            }
 
            return ret;
        }

        /// <summary>
        /// Wraps GetR5Code_FibCom_ForCheck and adds the in-place remap of gData.m_R5Code; use the
        /// ForCheck method when the raw device value is needed.
        /// </summary>
        public bool GetR5Code_FibCom(Td5xFibCom_CS.dll.Td5xCom.CGetR5Code_Data gData)
        {
            bool ret = false;

            // The assignment inside the condition stores the result in ret, so the remap runs only
            // when the read succeeded.
            if (ret = GetR5Code_FibCom_ForCheck(gData))
            {
                ConvertRTR5NewToRTR5Old(ref gData.m_R5Code);
            }

            return ret;
        }

        /// <summary>
        /// Returns the code exactly as the library filled it, with no ConvertRTR5NewToRTR5Old step.
        /// </summary>
        public bool GetR5Code_FibCom_ForCheck(Td5xFibCom_CS.dll.Td5xCom.CGetR5Code_Data gData)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetR5Code_FibCom(gData);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_GetR5Code_FibCom(gData);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetR5Code_FibCom(gData);
            }
            else if (IsTR50C() || IsTR50U2())
            {
                ret = Td5x_CS.TdTR50C_GetR5Code_FibCom(gData);
            }

            return ret;
        }

        /// <summary>
        /// portFlag reaches only the TR50C/TR50U2 function; the other three groups receive sData,
        /// gData and sendFlag.
        /// </summary>
        public bool GetR5RawData_FibCom(CSetR5RawData_Data sData, CGetR5RawData_Data gData, bool sendFlag, bool portFlag)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetR5RawData_FibCom(sData, gData, sendFlag);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_GetR5RawData_FibCom(sData, gData, sendFlag);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetR5RawData_FibCom(sData, gData, sendFlag);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_GetR5RawData_FibCom(sData, gData, sendFlag, portFlag);
            }

            return ret;
        }

        /// <summary>
        /// The twelve arguments go in the same order to every kind. Here UTempr comes before
        /// LTempr, while Get5sRecStartSet_FibCom and the TR55i start methods pass LTempr before
        /// UTempr, so keep each call's order when editing.
        /// </summary>
        public bool GetR5RecStart_FibCom(ushort RecIntvl, byte[] RecStartTime, byte ch2Type, byte ch1Type, byte RecStartMode, byte RecMode, byte UnitType, ushort UTempr, ushort LTempr, byte Prohibit, uint Waittime, byte srFlag)
        {
            bool ret = false;     

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetR5RecStart_FibCom(RecIntvl, RecStartTime, ch2Type, ch1Type, RecStartMode, RecMode, UnitType, UTempr, LTempr, Prohibit, Waittime, srFlag);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_GetR5RecStart_FibCom(RecIntvl, RecStartTime, ch2Type, ch1Type, RecStartMode, RecMode, UnitType, UTempr, LTempr, Prohibit, Waittime, srFlag);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetR5RecStart_FibCom(RecIntvl, RecStartTime, ch2Type, ch1Type, RecStartMode, RecMode, UnitType, UTempr, LTempr, Prohibit, Waittime, srFlag);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_GetR5RecStart_FibCom(RecIntvl, RecStartTime, ch2Type, ch1Type, RecStartMode, RecMode, UnitType, UTempr, LTempr, Prohibit, Waittime, srFlag);
            }

            return ret;
        }

        /// <summary>
        /// Takes no arguments; a kind outside the four groups returns false without contacting any
        /// device.
        /// </summary>
        public bool GetR5RecStop_FibCom()
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetR5RecStop_FibCom();
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_GetR5RecStop_FibCom();
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetR5RecStop_FibCom();
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_GetR5RecStop_FibCom();
            }

            return ret;
        }

        /// <summary>
        /// Forwards srFlag to the library functions spelled SetR5PTSensor; the result is the
        /// library's boolean.
        /// </summary>
        public bool SetR5PtSensor_FibCom(byte srFlag)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_SetR5PTSensor_FibCom(srFlag);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_SetR5PTSensor_FibCom(srFlag);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_SetR5PTSensor_FibCom(srFlag);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_SetR5PTSensor_FibCom(srFlag);
            }

            return ret;
        }

        /// <summary>
        /// Takes a CGet5sCode_Data, like Get5sCode_FibCom, and remaps m_R5Code the same way on
        /// success.
        /// </summary>
        public bool Get55iCode_FibCom(Td5xFibCom_CS.dll.Td5xCom.CGet5sCode_Data gData)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get55iCode_FibCom(gData);
            }
            else if (IsRTR57U())
            {
                // The RTR57U kind has no 55i code read, so it gets false without any device call;
                // the same pattern recurs in the other 55i and TR55i methods below.
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get55iCode_FibCom(gData);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get55iCode_FibCom(gData);
            }

            //戻り値があった場合
            if (ret == true)
            {
                //R5新→R5旧に変換
                ConvertRTR5NewToRTR5Old(ref gData.m_R5Code);
            }

            return ret;
        }

        /// <summary>
        /// flag is forwarded to every kind except TR50U, whose function takes only the two objects.
        /// </summary>
        public bool GetR5Header_FibCom(CSetR5Header_Data sData, CGetR5Header_Data gData, bool flag)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetR5Header_FibCom(sData, gData, flag);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_GetR5Header_FibCom(sData, gData, flag);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetR5Header_FibCom(sData, gData);
            }
            else if (IsTR50C() || IsTR50U2())
            {
                ret = Td5x_CS.TdTR50C_GetR5Header_FibCom(sData, gData, flag);
            }
            return ret;
        }

        /// <summary>
        /// Same dispatch as Get5sHeaderData_FibCom, except that the caller chooses the flag here
        /// instead of it being fixed at true.
        /// </summary>
        public bool Get5sHeader_FibCom(CSet5sHeader_Data sData, CGet5sHeader_Data gData, bool flag)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5sHeader_FibCom(sData, gData, flag);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5sHeader_FibCom(sData, gData, flag);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5sHeader_FibCom(sData, gData);
            }
            else if (IsTR50C() || IsTR50U2())
            {
                ret = Td5x_CS.TdTR50C_Get5sHeader_FibCom(sData, gData, flag);
            }

            return ret;
        }

        /// <summary>
        /// All fifteen values are forwarded in this order to each of the four groups; LTempr
        /// precedes UTempr here.
        /// </summary>
        public bool Get5sRecStartSet_FibCom(
            UInt16 Interval,
            string UserID,
            byte[] RecStartTime,
            byte chType1,
            byte MvAvrg,
            byte RecStartMode,
            byte RecMode,
            byte Unit,
            ushort LimitJdg,
            ushort LTempr,
            ushort UTempr,
            byte ArmLED,
            byte MaxRecCycle,
            byte ArmClearFlag,
            uint WaitTime)
        {
            // Stays false if _pk matches none of the four groups.
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5sRecStartSet_FibCom(Interval, UserID, RecStartTime, chType1, MvAvrg, RecStartMode, RecMode, Unit, LimitJdg, LTempr, UTempr, ArmLED, MaxRecCycle, ArmClearFlag, WaitTime);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5sRecStartSet_FibCom(Interval, UserID, RecStartTime, chType1, MvAvrg, RecStartMode, RecMode, Unit, LimitJdg, LTempr, UTempr, ArmLED, MaxRecCycle, ArmClearFlag, WaitTime);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5sRecStartSet_FibCom(Interval, UserID, RecStartTime, chType1, MvAvrg, RecStartMode, RecMode, Unit, LimitJdg, LTempr, UTempr, ArmLED, MaxRecCycle, ArmClearFlag, WaitTime);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get5sRecStartSet_FibCom(Interval, UserID, RecStartTime, chType1, MvAvrg, RecStartMode, RecMode, Unit, LimitJdg, LTempr, UTempr, ArmLED, MaxRecCycle, ArmClearFlag, WaitTime);
            }

            return ret;
        }


        /// <summary>
        /// Every group except RTR57U gets the same eleven arguments; RTR57U always returns false.
        /// </summary>
        public bool GetTR55iBase_RecStart_FibCom(ushort Interval, string ChName, byte[] RecStartTime, byte MCode, byte RecStartMode, byte RecMode, byte LcdData, ushort JdgTime, ushort LTempr, ushort UTempr, uint WaitTime)
        {
            //デバッグ用 開始時刻をバイト配列文字列に変換する
            string sRecStartTime = "";
            // Each byte becomes two lowercase hex digits, so bytes 0x1A,0x05 give "1a05"; the
            // string and the hex-formatted values are handed to DebugRecStartCom before the device
            // call.
            for (int i = 0; i < RecStartTime.Length; i++)
            {
                sRecStartTime += string.Format("{0:x2}", RecStartTime[i]);
            }
            //デバッグ用：Start送信内容
            DebugRecStartCom(String.Format("0x{0:x2}", Interval), ChName, sRecStartTime, "", "", String.Format("0x{0:x1}", RecStartMode), String.Format("0x{0:x1}", RecMode), String.Format("0x{0:x1}", LcdData), String.Format("0x{0:x2}", JdgTime),
                                String.Format("0x{0:x2}", LTempr), String.Format("0x{0:x2}", UTempr), String.Format("0x{0:x4}", WaitTime), "", "", "", "", "");

            // Set only by the branch chosen below; the formatting above does not affect the
            // result.
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetTR55iBase_RecStart_FibCom(Interval, ChName, RecStartTime, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime);
            }
            else if (IsRTR57U())
            {
                // The RTR57U kind has no TR55i start call.
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetTR55iBase_RecStart_FibCom(Interval, ChName, RecStartTime, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_GetTR55iBase_RecStart_FibCom(Interval, ChName, RecStartTime, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime);
            }
            return ret;
        }

        /// <summary>
        /// Same as GetTR55iBase_RecStart_FibCom plus RecFormat, which goes last to each library
        /// function and fifth to DebugRecStartCom.
        /// </summary>
        public bool GetTR55iElectric_RecStart_FibCom(ushort Interval, string ChName, byte[] RecStartTime, byte MCode, byte RecStartMode, byte RecMode, byte LcdData, ushort JdgTime, ushort LTempr, ushort UTempr, uint WaitTime, byte RecFormat)
        {
            //デバッグ用 開始時刻をバイト配列文字列に変換する
            string sRecStartTime = "";
            // Same two-hex-digit-per-byte conversion as in GetTR55iBase_RecStart_FibCom.
            for (int i = 0; i < RecStartTime.Length; i++)
            {
                sRecStartTime += string.Format("{0:x2}", RecStartTime[i]);
            }
            //デバッグ用：Start送信内容
            DebugRecStartCom(String.Format("0x{0:x2}", Interval), ChName, sRecStartTime, "", String.Format("0x{0:x1}", RecFormat), String.Format("0x{0:x1}", RecStartMode), String.Format("0x{0:x1}", RecMode), String.Format("0x{0:x1}", LcdData), String.Format("0x{0:x2}", JdgTime),
                                String.Format("0x{0:x2}", LTempr), String.Format("0x{0:x2}", UTempr), String.Format("0x{0:x4}", WaitTime), "", "", "", "", "");

            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetTR55iElectric_RecStart_FibCom(Interval, ChName, RecStartTime, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime, RecFormat);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetTR55iElectric_RecStart_FibCom(Interval, ChName, RecStartTime, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime, RecFormat);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_GetTR55iElectric_RecStart_FibCom(Interval, ChName, RecStartTime, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime, RecFormat);
            }
            return ret;
        }
        /// <summary>
        /// Adds PreheatTime and PreheatOut after RecFormat; "0x{0:x2}" pads to at least two hex
        /// digits, so a PreheatTime of 300 is shown as "0x12c".
        /// </summary>
        public bool GetTR55iVolt_RecStart_FibCom(ushort Interval, string ChName, byte[] RecStartTime, byte MCode, byte RecStartMode, byte RecMode, byte LcdData, ushort JdgTime, ushort LTempr, ushort UTempr, uint WaitTime, byte RecFormat, ushort PreheatTime, byte PreheatOut)
        {
            //デバッグ用 開始時刻をバイト配列文字列に変換する
            string sRecStartTime = "";
            for (int i = 0; i < RecStartTime.Length; i++)
            {
                sRecStartTime += string.Format("{0:x2}", RecStartTime[i]);
            }
            //デバッグ用：Start送信内容
            DebugRecStartCom(String.Format("0x{0:x2}", Interval), ChName, sRecStartTime, "", String.Format("0x{0:x1}", RecFormat), String.Format("0x{0:x1}", RecStartMode), String.Format("0x{0:x1}", RecMode), String.Format("0x{0:x1}", LcdData), String.Format("0x{0:x2}", JdgTime),
                                String.Format("0x{0:x2}", LTempr), String.Format("0x{0:x2}", UTempr), String.Format("0x{0:x4}", WaitTime), String.Format("0x{0:x2}", PreheatTime), String.Format("0x{0:x1}", PreheatOut), "", "", "");

            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetTR55iVolt_RecStart_FibCom(Interval, ChName, RecStartTime, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime, RecFormat, PreheatTime, PreheatOut);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetTR55iVolt_RecStart_FibCom(Interval, ChName, RecStartTime, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime, RecFormat, PreheatTime, PreheatOut);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_GetTR55iVolt_RecStart_FibCom(Interval, ChName, RecStartTime, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime, RecFormat, PreheatTime, PreheatOut);
            }
            return ret;
        }

        /// <summary>
        /// Ch1Type comes third and the three pulse settings come last, both for the library and for
        /// DebugRecStartCom.
        /// </summary>
        public bool GetTR55iPulse_RecStart_FibCom(ushort Interval, string ChName, byte[] RecStartTime, byte Ch1Type, byte MCode, byte RecStartMode, byte RecMode, byte LcdData, ushort JdgTime, ushort LTempr, ushort UTempr, uint WaitTime, byte PulseWarnKind, byte PulseWarnPolarity, byte ChtrFilter)
        {
            //デバッグ用 開始時刻をバイト配列文字列に変換する
            string sRecStartTime = "";
            // Unlike the other start methods, bytes are appended as unpadded decimal, so bytes 26
            // and 5 give "265".
            for (int i = 0; i < RecStartTime.Length; i++)
            {
                sRecStartTime += RecStartTime[i].ToString();
            }
            //デバッグ用：Start送信内容
            DebugRecStartCom(String.Format("0x{0:x2}", Interval), ChName, sRecStartTime, String.Format("0x{0:x1}", Ch1Type), "", String.Format("0x{0:x1}", RecStartMode), String.Format("0x{0:x1}", RecMode), String.Format("0x{0:x1}", LcdData), String.Format("0x{0:x2}", JdgTime),
                                String.Format("0x{0:x2}", LTempr), String.Format("0x{0:x2}", UTempr), String.Format("0x{0:x4}", WaitTime),
                                "", "", String.Format("0x{0:x1}", PulseWarnKind), String.Format("0x{0:x1}", PulseWarnPolarity), String.Format("0x{0:x1}", ChtrFilter));

            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetTR55iPulse_RecStart_FibCom(Interval, ChName, RecStartTime, Ch1Type, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime, PulseWarnKind, PulseWarnPolarity, ChtrFilter);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetTR55iPulse_RecStart_FibCom(Interval, ChName, RecStartTime, Ch1Type, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime, PulseWarnKind, PulseWarnPolarity, ChtrFilter);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_GetTR55iPulse_RecStart_FibCom(Interval, ChName, RecStartTime, Ch1Type, MCode, RecStartMode, RecMode, LcdData, JdgTime, LTempr, UTempr, WaitTime, PulseWarnKind, PulseWarnPolarity, ChtrFilter);
            }
            return ret;
        }

        /// <summary>
        /// TR50U is tested before RTR57U here; each branch checks _pk for a single kind, so the
        /// order only sets which library function is named first.
        /// </summary>
        public bool Get5sRecStop_FibCom()
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5sRecStop_FibCom();
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5sRecStop_FibCom();
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5sRecStop_FibCom();
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get5sRecStop_FibCom();
            }
            return ret;
        }

        /// <summary>
        /// The byte is forwarded unchanged to each kind's Set5iIrDAEnable function.
        /// </summary>
        public bool Set5iIrDAEnable_FibCom(byte s)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Set5iIrDAEnable_FibCom(s);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Set5iIrDAEnable_FibCom(s);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Set5iIrDAEnable_FibCom(s);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Set5iIrDAEnable_FibCom(s);
            }

            return ret;
        }

        /// <summary>
        /// The result object is filled by the library; with no matching kind it is left as passed.
        /// </summary>
        public bool Get5iIrDAEnable_FibCom(CGet5iIrDA_Data g)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5iIrDAEnable_FibCom(g);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5iIrDAEnable_FibCom(g);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5iIrDAEnable_FibCom(g);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get5iIrDAEnable_FibCom(g);
            }
            return ret;
        }

        /// <summary>
        /// No RTR57U counterpart; the other three groups read into the caller's object.
        /// </summary>
        public bool Get55iEEPROM_FibCom(Td5xFibCom_CS.dll.Td5xCom.CGet55iEEPROM_Data g)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get55iEEPROM_FibCom(g);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get55iEEPROM_FibCom(g);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get55iEEPROM_FibCom(g);
            }

            return ret;
        }

        /// <summary>
        /// Adjustment writes are not available for RTR57U, which returns false; the object goes
        /// unchanged to the 55iAdjustment library functions.
        /// </summary>
        public bool SetAdjustment_FibCom(CSetAdjustment_Data s)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Set55iAdjustment_FibCom(s);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Set55iAdjustment_FibCom(s);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Set55iAdjustment_FibCom(s);
            }

            return ret;
        }

        /// <summary>
        /// subCmd is forwarded next to the history object to each kind that supports it.
        /// </summary>
        public bool SetAdjustmentHist_FibCom(CSetAdjustmentHist_Data s, byte subCmd)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Set55iAdjustmentHist_FibCom(s, subCmd);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Set55iAdjustmentHist_FibCom(s, subCmd);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Set55iAdjustmentHist_FibCom(s, subCmd);
            }

            return ret;
        }

        /// <summary>
        /// Read counterpart of SetAdjustment_FibCom, with the same kind coverage.
        /// </summary>
        public bool GetAdjustment_FibCom(CGetAdjustment_Data g)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get55iAdjustment_FibCom(g);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get55iAdjustment_FibCom(g);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get55iAdjustment_FibCom(g);
            }

            return ret;
        }

        /// <summary>
        /// Read counterpart of SetAdjustmentHist_FibCom; subCmd is passed straight through.
        /// </summary>
        public bool GetAdjustmentHist_FibCom(CGetAdjustmentHist_Data g, byte subCmd)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get55iAdjustmentHist_FibCom(g, subCmd);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get55iAdjustmentHist_FibCom(g, subCmd);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get55iAdjustmentHist_FibCom(g, subCmd);
            }

            return ret;
        }

        /// <summary>
        /// Writes the whole memo through the GetR5MemoWriteAll functions; the array length is not
        /// checked here.
        /// </summary>
        public bool MemoWrite_FibCom(byte[] memoData)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetR5MemoWriteAll_FibCom(memoData);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_GetR5MemoWriteAll_FibCom(memoData);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetR5MemoWriteAll_FibCom(memoData);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_GetR5MemoWriteAll_FibCom(memoData);
            }
            return ret;
        }

        /// <summary>
        /// The array is a reference, so the ReadAll functions work on the caller's buffer; its size
        /// must suit the library, as nothing here checks it.
        /// </summary>
        public bool MemoRead_FibCom(byte[] memoData)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetR5MemoReadAll_FibCom(memoData);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetR5MemoReadAll_FibCom(memoData);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_GetR5MemoReadAll_FibCom(memoData);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_GetR5MemoReadAll_FibCom(memoData);
            }

            return ret;
        }

        /// <summary>
        /// Application memo write, not available for RTR57U.
        /// </summary>
        public bool Set55iAplMemoAll_FibCom(byte[] memoData)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Set55iAplMemoAll_FibCom(memoData);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Set55iAplMemoAll_FibCom(memoData);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Set55iAplMemoAll_FibCom(memoData);
            }

            return ret;
        }

        /// <summary>
        /// Application memo read into the caller's array, not available for RTR57U.
        /// </summary>
        public bool Get55iAplMemoAll_FibCom(byte[] memoData)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get55iAplMemoAll_FibCom(memoData);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get55iAplMemoAll_FibCom(memoData);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get55iAplMemoAll_FibCom(memoData);
            }

            return ret;
        }

        /// <summary>
        /// Forwards to the library functions named Get5sGetArmTime for all four groups.
        /// </summary>
        public bool Get5sArmTime_FibCom(CGet5sArmTime_Data g)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5sGetArmTime_FibCom(g);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5sGetArmTime_FibCom(g);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5sGetArmTime_FibCom(g);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get5sGetArmTime_FibCom(g);
            }

            return ret;
        }

        /// <summary>
        /// Takes no arguments and returns the library's result for the matched kind.
        /// </summary>
        public bool Get5sClearArmTime_FibCom()
        {

            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get5sClearArmTime_FibCom();
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_Get5sClearArmTime_FibCom();
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get5sClearArmTime_FibCom();
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get5sClearArmTime_FibCom();
            }

            return ret;

        }

        /// <summary>
        /// dispFlag is forwarded unchanged to every group.
        /// </summary>
        public bool SetR5LCDDisp_FibCom(byte dispFlag)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_SetR5LCDDisp_FibCom(dispFlag);
            }
            else if (IsRTR57U())
            {
                ret = Td5x_CS.TdTR57U_SetR5LCDDisp_FibCom(dispFlag);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_SetR5LCDDisp_FibCom(dispFlag);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_SetR5LCDDisp_FibCom(dispFlag);
            }

            return ret;
        }

        /// <summary>
        /// Sensor settings write; RTR57U returns false.
        /// </summary>
        public bool SetTR55iSensor_FibCom(CSetSensor_Data s)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Set55iSensor_FibCom(s);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Set55iSensor_FibCom(s);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Set55iSensor_FibCom(s);
            }

            return ret;

        }

        /// <summary>
        /// Sensor settings read into the caller's object; RTR57U returns false.
        /// </summary>
        public bool GetTR55iSensor_FibCom(CGetSensor_Data g)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_Get55iSensor_FibCom(g);
            }
            else if (IsRTR57U())
            {
                ret = false;
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_Get55iSensor_FibCom(g);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_Get55iSensor_FibCom(g);
            }

            return ret;

        }

        /// <summary>
        /// Has no RTR57U branch, so that kind falls through and gets false.
        /// </summary>
        public bool GetR5SRNumber_FibCom(CGetR5SRNumber_Data g)
        {
            bool ret = false;

            if (IsRTR57C_DCi())
            {
                ret = Td5x_CS.TdTR57C_GetR5SRNumber_FibCom(g);
            }
            else if (IsTR50U())
            {
                ret = Td5x_CS.TdTR50U_GetR5SRNumber_FibCom(g);
            }
            else if (IsTR50C_U2())
            {
                ret = Td5x_CS.TdTR50C_GetR5SRNumber_FibCom(g);
            }
            return ret;
        }

        /// <summary>
        /// Looks up the COM port number of the device kind's USB driver and writes it to comNum.
        /// Returns true only when a port number above zero was found.
        /// </summary>
        public bool IsExistUSBDevice_USBCom(ref int comNum)
        {
            bool ret = true;
            string driverName = "";
            // For the RTR57C/TR57DCi kinds the TR57DCiUSBInfo identifier is tried first and
            // RTR500DCUSBInfo only if that fails; comNum ends up holding the last attempt's value.
            if (IsRTR57C_DCi())
            {
                driverName = MyResources.GetString("TR57DCiUSBInfo");
                if (!ImpIsExistUSBDevice(ref comNum, driverName))
                {
                    driverName = MyResources.GetString("RTR500DCUSBInfo");
                    ret = ImpIsExistUSBDevice(ref comNum, driverName);
                }
            }
            else
            {
                // Only TR50U and TR50U2 have identifiers here; the other kinds fall to ret = false
                // and comNum is not touched.
                if (IsTR50U())
                {
                    driverName = MyResources.GetString("TR50UUSBInfo");
                }
                else if (IsTR50U2())
                {
                    driverName = MyResources.GetString("TR50U2USBInfo");
                }
                else
                {
                    ret = false;
                }

                // Skips the search when no identifier was chosen, so an empty driver name is never
                // searched for.
                if (ret)
                {
                    ret = ImpIsExistUSBDevice(ref comNum, driverName);
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs IsExistUSBDevice and maps its port number to a boolean; a result of 0 or below,
        /// including the -1 used for not found and errors, gives false.
        /// </summary>
        private bool ImpIsExistUSBDevice(ref int comNum, string dName)
        {
            bool ret = true;

            // The static delegate is shared by all instances, so it is created and used only while
            // holding GLOBAL.myLock.
            lock (GLOBAL.myLock)
            {
                delegateIsExistUSBDevice = new DelegateIsExistUSBDevice(IsExistUSBDevice);
                // EndInvoke directly after BeginInvoke blocks until the search finishes, so the
                // caller waits just as it would for a direct call.
                IAsyncResult iResultGet = delegateIsExistUSBDevice.BeginInvoke(dName, null, null);
                comNum = delegateIsExistUSBDevice.EndInvoke(iResultGet);

                if (comNum <= 0)
                {
                    ret = false;
                }
            }//lock end

            return ret;
        }

        /// <summary>
        /// Always searches for the TR50U2 identifier. Returns false only when this instance is the
        /// TR50U2 kind and no port is found; every other kind gets true, and the port number is
        /// discarded.
        /// </summary>
        public bool IsExistUSBDevice_USBCom_TR50U2()
        {
            bool ret = true;
            string driverName = "";

            driverName = MyResources.GetString("TR50U2USBInfo");

            if (ret)
            {
                int comNum = 0;
                lock (GLOBAL.myLock)
                {
                    // Called directly, not through the delegate, but under the same lock as
                    // ImpIsExistUSBDevice.
                    comNum = IsExistUSBDevice(driverName);
                    if (IsTR50U2() && comNum <= 0)
                    {
                        ret = false;
                    }
                }//lock
            }
            return ret;
        }

        /// <summary>
        /// Each predicate compares _pk with a single ComPortKind value; the _DCi and _U2 predicates
        /// combine two of them.
        /// </summary>
        private bool IsRTR57C()
        {
            if (_pk != ComPortKind.RTR57C)
            {
                return false;
            }
            return true;
        }

        private bool IsTR57DCi()
        {
            if (_pk != ComPortKind.TR57DCi)
            {
                return false;
            }
            return true;
        }

        private bool IsRTR57U()
        {
            if (_pk != ComPortKind.RTR57U)
            {
                return false;
            }
            return true;
        }

        private bool IsTR50C()
        {
            if (_pk != ComPortKind.TR50C)
            {
                return false;
            }
            return true;
        }

        private bool IsTR50U()
        {
            if (_pk != ComPortKind.TR50U)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True for both the RTR57C and TR57DCi kinds.
        /// </summary>
        private bool IsRTR57C_DCi()
        {
            if (!IsRTR57C() && !IsTR57DCi())
            {
                return false;
            }
            return true;
        }

        private bool IsTR50U2()
        {
            if (_pk != ComPortKind.TR50U2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True for both the TR50C and TR50U2 kinds.
        /// </summary>
        private bool IsTR50C_U2()
        {
            if (!IsTR50C() && !IsTR50U2())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the COM port of the USB device whose identifier equals value: it walks WMI's USB
        /// controller associations, looks up the matching PnP entity, and reads the port from its
        /// caption. Returns the port number, or -1 when nothing matches or any WMI or parsing step
        /// throws.
        /// </summary>
        private int IsExistUSBDevice(string value)
        {
            int num = 0;
            const string query = "Select * From Win32_USBControllerDevice";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);

            ManagementObjectCollection managementObjectCollection;
            try
            {
                managementObjectCollection = searcher.Get();
                CommonUty cUty = new CommonUty();
                num = 0;

                // Each association links a controller to a dependent device, and the dependent is
                // held as a WMI object path string.
                foreach (ManagementObject managementObject in managementObjectCollection)
                {
                    string dependent = managementObject.Properties["Dependent"].Value.ToString();

                    // Quotes are removed and the text between the first and second '=' is kept, so
                    // a path ending DeviceID="X" yields X, the form compared with value.
                    dependent = dependent.Replace("\"".ToString(), "");
                    dependent = dependent.Split('=')[1];

                    // Exact, case-sensitive comparison, so the resource string must match the
                    // device ID exactly as it appears in the path.
                    if (dependent == value)
                    {
                        // Single quotes in the ID are escaped so it can sit inside the quoted WQL
                        // literal.
                        string query2 = "Select * From Win32_PnPEntity Where DeviceID = '" + dependent.Replace("'", "\\'") + "'";
                        ManagementObjectSearcher searcher2 = new ManagementObjectSearcher(query2);
                        var managementObjectCollection2 = searcher2.Get();
                        foreach (ManagementObject managementObject2 in managementObjectCollection2)
                        {
                            string capsion = managementObject2.Properties["Caption"].Value.ToString();

                            // Four caption patterns, with and without a space before the
                            // parenthesis; the named group com captures the digits after COM.
                            string[] regtest = {@"FenteVia General UsbUart Port \(COM(?'com'(\d)+)\)",
                                                  @"FenteVia General UsbUart Port\(COM(?'com'(\d)+)\)",
                                                  @"FENBENOR General UsbUart Port \(COM(?'com'(\d)+)\)",
                                                  @"FENBENOR General UsbUart Port\(COM(?'com'(\d)+)\)"};

                            for (int i = 0; i < regtest.Length; i++)
                            {
                                // Example: a caption ending "Port (COM7)" matches the first
                                // pattern, com captures "7", and 7 is returned; the first pattern
                                // that yields digits wins.
                                Match m = Regex.Match(capsion, @regtest[i], RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                string strCo = m.Groups["com"].Value;

                                // A failed match gives an empty group value, so the length test
                                // skips patterns that did not match.
                                if (cUty.isDecimal(strCo) && strCo.Length > 0)
                                {
                                    num = Convert.ToInt32(strCo);
                                    return num;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, such as a missing property whose value is null, ends the search
                // with -1.
                return -1;
            }
            // Reached when no association matched value or no caption gave a port number.
            return -1;
        }

        /// <summary>
        /// Remaps only 0x5904, 0x6004 and 0x6104 to 0x2404, 0x2504 and 0x3504 in place; any other
        /// value is left unchanged, so 0x6004 becomes 0x2504 and 0x1234 stays 0x1234.
        /// </summary>
        private void ConvertRTR5NewToRTR5Old(ref ushort d)
        {
            //R5新→R5旧の変換処理
            if (d == 0x5904)  // 記録中?
            {
                d =0x2404 ;        // 記録中?
            }
            else if (d == 0x6004)
            {
                d = 0x2504 ;     // 記録待機
            }
            else if (d == 0x6104)
            {
                d = 0x3504;     // 動作モード確認中
            }
        }

        private void DebugRecStartCom(string Interval, string ChName, string RecStartTime, string Ch1Type, string RecFormat, string RecStartMode, string RecMode, string LcdData, string JdgTime, string LLimit, string HLimit, string WaitTime, string PreheatTime, string PreheatOut, string PulseWarnKind, string PulseWarnPolarity, string ChtrFilter)
        {
            return;
        }
    }
}
