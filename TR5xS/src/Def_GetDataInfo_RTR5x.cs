/*
 * Holds the labels and values for a nine-row data-info list. dList supplies resource-backed labels
 * and dList_Data holds the matching values, paired by index. Each named setter and getter is bound
 * to one fixed slot.
 */
namespace TR5xS {
    public class Def_GetDataInfo_RTR5x {
        public int  dInfoCount;
        public string[]  dList_Data;

        /// <summary>
        /// Labels are in display order, and index n here names the value at dList_Data[n]. Both
        /// arrays must keep the same order and a length of nine.
        /// </summary>
        public string[] dList = new string[]{
            MyResources.GetString("DefGroupNameText"),
            MyResources.GetString("DefRemoteNameText"),
            MyResources.GetString("DefRecStartModeText"),
            MyResources.GetString("DefRecStartTimeText"),
            MyResources.GetString("DefRecStartTime2Text"),
            MyResources.GetString("DefRecModeText"),
            MyResources.GetString("DefRecIntervalText"),
            MyResources.GetString("DefBatteryRemainText"),
            MyResources.GetString("DefDataUnitText"),
         };

        public Def_GetDataInfo_RTR5x() {
            // Must equal the length of dList. Every slot starts null, so a getter returns null
            // until its setter has run.
            dInfoCount = 9;
            dList_Data = new string[dInfoCount];
        }

        /// <summary>
        /// Slot map: 0 group, 1 remote, 2 start mode, 3 start time, 4 second start time, 5 mode, 6
        /// interval, 7 battery, 8 data unit.
        /// </summary>
        public void SetGroupName( string str ) { dList_Data[0] = str; }
        public void SetRemoteName( string str ) { dList_Data[1] = str; }
        public void SetRecStartMode( string str ) { dList_Data[2] = str; }
        public void SetRecStartTime( string str ) { dList_Data[3] = str; }
        public void SetRecStartTime2( string str ) { dList_Data[4] = str; }
        public void SetRecMode( string str ) { dList_Data[5] = str; }
        public void SetRecInterval( string str ) { dList_Data[6] = str; }
        public void SetBatteryRemain( string str ) { dList_Data[7] = str; }
        public void SetDataUnit( string str ) { dList_Data[8] = str; }

        public string GetGroupName() { return dList_Data[0]; }
        public string GetRemoteName() { return dList_Data[1]; }
        public string GetRecStartMode() { return dList_Data[2]; }
        public string GetRecStartTime() { return dList_Data[3]; }
        public string GetRecStartTime2() { return dList_Data[4]; }
        public string GetRecMode() { return dList_Data[5]; }
        public string GetRecInterval() {return dList_Data[6];}
        public string GetBatteryRemain() { return dList_Data[7]; }
        public string GetDataUnit() { return dList_Data[8]; }
    }
}
