/*
 * Keeps one process-wide store of header settings, reached through GetInstance. Its typed
 * properties read and write the fields of a held CGetAll5Header_Data object. SetHeaderInfo swaps
 * that object wholesale and RetGetAll5Header returns it, after which every header-backed property
 * works on the new object. Two values, the wait time and the IrDA setting, live on the instance
 * itself rather than in the header, so swapping the header leaves them unchanged.
 */
using System;

using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    public class SetDataInfo
    {
        /// <summary>
        /// Created during type initialization and returned by every GetInstance call; the public
        /// constructor still lets callers build separate instances that share no state with this
        /// one.
        /// </summary>
        private static SetDataInfo sdInfo = new SetDataInfo();

        /// <summary>
        /// Backing object for every property except WaitTime_RecSt and IrDASetting_RecSt.
        /// </summary>
        private CGetAll5Header_Data m_sHeaderData = new CGetAll5Header_Data();

        /// <summary>
        /// Held outside the header, together with m_IrdaSetting, so both keep their values across
        /// SetHeaderInfo calls and neither is part of what RetGetAll5Header returns.
        /// </summary>
        private uint m_WaitTime;
        private byte m_IrdaSetting;

        public SetDataInfo()
        {
            // Runs InitDef on the newly created header, so properties read its initialized values
            // before any SetHeaderInfo call replaces it.
            m_sHeaderData.InitDef(); 
        }
        /// <summary>
        /// Always returns the same static instance, so values written through it are seen by every
        /// caller that also goes through GetInstance.
        /// </summary>
        public static SetDataInfo GetInstance()
        {
            return sdInfo;
        }
        /// <summary>
        /// Replaces the held header reference instead of copying fields into it; afterwards every
        /// header-backed property reads and writes IngHeaderData, and a null argument makes those
        /// properties throw NullReferenceException when used.
        /// </summary>
        public void SetHeaderInfo(CGetAll5Header_Data IngHeaderData)
        {
            m_sHeaderData = IngHeaderData;
        }
        /// <summary>
        /// Returns the held header object itself, the same one all header-backed properties work
        /// on.
        /// </summary>
        public CGetAll5Header_Data RetGetAll5Header()
        {
            return m_sHeaderData;
        }
        /// <summary>
        /// Each getter narrows the header field with an explicit cast and each setter assigns the
        /// value without conversion or range checking; the remaining header-backed properties
        /// follow the same pattern.
        /// </summary>
        public UInt16 RecIntvl_RecSt
        {
            get { return (UInt16)m_sHeaderData.Interval; }
            set { m_sHeaderData.Interval = value; }
        }
        public String UserName_RecSt
        {
            get { return (String)m_sHeaderData.UserNameStr; }
            set { m_sHeaderData.UserNameStr = value; }
        }
         public String RemoteName_RecSt
        {
            get { return (String)m_sHeaderData.RemoteNameStr; }
            set { m_sHeaderData.RemoteNameStr = value; }
        }
        /// <summary>
        /// The array passes through in both directions with no check on its length or contents.
        /// </summary>
        public Byte[] RecStartTime_RecSt
        {
            get { return m_sHeaderData.RecStartTime; }
            set { m_sHeaderData.RecStartTime = value; }
        }
        public Byte chType2_RecSt
        {
            get { return (Byte)m_sHeaderData.chType2; }
            set { m_sHeaderData.chType2 = value; }
        }
        public Byte chType1_RecSt
        {
            get { return (Byte)m_sHeaderData.chType1; }
            set { m_sHeaderData.chType1 = value; }
        }
        public Byte MachineType_RecSt
        {
            get { return (Byte)m_sHeaderData.MachineType; }
            set { m_sHeaderData.MachineType = value; }
        }
        /// <summary>
        /// Spelled with a lowercase "st", unlike the other properties, so callers must use this
        /// exact name.
        /// </summary>
        public UInt16 FromEndTime1_Recst
        {
            get { return (UInt16)m_sHeaderData.FromEndTime1; }
            set { m_sHeaderData.FromEndTime1 = value; }
        }
        public UInt32 BatteryTime_RecSt
        {
            get { return (UInt32)m_sHeaderData.BatteryTime; }
            set { m_sHeaderData.BatteryTime = value; }
        }
        public Byte RecStartMode_RecSt
        {
            get { return (Byte)m_sHeaderData.RecStartMode; }
            set { m_sHeaderData.RecStartMode = value; }
        }
        public Byte RecMode_RecSt
        {
            get { return (Byte)m_sHeaderData.RecMode; }
            set { m_sHeaderData.RecMode = value; }
        }

        public UInt32 FromEndTime2_RecSt
        {
            get { return (UInt32)m_sHeaderData.FromEndTime2; }
            set { m_sHeaderData.FromEndTime2 = value; }
        }
        public Byte RecUnit_RecSt
        {
            get { return (Byte)m_sHeaderData.Unit; }
            set { m_sHeaderData.Unit = value; }
        }

        public Byte CMachineNumber_RecSt
        {
            get { return (Byte)m_sHeaderData.CMachineNumber; }
            set { m_sHeaderData.CMachineNumber = value; }
        }

        public Byte WrFreq_RecSt
        {
            get { return (Byte)m_sHeaderData.WrFreq; }
            set { m_sHeaderData.WrFreq = value; }
        }
        public UInt16 LTempr_RecSt
        {
            get { return (UInt16)m_sHeaderData.LTempr; }
            set { m_sHeaderData.LTempr = value; }
        }

        public UInt16 UTempr_RecSt
        {
            get { return (UInt16)m_sHeaderData.UTempr; }
            set { m_sHeaderData.UTempr = value; }
        }

        public Byte prFlag_RecSt
        {
            get { return (Byte)m_sHeaderData.prFlag; }
            set { m_sHeaderData.prFlag = value; }
        }

        public Byte TotalL_RecSt
        {
            get { return (Byte)m_sHeaderData.TotalL; }
            set { m_sHeaderData.TotalL = value; }
        }
         public Byte TotalH_RecSt
        {
            get { return (Byte)m_sHeaderData.TotalH; }
            set { m_sHeaderData.TotalH = value; }
        }
        public UInt16 ByteCount_RecSt
        {
            get { return (UInt16)m_sHeaderData.ByteCount; }
            set { m_sHeaderData.ByteCount = value; }
        }

        public UInt16 AllByteCount_RecSt
        {
            get { return (UInt16)m_sHeaderData.AllByteCount; }
            set { m_sHeaderData.AllByteCount = value; }
        }

        public UInt16 MoisSlope_RecSt
        {
            get { return (UInt16)m_sHeaderData.MoisSlope; }
            set { m_sHeaderData.MoisSlope = value; }
        }

        public Byte MoveAvrg_RecSt
        {
            get { return (Byte)m_sHeaderData.MvAvrg; }
            set { m_sHeaderData.MvAvrg = value; }
        }

        public UInt16 LimitJdg_RecSt
        {
            get { return (UInt16)m_sHeaderData.LimitJdg; }
            set { m_sHeaderData.LimitJdg = value; }
        }

        public Byte ArmLED_RecSt
        {
            get { return (Byte)m_sHeaderData.ArmLED; }
            set { m_sHeaderData.ArmLED = value; }
        }

         public Byte MaxRecCycle_RecSt
        {
            get { return (Byte)m_sHeaderData.MaxRecCycle; }
            set { m_sHeaderData.MaxRecCycle = value; }
        }


        public Byte ArmClearFlag_RecSt
        {
            get { return (Byte)m_sHeaderData.ArmClearFlag; }
            set { m_sHeaderData.ArmClearFlag = value; }
        }

        public Byte MCode_RecSt
        {
            get { return (Byte)m_sHeaderData.MCode; }
            set { m_sHeaderData.MCode = value; }
        }
        public Byte ResetCount_RecSt
        {
            get { return (Byte)m_sHeaderData.ResetCount; }
            set { m_sHeaderData.ResetCount = value; }
        }
        public Byte sensorFlag_RecSt
        {
            get { return (Byte)m_sHeaderData.sensorFlag; }
            set { m_sHeaderData.sensorFlag = value; }
        }

        /// <summary>
        /// Reads and writes m_WaitTime only; the header object never sees this value.
        /// </summary>
        public UInt32 WaitTime_RecSt
        {
            get { return m_WaitTime; }
            set { m_WaitTime = value; }
        }

        public Byte IrDASetting_RecSt
        {
            get { return m_IrdaSetting; }
            set { m_IrdaSetting = value; }
        }
    }
}
