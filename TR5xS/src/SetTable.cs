/*
 * Fills a two-column ListView with text rows describing a recorded-data header. SetTable_Base
 * converts header fields into display strings through ComBaseFunc, clears the list, adds one row
 * per name/value pair, and then calls the virtual DispDetailTableData so a subclass can append
 * more rows. SetTable_Volt appends limit, warning-judgement and preheat rows, taking the preheat
 * values from a separate EEPROM data object.
 */
using System;
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;
using System.Resources;


namespace TR5xS
{
    /// <summary>
    /// DispTableData is the entry point; subclasses override only the detail step.
    /// </summary>
    class SetTable_Base
    {
        protected CGet5sHeader_Data _gHeader;
        protected ListView _tableList;
        /// <summary>
        /// Collects the general rows; its dList and dList_Data arrays are paired by index when
        /// added to the list.
        /// </summary>
        private Def_GetDataInfo_TR5xS _gData = new Def_GetDataInfo_TR5xS();

        public SetTable_Base(CGet5sHeader_Data d, ListView tblList)
        {
            _gHeader = d;
            _tableList = tblList;
        }

        public virtual void DispDetailTableData()
        {
        }

        /// <summary>
        /// Adds one row per entry of sList, with the second column from sList_Data at the same
        /// index; sList_Data must be at least as long as sList or indexing throws, extra entries in
        /// it are ignored, and an empty sList adds nothing. Reusing ary works because the
        /// ListViewItem constructor builds subitems from the array's strings at call time.
        /// </summary>
        public virtual void AddListViewItem(String[] sList, String[] sList_Data)
        {
            String[] ary = new String[2];

            for (int i = 0; i < sList.Length; i++)
            {
                ary[0] = sList[i];
                ary[1] = sList_Data[i];

                _tableList.Items.Add(new ListViewItem(ary));
            }
        }
        /// <summary>
        /// The list is cleared only after all texts are prepared; base rows go in first and
        /// DispDetailTableData runs last, so detail rows follow them.
        /// </summary>
        public void DispTableData()
        {
            _gData.SetCh1Name(_gHeader.UserNameStr);
            _gData.SetRecStartMode(ComBaseFunc.MakeRecStartModeText(_gHeader.RecStartMode)); 
            _gData.SetRecMode(ComBaseFunc.MakeRecModeText(_gHeader.RecMode));   
                          
            // A nonzero first byte of RecStartTime selects the stored start time; the same bytes
            // are converted twice, once for each text form.
            if (_gHeader.RecStartTime[0] != 0x0)
            {
                _gData.SetRecStartTime(ComBaseFunc.MakeRecStartTime1Text(ComBaseFunc.GetRecStartTime(_gHeader.RecStartTime)));
                DateTime dt = ComBaseFunc.GetRecStartTime(_gHeader.RecStartTime);
                _gData.SetRecStartTime2(ComBaseFunc.MakeRecStartTime2Text(dt));
            }
            else
            {
                // Otherwise the start time is derived from ByteCount, FromEndTime2 and Interval;
                // only this branch applies ToLocalTime.
                DateTime dt = ComBaseFunc.GetManualRecStartTime(_gHeader.ByteCount, _gHeader.FromEndTime2, _gHeader.Interval);
                dt = dt.ToLocalTime();
                _gData.SetRecStartTime(ComBaseFunc.MakeRecStartTime1Text(dt));
                _gData.SetRecStartTime2(ComBaseFunc.MakeRecStartTime2Text(dt));

            }

            _gData.SetRecInterval(ComBaseFunc.MakeRecIntervalText(_gHeader.Interval));
            _gData.SetDataUnit(ComBaseFunc.MakeDataKindText(_gHeader.chType1, _gHeader.Unit, _gHeader.MachineType));
            _gData.SetBatteryRemain(ComBaseFunc.MakeBatryTimeText(_gHeader.BatteryTime));
            // Unit is cast to Byte here, while MakeDataKindText above receives it uncast.
            _gData.SetSensorType(ComBaseFunc.MakeSensorTypeText(_gHeader.MachineType, (Byte)_gHeader.Unit));
            _tableList.Items.Clear();
            AddListViewItem(_gData.dList, _gData.dList_Data);
            DispDetailTableData();
        }

    }

    class SetTable_Volt : SetTable_Base
    {
        /// <summary>
        /// Source of PreheatOut and PreheatTime for the preheat rows.
        /// </summary>
        private CGet55iEEPROM_Data _rom;

        private Def_GetDataInfo_DetailTR55i_Volt _gDetail = new Def_GetDataInfo_DetailTR55i_Volt();

        public SetTable_Volt(CGet5sHeader_Data d, CGet55iEEPROM_Data rom, ListView tblList) : 
            base(d, tblList) { _rom = rom; }

        public override void DispDetailTableData()
        {
            _gDetail.SetRecRange(ComBaseFunc.MakeRecRangeText(_gHeader.Unit));
            _gDetail.SetRecFormat(ComBaseFunc.MakeRecFormatText(_gHeader.MvAvrg));

            _gDetail.SetWarnState(ComBaseFunc.MakeWarnStateText(_gHeader.LimitJdg, _gHeader.UTempr, _gHeader.LTempr));
            // Equal upper and lower values show both limits as "---" instead of formatted
            // voltages; for example UTempr = LTempr = 0 gives two "---" rows.
            if (_gHeader.UTempr != _gHeader.LTempr)
            {
                _gDetail.SetULimit(ComBaseFunc.MakeVoltLimitText(_gHeader.UTempr));
                _gDetail.SetLLimit(ComBaseFunc.MakeVoltLimitText(_gHeader.LTempr));
            }
            else
            {
                _gDetail.SetULimit("---");
                _gDetail.SetLLimit("---");
            }
            // A LimitJdg of 0 shows "---" as the judge time, while MakeWarnStateText above still
            // receives the raw value.
            if (_gHeader.LimitJdg != 0)
            {
                _gDetail.SetJudgeTime(ComBaseFunc.MakeWarnJudgeTimeText(_gHeader.LimitJdg));
            }
            else
            {
                _gDetail.SetJudgeTime("---");
            }

            _gDetail.SetPreheatState(ComBaseFunc.MakePreheatStateText(_rom.PreheatOut));
           // Preheat time is formatted only when PreheatOut is nonzero; the preheat state row is
           // added either way.
           if (_rom.PreheatOut != 0)
           {
                _gDetail.SetPreheatTime(ComBaseFunc.MakePreheatTimeText(_rom.PreheatTime));
           }
            else
            {
                 _gDetail.SetPreheatTime("---");
            }
           // Lands after the base rows because DispTableData has already cleared the list and
           // added its own rows before calling this method.
           AddListViewItem(_gDetail.dList, _gDetail.dList_Data);
        }
    }
}
