/*
 * Starts recording on a TR55i-type device and reads back its last settings; every exchange goes
 * through a Com_Wrapper bound to the port kind given to the constructor. RecStart_TR55i_Base reads
 * the device header first, takes the recording unit from its MCode, and then follows one of four
 * branches: base, electric, volt or pulse. Each branch may refresh the detail values from the
 * header or EEPROM, computes the start and wait times, and sends that unit's start command, with
 * IrDA enable sent last.
 */
using System;

using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS {
    class MyComBase_TR55i : MyComBase {
        Com_Wrapper com_wrap;

        public MyComBase_TR55i( ComPortKind pk ) {
            com_wrap = new Com_Wrapper( pk );
        }

        /// <summary>
        /// Returns 1 on success. On failure the result stays -100 unless a step sets a more
        /// specific code: -102 when the wait time is below 1, -103 when stopping for a sensor
        /// change fails, and -104 when the new sensor cannot be set. The sensor-change and
        /// detail-setting flags are cleared only on success.
        /// </summary>
        public int RecStart_TR55i_Base( RecStartInfo_TR55i_Base stB ) {
            bool isOk = false;
            CommonUty comm = new CommonUty();
            UnitEnum nowUnit = stB.TR55i_StDetailData.recunit;
            int retID = -100;

            CSet5sHeader_Data sHeader = new CSet5sHeader_Data();
            CGet5sHeader_Data gHeader = new CGet5sHeader_Data();

            // If this header read fails, nothing else is sent and -100 is returned.
            isOk = com_wrap.Get5sHeader_FibCom(sHeader, gHeader, false);
            if (isOk)
            {
                RecStartDetail_TR55i_BaseData bd = stB.TR55i_StDetailData;
                // The IrDA choice is captured here and written back into bd just before IrDA
                // enable is sent, so the value sent is the one bd held when the start began.
                IrDAEnum toIrda = bd.irda;

                // When chNameBak is empty, the channel name is taken from the header's
                // UserNameStr.
                if ( stB.TR55i_StDetailData.chNameBak.Length == 0 ) {
                    bd.chName = gHeader.UserNameStr;
                }

                // If the unit the caller chose differs from the unit the header's MCode gives, the
                // detail-setting flag is cleared. Either way the unit is then overwritten with the
                // device's unit, so every branch below follows the device.
                if ( stB.TR55i_StDetailData.recunit != ComBaseFunc.RetUnitEnumFrommCode( gHeader.MCode ) ) {
                    stB.SetDetailSettingFlag( false );
                }
                stB.TR55i_StDetailData.recunit = ComBaseFunc.RetUnitEnumFrommCode( gHeader.MCode );
                nowUnit = stB.TR55i_StDetailData.recunit;

                // For base units, a changed sensor setting first stops recording and sets the new
                // sensor. If that fails, isOk becomes false, no start command is sent, and the
                // code set by RecStopComWithChgSensor is returned.
                if ( ComBaseFunc.IsTR55iBaseData( nowUnit ) ) {
                    if ( stB.IsChangedSensorSetting() ) {
                        isOk = RecStopComWithChgSensor( stB, ref retID );
                    }
                    if ( isOk ) {
                        /// 詳細設定値の更新
                        if ( !stB.IsChangedDetailSetting() ) {
                            // When the detail values are unchanged, bd is refilled from the
                            // header. The header's Unit byte becomes the sensor byte, and LTempr,
                            // UTempr and LimitJdg become the lower limit, upper limit and judge
                            // time.
                            SetDetailData_Base( bd, gHeader.Unit, gHeader.MCode, gHeader.LTempr, gHeader.UTempr, gHeader.LimitJdg );
                        }

                        if ( isOk ) {
                            GetRecStartTimeData( bd );

                            // A wait time below 1 sends no start command and returns -102; for
                            // example, GetWaitTime returning 0 ends here.
                            if ( bd.waittime >= 1u ) {
                                // The LCD byte comes from GetLcdData, which returns the Cp or Pt
                                // sensor value for those units and 0 for any other unit.
                                isOk = com_wrap.GetTR55iBase_RecStart_FibCom( (ushort)bd.recInterval, bd.chName,
                                        comm.gettimet_RecStartTime_Str( bd.recStartTime ),
                                        ComBaseFunc.RetmCodeFromUnitEnum( nowUnit ), (byte)bd.recStartMode,
                                        (byte)bd.recMode, GetLcdData( bd ),
                                        bd.WarnJudgeTime_All._b,
                                        bd.LLimit_All._b,
                                        bd.HLimit_All._b, bd.waittime );
                            }
                            else {
                                isOk = false;
                                retID = -102;
                            }
                        }
                    }

                }
                else if ( ComBaseFunc.IsTR55iElectric( nowUnit ) ) {
                    /// 詳細設定値の更新
                    if ( !stB.IsChangedDetailSetting() ) {
                        // When the detail values are unchanged, they are refilled from the header,
                        // with MvAvrg taken as the electric record format.
                        SetDetailData_Electric( bd, gHeader.LTempr, gHeader.UTempr, gHeader.LimitJdg, gHeader.MvAvrg );
                    }

                    if ( isOk ) {
                        GetRecStartTimeData( bd );
                        if ( bd.waittime >= 1u ) {
                            // Unlike the other branches, this one sends the header's Unit byte as
                            // it is rather than a value held in bd.
                            isOk = com_wrap.GetTR55iElectric_RecStart_FibCom( (ushort)bd.recInterval, bd.chName,
                                                       comm.gettimet_RecStartTime_Str( bd.recStartTime ),
                                                       ComBaseFunc.RetmCodeFromUnitEnum( nowUnit ), (byte)bd.recStartMode,
                                                       (byte)bd.recMode,
                                                       gHeader.Unit,
                                                       bd.WarnJudgeTime_All._b,
                                                       bd.LLimit_All._b,
                                                       bd.HLimit_All._b, bd.waittime, bd.Elc_RecFormat_All._b );
                        }
                        else {
                            isOk = false;
                            retID = -102;
                        }

                    }
                }
                else if ( ComBaseFunc.IsTR55iVolt( nowUnit ) ) {

                    /// 記録開始に必要な値を記憶
                    if ( !stB.IsChangedDetailSetting() ) {
                        CGet55iEEPROM_Data def = new CGet55iEEPROM_Data();
                        // When the detail values are unchanged, the EEPROM is read first and its
                        // result becomes isOk. SetDetailData_Volt then runs whatever that result
                        // was, taking the header's Unit byte as the LCD value and MvAvrg as the
                        // record format. When the detail values were changed, isOk stays true from
                        // the header read.
                        isOk = Set55iRomDataCom( bd, def );

                        /// 詳細設定値の更新
                        SetDetailData_Volt( bd, gHeader.Unit, gHeader.LTempr, gHeader.UTempr, gHeader.LimitJdg, gHeader.MvAvrg );
                    }

                    if ( isOk ) {
                        // The preheat time is capped at the record interval before the start time
                        // and wait time are computed.
                        CheckPreheatData( stB );
                        GetRecStartTimeData( bd );

                        if ( bd.waittime >= 1u ) {
                            isOk = com_wrap.GetTR55iVolt_RecStart_FibCom( (ushort)bd.recInterval, bd.chName,
                                                       comm.gettimet_RecStartTime_Str( bd.recStartTime ),
                                                      ComBaseFunc.RetmCodeFromUnitEnum( nowUnit ), (byte)bd.recStartMode,
                                                       (byte)bd.recMode,
                                                       bd.Volt_LCD_All._b,
                                                       bd.WarnJudgeTime_All._b,
                                                       bd.LLimit_All._b,
                                                       bd.HLimit_All._b, bd.waittime,
                                                       bd.Volt_RecFormat_All._b,
                                                       bd.Preheat_Time_All._b,
                                                       bd.Preheat_All._b );
                        }
                        else {
                            isOk = false;
                            retID = -102;
                        }

                    }
                }
                else if ( ComBaseFunc.IsTR55iPulseData( nowUnit ) ) {

                    if ( !stB.IsChangedDetailSetting() ) {
                        CGet55iEEPROM_Data def = new CGet55iEEPROM_Data();
                        // As in the volt branch, the EEPROM result becomes isOk, and
                        // SetDetailData_Pulse then runs regardless, taking chType1 as the pulse
                        // type and the header's Unit byte as the LCD value.
                        isOk = Set55iRomDataCom( bd, def );

                        /// 詳細設定値の更新
                        SetDetailData_Pulse( bd, gHeader.chType1, gHeader.Unit, gHeader.LTempr, gHeader.UTempr, gHeader.LimitJdg );
                    }

                    if ( isOk ) {
                        GetRecStartTimeData( bd );

                        if ( bd.waittime >= 1u ) {
                            /// パルスイベント型ではない時に、判定時間が測定間隔より大きい時は
                            /// 判定時間を測定間隔以下にする（パルス積算型ではない時に限る）
                            if ( bd.PulseWarnKind_All._t != PulseWarnKindEnum.Event ) {
                                // Runs unless both limits are 0: the condition is false only when
                                // LLimit equals HLimit and LLimit is 0.
                                if ( ( bd.LLimit_All._b != bd.HLimit_All._b ) || ( bd.LLimit_All._b != 0 ) ) {
                                    // recInterval / 60 is integer division. With recInterval 600
                                    // the threshold is 10, so a judge time below 10 is replaced.
                                    if ( bd.WarnJudgeTime_All._b < ( (int)bd.recInterval / 60 ) ) {
                                        // Enum.GetValues returns the values sorted by their
                                        // underlying unsigned numbers, so the first one at or
                                        // above the threshold is the smallest such value. If none
                                        // reaches the threshold, the judge time is left unchanged.
                                        Array a = Enum.GetValues( typeof( WarningJudgeTimeEnum ) );
                                        foreach ( WarningJudgeTimeEnum valu in a ) {
                                            if ( ( (int)bd.recInterval / 60 ) <= (int)valu ) {
                                                bd.WarnJudgeTime_All._t = valu;
                                                bd.WarnJudgeTime_All._b = (ushort)valu;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            isOk = com_wrap.GetTR55iPulse_RecStart_FibCom( (ushort)bd.recInterval, bd.chName,
                                                      comm.gettimet_RecStartTime_Str( bd.recStartTime ),
                                                      (byte)bd.pulseType, ComBaseFunc.RetmCodeFromUnitEnum( nowUnit ),
                                                      (byte)bd.recStartMode, (byte)bd.recMode,
                                                      bd.Pulse_LCD_All._b,
                                                      bd.WarnJudgeTime_All._b,
                                                      bd.LLimit_All._b,
                                                      bd.HLimit_All._b, bd.waittime,
                                                      bd.PulseWarnKind_All._b,
                                                      bd.PulseWarnPorlarity_All._b,
                                                      bd.Chtr_All._b );
                        }
                        else {
                            isOk = false;
                            retID = -102;
                        }

                    }
                }

                if ( isOk ) {
                    // IrDA enable is sent only while isOk is still true, and a failure here makes
                    // the method return -100.
                    bd.irda = toIrda;
                    isOk = com_wrap.Set5iIrDAEnable_FibCom( (byte)bd.irda );
                }

            }


            // Clearing both flags only after full success means a failed start keeps them as they
            // were.
            if ( isOk ) {
                retID = 1;

                /// センサの変更と詳細設定値の変更は記憶
                stB.SetChgSensorFlag( false );
                stB.SetDetailSettingFlag( false );
            }

            return retID;
        }

        ////　TR55iの計測データラインで最後に記録した設定値の表示ボタン 
        public bool GetSettingTable_TR55i_Base( ref RecStartInfo_TR55i_Base stInfoBase, CGet5sHeader_Data gHeader,
                                           CGet55iEEPROM_Data rom ) {
            // Reads the header into the caller's gHeader and the EEPROM into the caller's rom. It
            // then builds stInfoBase for the unit the header's MCode gives and fills its detail
            // data from both. The two reads are tried at most twice; the loop stops at the first
            // attempt where both succeed, and the last attempt's result is returned.
            bool isOk = false;
            for ( int i = 0 ; i < 2 ; i++ ) {
                CSet5sHeader_Data sHeader = new CSet5sHeader_Data();
                CGet5iIrDA_Data irdaHeader = new CGet5iIrDA_Data();
                isOk = com_wrap.Get5sHeader_FibCom( sHeader, gHeader, false );
                if ( isOk ) {
                    // When the first start-time byte is 0, a start time is computed from
                    // ByteCount, FromEndTime2 and Interval through GetManualRecStartTime and
                    // stored back in byte form.
                    if ( gHeader.RecStartTime[0] == 0 ) {
                        DateTime manualStart = ComBaseFunc.GetManualRecStartTime( gHeader.ByteCount, gHeader.FromEndTime2, gHeader.Interval );
                        CommonUty comm = new CommonUty();
                        gHeader.RecStartTime = comm.gettimet_RecStartTime( manualStart );
                    }
                    // Every start time, including one rebuilt just above, then passes through
                    // GetPulseRecStartTime with chType1 and Interval.
                    gHeader.RecStartTime = ComBaseFunc.GetPulseRecStartTime( gHeader.chType1, gHeader.Interval, gHeader.RecStartTime );
                    // The caller's stInfoBase variable is replaced by a new object for the
                    // header's unit.
                    stInfoBase = ComBaseFunc.CreateStartInfoTR55iData( ComBaseFunc.RetUnitEnumFrommCode( gHeader.MCode ) );
                    stInfoBase.TR55i_StDetailData.SetDataFromDLLData( gHeader );
                    isOk = Set55iRomDataCom( stInfoBase.TR55i_StDetailData, rom );
                    stInfoBase.Debug_DispCommonData( "設定値受信" );
                    stInfoBase.ImpDebug_DispDetailData();
                }
                if ( isOk ) {
                    break;
                }
            }

            return isOk;
        }


        /// <summary>
        /// Reads device memory into read through MemoRead_FibCom and returns whether that
        /// succeeded.
        /// </summary>
        public bool ReadAdjData_TR55i( byte[] read ) {
            bool ret = com_wrap.MemoRead_FibCom( read );
            return ret;
        }


        /// <summary>
        /// Sends the stop command and returns the wrapper's result, the same call
        /// RecStopComWithChgSensor makes before changing a sensor.
        /// </summary>
        public bool RecStop_TR55i() {
            return com_wrap.Get5sRecStop_FibCom();
        }


        /// <summary>
        /// SetAplScaleData writes, and GetAplScaleData reads, the whole application memo through
        /// the wrapper; both return the wrapper's result.
        /// </summary>
        public bool SetAplScaleData( byte[] scaleData ) {
            bool ret = com_wrap.Set55iAplMemoAll_FibCom( scaleData );
            return ret;
        }
        public bool GetAplScaleData( byte[] scaleData ) {
            bool ret = com_wrap.Get55iAplMemoAll_FibCom( scaleData );
            return ret;
        }
        
        /// 測定開始時にセンサの変更があればStopしなければならない。
        private bool RecStopComWithChgSensor( RecStartInfo_TR55i_Base stB, ref int errID ) {
            // Handles only base units. The sensor byte comes from sensor_Cp for Cp units and from
            // sensor_Pt for Pt units, and stays 0 for other base units. Recording is stopped
            // before the sensor is set. Non-base units return true and no command is sent.
            bool chgSensorOk = true;
            byte tmpSensorType=0;
            UnitEnum nowUnit = stB.TR55i_StDetailData.recunit;
            if ( ComBaseFunc.IsTR55iBaseData( nowUnit ) ) {
                if ( ComBaseFunc.IsTR55iTemprCp( nowUnit ) ) {
                    tmpSensorType = (byte)stB.TR55i_StDetailData.sensor_Cp;
                }
                else if ( ComBaseFunc.IsTR55iTemprPt( nowUnit ) ) {
                    tmpSensorType = (byte)stB.TR55i_StDetailData.sensor_Pt;
                }

                if ( chgSensorOk = com_wrap.Get5sRecStop_FibCom() ) {
                    CSetSensor_Data sSensor = new CSetSensor_Data {ch1Kind = ComBaseFunc.RetHWSensorData(tmpSensorType) };
                    chgSensorOk = com_wrap.SetTR55iSensor_FibCom(sSensor );
                    if ( !chgSensorOk ) {
                        errID = -104;
                    }
                    else {
                        // The sensor flag is cleared as soon as the sensor is set, before any
                        // start command goes out.
                        stB.SetChgSensorFlag( false );
                    }
                }
                else {
                    errID = -103;
                }
            }

            return chgSensorOk;
        }

        /// <summary>
        /// Takes the unit from mCode again and copies the header's limits and judge time into bd;
        /// nothing is sent to the device.
        /// </summary>
        private void SetDetailData_Base( RecStartDetail_TR55i_BaseData bd, byte sensor, byte mCode, ushort llimit, ushort hlimit, ushort jdgtime ) {
            bd.recunit = ComBaseFunc.RetUnitEnumFrommCode( mCode );
            // Only the upper four bits are compared, and a mismatch replaces the whole byte. With
            // a stored 0x12, a header byte of 0x15 keeps 0x12, while 0x25 replaces it with 0x25.
            // The Cp and Pt values are each checked against the same header byte.
            if ( ( bd.TemprCp_Sensor_All._b & 0xF0 ) != ( sensor & 0xF0 ) ) {
                bd.TemprCp_Sensor_All._b = sensor;
            }

            if ( ( bd.TemprPt_Sensor_All._b & 0xF0 ) != ( sensor & 0xF0 ) ) {
                bd.TemprPt_Sensor_All._b = sensor;
            }

            bd.LLimit_All._b = llimit;
            bd.HLimit_All._b = hlimit;
            bd.WarnJudgeTime_All._b = jdgtime;
        }

        private void SetDetailData_Electric( RecStartDetail_TR55i_BaseData bd, ushort llimit, ushort hlimit, ushort jdgtime, byte recformat ) {
            bd.LLimit_All._b = llimit;
            bd.HLimit_All._b = hlimit;
            bd.WarnJudgeTime_All._b = jdgtime;

            bd.Elc_RecFormat_All._b = recformat;
        }

        /// <summary>
        /// Copies the LCD byte, limits, judge time and record format into bd without talking to the
        /// device.
        /// </summary>
        private void SetDetailData_Volt( RecStartDetail_TR55i_BaseData bd, byte lcd, ushort llimit, ushort hlimit, ushort jdgtime, byte recformat ) {
            bd.Volt_LCD_All._b = lcd;
            bd.LLimit_All._b = llimit;
            bd.HLimit_All._b = hlimit;
            bd.WarnJudgeTime_All._b = jdgtime;

            bd.Volt_RecFormat_All._b = recformat;
        }

        private void SetDetailData_Pulse( RecStartDetail_TR55i_BaseData bd, byte pulseType, byte lcd, ushort llimit, ushort hlimit, ushort jdgtime ) {
            // Channel type 0x4d is a down pulse; every other value counts as an up pulse.
            bd.pulseType = ( pulseType == 0x4d ) ? ChTypePulseEnum.DownPulse : ChTypePulseEnum.UpPulse;
            // The raw channel byte is stored alongside the pulse direction derived from it.
            bd.ChType_Pulse_All._b = pulseType;
            bd.Pulse_LCD_All._b = lcd;
            bd.LLimit_All._b = llimit;
            bd.HLimit_All._b = hlimit;
            bd.WarnJudgeTime_All._b = jdgtime;
        }

        /// <summary>
        /// Reads the EEPROM into rom. Only if that succeeds, it copies the IrDA setting into bd,
        /// plus the preheat values for VoltData units or the pulse warning values for PulseData
        /// units; other units get only the IrDA setting. On failure, bd is left as it was and false
        /// is returned.
        /// </summary>
        private bool Set55iRomDataCom( RecStartDetail_TR55i_BaseData bd, CGet55iEEPROM_Data rom ) {
            bool ret = false;

            ret = com_wrap.Get55iEEPROM_FibCom( rom );
            if ( ret ) {

                bd.IrDASetting_All._b = rom.IrdaSetting;
                bd.IrDASetting_All._t = (IrDAEnum)rom.IrdaSetting;
                if ( bd.recunit == UnitEnum.VoltData ) {
                    // Keeps only the low four bits of PreheatOut and rewrites rom itself as well,
                    // so 0x31 becomes 0x01.
                    rom.PreheatOut = (byte)( rom.PreheatOut & 0x0F );
                    bd.Preheat_All._b = rom.PreheatOut;
                    bd.Preheat_All._t = (PreheatEnum)rom.PreheatOut;

                    bd.Preheat_Time_All._b = rom.PreheatTime;
                    bd.Preheat_Time_All._t = rom.PreheatTime.ToString();
                }
                else if ( bd.recunit == UnitEnum.PulseData ) {
                    // Warning kind, polarity and PulseChtrFilter are each stored both as the raw
                    // byte and in enum form.
                    bd.PulseWarnKind_All._b = rom.PulseKind;
                    bd.PulseWarnKind_All._t = (PulseWarnKindEnum)rom.PulseKind;

                    bd.PulseWarnPorlarity_All._b = rom.PulsePorlarity;
                    bd.PulseWarnPorlarity_All._t = (PulseWarnPorlarityEnum)rom.PulsePorlarity;

                    bd.Chtr_All._b = rom.PulseChtrFilter;
                    bd.Chtr_All._t = (ChatteringEnum)rom.PulseChtrFilter;
                }
            }
            return ret;
        }

        /// <summary>
        /// Replaces recStartTime for an immediate start, then derives waittime from the start time;
        /// a scheduled start keeps the time already in detail.
        /// </summary>
        private void GetRecStartTimeData( RecStartDetail_TR55i_BaseData detail ) {
            CommonUty comm = new CommonUty();
            bool isSokuji = ( detail.recStartMode == RecStartModeEnum.RecSokujiStart );

            if ( isSokuji ) {
                /// 即時記録の時の開始時間が現在よりも近くならないように１秒足す
                detail.recStartTime = detail.GetSokujiRecStartTime() + 1;
            }

            // The start time is converted with ChgTimeSRToDateTime first, and GetWaitTime also
            // receives whether the start is immediate.
            detail.waittime = detail.GetWaitTime(comm.ChgTimeSRToDateTime(detail.recStartTime), isSokuji);
        }

        private byte GetLcdData( RecStartDetail_TR55i_BaseData detail ) {
            byte ret = 0;
            if ( ComBaseFunc.IsTR55iTemprCp( detail.recunit ) ) {
                ret = (byte)detail.sensor_Cp;
            }
            else if ( ComBaseFunc.IsTR55iTemprPt( detail.recunit ) ) {
                ret = (byte)detail.sensor_Pt;
            }
            return ret;
        }

        /// <summary>
        /// Caps Preheat_Time_All._b at recInterval when preheat is not OFF. For example, 900 with
        /// an interval of 600 becomes 600, while with preheat OFF the time is sent unchanged.
        /// </summary>
        private void CheckPreheatData( RecStartInfo_TR55i_Base stB ) {
            var detail = stB.TR55i_StDetailData;
            if ( ( detail.Preheat_All._t != PreheatEnum.OFF ) && ( detail.Preheat_Time_All._b > (ushort)detail.recInterval ) ) {
                detail.Preheat_Time_All._b = (ushort)detail.recInterval;
            }
        }
    }
}
