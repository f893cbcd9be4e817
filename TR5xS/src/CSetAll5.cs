/*
 * Copies fields between one common header/raw-data shape (the CSetAll5… and CGetAll5… types) and
 * the per-model structures of the Td5xCom library (TR5, TR5S, RTR5), in both directions.
 * CSetAll5HeaderFunc carries only the byte counts and block number of an outgoing request into
 * model structures. CGetAll5HeaderFunc turns common data into model structures and turns model
 * data back into the common shape. Every method writes into one public instance field and returns
 * that same object, so a later call overwrites a result the caller still holds. The common-shape
 * fields are shared by all three converters of a kind, so any field a converter does not assign
 * keeps the value from the previous conversion.
 */
using System;



namespace TR5xS
{
    public class CSetAll5HeaderFunc
    {


        /// <summary>
        /// Only ParamDataLen and GetDataByteCount are taken from the common data; every other
        /// member of m_sHeaderData_RTR5 keeps whatever a caller set on the public field.
        /// </summary>
        public Td5xFibCom_CS.dll.Td5xCom.CSetR5Header_Data GetHeaderInfo_RTR5(CSetAll5Header_Data IngHeaderData)
        {
            m_sHeaderData_RTR5.ParamDataLen = IngHeaderData.ParamDataLen;
            m_sHeaderData_RTR5.GetDataByteCount = IngHeaderData.GetDataByteCount;

            return m_sHeaderData_RTR5;
        }

        /// <summary>
        /// Same two fields as the RTR5 version, written into the TR5S header instance.
        /// </summary>
        public Td5xFibCom_CS.dll.Td5xCom.CSet5sHeader_Data GetHeaderInfo_TR5S(CSetAll5Header_Data IngHeaderData)
        {
            m_sHeaderData_TR5S.ParamDataLen = IngHeaderData.ParamDataLen;
            m_sHeaderData_TR5S.GetDataByteCount = IngHeaderData.GetDataByteCount;

            return m_sHeaderData_TR5S;
        }

        /// <summary>
        /// Copies DataByteCount and BlockNum; the other members of the returned object are left as
        /// they were.
        /// </summary>
        public Td5xFibCom_CS.dll.Td5xCom.CSetR5RawData_Data GetRawDataInfo_RTR5(CSetAll5RawData_Data IngrawData)
        {
            m_sRawData_RTR5.DataByteCount = IngrawData.DataByteCount;
            m_sRawData_RTR5.BlockNum = IngrawData.BlockNum;
            return m_sRawData_RTR5;
        }

        public Td5xFibCom_CS.dll.Td5xCom.CSet5sRawData_Data GetRawDataInfo_TR5S(CSetAll5RawData_Data IngrawData)
        {
            m_sRawData_TR5S.DataByteCount = IngrawData.DataByteCount;
            m_sRawData_TR5S.BlockNum = IngrawData.BlockNum;
            return m_sRawData_TR5S;

        }

        public Td5xFibCom_CS.dll.Td5xCom.CSet5RawData_Data GetRawDataInfo_TR5(CSetAll5RawData_Data IngrawData)
        {
            m_sRawData_TR5.DataByteCount = IngrawData.DataByteCount;
            m_sRawData_TR5.BlockNum = IngrawData.BlockNum;
            return m_sRawData_TR5;

        }




        /// <summary>
        /// Public reusable instances returned by the methods above; callers can fill extra members
        /// here before calling a Get method, and those members survive because only the listed
        /// fields are assigned.
        /// </summary>
        public Td5xFibCom_CS.dll.Td5xCom.CSetR5Header_Data m_sHeaderData_RTR5 = new Td5xFibCom_CS.dll.Td5xCom.CSetR5Header_Data();
        public Td5xFibCom_CS.dll.Td5xCom.CSet5sHeader_Data m_sHeaderData_TR5S = new Td5xFibCom_CS.dll.Td5xCom.CSet5sHeader_Data();
        public CSetAll5Header_Data m_sHeaderData_ALL = new CSetAll5Header_Data();

        public Td5xFibCom_CS.dll.Td5xCom.CSet5sRawData_Data m_sRawData_TR5S = new Td5xFibCom_CS.dll.Td5xCom.CSet5sRawData_Data();
        public Td5xFibCom_CS.dll.Td5xCom.CSetR5RawData_Data m_sRawData_RTR5 = new Td5xFibCom_CS.dll.Td5xCom.CSetR5RawData_Data();
        public Td5xFibCom_CS.dll.Td5xCom.CSet5RawData_Data m_sRawData_TR5 = new Td5xFibCom_CS.dll.Td5xCom.CSet5RawData_Data();

    }



    /// <summary>
    /// Maps device headers and raw blocks between the common shape and each model's own type; its
    /// results live in the shared fields at the end of the class.
    /// </summary>
    public class CGetAll5HeaderFunc
    {



        /// <summary>
        /// The TR5 header has no remote name, channel types or limits, so only timing, mode,
        /// machine, battery and byte-count fields are mapped.
        /// </summary>
        public Td5xFibCom_CS.dll.Td5xCom.CGet5HeaderData_Data GetHeaderInfo_TR5(CGetAll5Header_Data IngHeaderData)
        {
            m_gHeaderData_TR5.Interval = IngHeaderData.Interval;
            // The common UserNameStr lands in the TR5 field ch1NameStr; ChgHeaderData_TR5ToALL
            // maps it back the same way.
            m_gHeaderData_TR5.ch1NameStr = IngHeaderData.UserNameStr;
            m_gHeaderData_TR5.RecStartTime = IngHeaderData.RecStartTime;
            m_gHeaderData_TR5.MachineType = IngHeaderData.MachineType;
            m_gHeaderData_TR5.FromEndTime1 = IngHeaderData.FromEndTime1;
            m_gHeaderData_TR5.BatteryTime = IngHeaderData.BatteryTime;
            m_gHeaderData_TR5.RecStartMode = IngHeaderData.RecStartMode;
            m_gHeaderData_TR5.RecMode = IngHeaderData.RecMode;

            m_gHeaderData_TR5.ByteCount = IngHeaderData.ByteCount;
            m_gHeaderData_TR5.AllByteCount = IngHeaderData.AllByteCount;

            return m_gHeaderData_TR5;
        }



        /// <summary>
        /// Copies the RTR5 subset of the common header, including the two channel types,
        /// CMachineNumber, WrFreq, totals and MoisSlope.
        /// </summary>
        public Td5xFibCom_CS.dll.Td5xCom.CGetR5Header_Data GetHeaderInfo_RTR5(CGetAll5Header_Data IngHeaderData)
        {
            m_gHeaderData_RTR5.Interval = IngHeaderData.Interval;
            m_gHeaderData_RTR5.UserNameStr = IngHeaderData.UserNameStr;
            m_gHeaderData_RTR5.RemoteNameStr = IngHeaderData.RemoteNameStr;
            m_gHeaderData_RTR5.RecStartTime = IngHeaderData.RecStartTime;
            m_gHeaderData_RTR5.chType2 = IngHeaderData.chType2;
            m_gHeaderData_RTR5.chType1 = IngHeaderData.chType1;
            m_gHeaderData_RTR5.MachineType = IngHeaderData.MachineType;
            m_gHeaderData_RTR5.FromEndTime1 = IngHeaderData.FromEndTime1;
            m_gHeaderData_RTR5.BatteryTime = IngHeaderData.BatteryTime;
            m_gHeaderData_RTR5.RecStartMode = IngHeaderData.RecStartMode;
            m_gHeaderData_RTR5.RecMode = IngHeaderData.RecMode;
            m_gHeaderData_RTR5.FromEndTime2 = IngHeaderData.FromEndTime2;
            m_gHeaderData_RTR5.Unit = IngHeaderData.Unit;
            m_gHeaderData_RTR5.CMachineNumber = IngHeaderData.CMachineNumber;
            m_gHeaderData_RTR5.WrFreq = IngHeaderData.WrFreq;
            // For MachineType 88 each RTR5 limit holds two bytes: humidity in the high byte and
            // temperature in the low byte. ChgHeaderData_RTR5ToALL splits them apart again.
            if (IngHeaderData.MachineType != 88)
            {
                m_gHeaderData_RTR5.LTempr = IngHeaderData.LTempr;
                m_gHeaderData_RTR5.UTempr = IngHeaderData.UTempr;
            }
            else
            {
                // Humidity is stored first so the next line can shift it into the high byte.
                // Example: LHumi 0x12 and LTempr 0x34 give (0x12 << 8) + 0x34 = 0x1234.
                // Convert.ToUInt16 throws OverflowException if the sum is above 65535.
                m_gHeaderData_RTR5.LTempr = Convert.ToUInt16(IngHeaderData.LHumi);
                m_gHeaderData_RTR5.LTempr = Convert.ToUInt16((m_gHeaderData_RTR5.LTempr << 8) + IngHeaderData.LTempr);
                m_gHeaderData_RTR5.UTempr = Convert.ToUInt16(IngHeaderData.UHumi);
                m_gHeaderData_RTR5.UTempr = Convert.ToUInt16((m_gHeaderData_RTR5.UTempr << 8) + IngHeaderData.UTempr);
            }
            // These fields are copied the same way for every machine type.
            m_gHeaderData_RTR5.prFlag = IngHeaderData.prFlag;
            m_gHeaderData_RTR5.TotalL = IngHeaderData.TotalL;
            m_gHeaderData_RTR5.TotalH = IngHeaderData.TotalH;
            m_gHeaderData_RTR5.ByteCount = IngHeaderData.ByteCount;
            m_gHeaderData_RTR5.AllByteCount = IngHeaderData.AllByteCount;
            m_gHeaderData_RTR5.MoisSlope = IngHeaderData.MoisSlope;
            return m_gHeaderData_RTR5;
        }


        /// <summary>
        /// Copies the TR5S subset, including moving average, limit judgement, alarm LED and clear
        /// flag, maximum record cycle, MCode and reset count. Limits are copied unpacked.
        /// </summary>
        public Td5xFibCom_CS.dll.Td5xCom.CGet5sHeader_Data GetHeaderInfo_TR5S(CGetAll5Header_Data IngHeaderData)
        {
            m_gHeaderData_TR5S.Interval = IngHeaderData.Interval;
            m_gHeaderData_TR5S.UserNameStr = IngHeaderData.UserNameStr;
            m_gHeaderData_TR5S.RemoteNameStr = IngHeaderData.RemoteNameStr;
            m_gHeaderData_TR5S.RecStartTime = IngHeaderData.RecStartTime;
            m_gHeaderData_TR5S.chType2 = IngHeaderData.chType2;
            m_gHeaderData_TR5S.chType1 = IngHeaderData.chType1;
            m_gHeaderData_TR5S.MachineType = IngHeaderData.MachineType;
            m_gHeaderData_TR5S.MvAvrg = IngHeaderData.MvAvrg;
            m_gHeaderData_TR5S.FromEndTime1 = IngHeaderData.FromEndTime1;
            m_gHeaderData_TR5S.BatteryTime = IngHeaderData.BatteryTime;
            m_gHeaderData_TR5S.RecStartMode = IngHeaderData.RecStartMode;
            m_gHeaderData_TR5S.RecMode = IngHeaderData.RecMode;
            m_gHeaderData_TR5S.FromEndTime2 = IngHeaderData.FromEndTime2;
            m_gHeaderData_TR5S.Unit = IngHeaderData.Unit;
            m_gHeaderData_TR5S.LimitJdg = IngHeaderData.LimitJdg;
            m_gHeaderData_TR5S.LTempr = IngHeaderData.LTempr;
            m_gHeaderData_TR5S.UTempr = IngHeaderData.UTempr;
            m_gHeaderData_TR5S.ArmLED = IngHeaderData.ArmLED;
            m_gHeaderData_TR5S.MaxRecCycle = IngHeaderData.MaxRecCycle;
            m_gHeaderData_TR5S.ArmClearFlag = IngHeaderData.ArmClearFlag;

            m_gHeaderData_TR5S.ByteCount = IngHeaderData.ByteCount;
            m_gHeaderData_TR5S.AllByteCount = IngHeaderData.AllByteCount;

            m_gHeaderData_TR5S.MCode = IngHeaderData.MCode;
            m_gHeaderData_TR5S.ResetCount = IngHeaderData.ResetCount;
            // The common AllPulseCount is stored under the model's name TotalPulse.
            m_gHeaderData_TR5S.TotalPulse = IngHeaderData.AllPulseCount; 

            return m_gHeaderData_TR5S;

        }


        /// <summary>
        /// Assigns rawData, sumData and RecvBlockNumber from the common raw block into the TR5
        /// instance.
        /// </summary>
        public Td5xFibCom_CS.dll.Td5xCom.CGet5RawData_Data GetRawDataInfo_TR5(CGetAll5RawData_Data IngRawData)
        {
            m_gRawData_TR5.rawData = IngRawData.rawData;
            m_gRawData_TR5.sumData = IngRawData.sumData;
            m_gRawData_TR5.RecvBlockNumber = IngRawData.RecvBlockNumber;
            return m_gRawData_TR5;
        }

        public Td5xFibCom_CS.dll.Td5xCom.CGetR5RawData_Data GetRawDataInfo_RTR5(Td5xFibCom_CS.dll.Td5xCom.CGetR5RawData_Data IngRawData)
        {
            m_gRawData_RTR5.rawData = IngRawData.rawData;
            // sumData passes through Convert.ToUInt16, which throws OverflowException for a value
            // outside 0 to 65535 instead of truncating it.
            m_gRawData_RTR5.sumData = Convert.ToUInt16(IngRawData.sumData);
            m_gRawData_RTR5.RecvBlockNumber = IngRawData.RecvBlockNumber;
            return m_gRawData_RTR5;
        }

        /// <summary>
        /// Takes the TR5S type itself, not the common shape, and returns the shared TR5S instance
        /// with the three fields reassigned.
        /// </summary>
        public Td5xFibCom_CS.dll.Td5xCom.CGet5sRawData_Data GetRawDataInfo_TR5S(Td5xFibCom_CS.dll.Td5xCom.CGet5sRawData_Data IngRawData)
        {

            m_gRawData_TR5S.rawData = IngRawData.rawData;
            m_gRawData_TR5S.sumData = Convert.ToUInt16(IngRawData.sumData);
            m_gRawData_TR5S.RecvBlockNumber = IngRawData.RecvBlockNumber;
            return m_gRawData_TR5S;




        }



        /****************/
        public CGetAll5Header_Data ChgHeaderData_TR5ToALL(Td5xFibCom_CS.dll.Td5xCom.CGet5HeaderData_Data hData)
        {
            // TR5 headers lack several common fields, so fixed values fill them: remote name
            // empty, chType2 0, chType1 13 and Unit 0. Fields it never touches, such as the limits
            // or CMachineNumber, keep their values from the previous conversion.
            m_gHeaderData_ALL.Interval = hData.Interval;
            m_gHeaderData_ALL.UserNameStr = hData.ch1NameStr;
            m_gHeaderData_ALL.RemoteNameStr = "";
            m_gHeaderData_ALL.chType2 = 0;
            m_gHeaderData_ALL.chType1 = 13;
            m_gHeaderData_ALL.RecStartTime = hData.RecStartTime;
            m_gHeaderData_ALL.MachineType = hData.MachineType;
            m_gHeaderData_ALL.FromEndTime1 = hData.FromEndTime1;
            // FromEndTime2 is derived as the low 16 bits of FromEndTime1. Example: 0x00012345
            // becomes 0x2345.
            m_gHeaderData_ALL.FromEndTime2 = (uint)(hData.FromEndTime1 & 0xffff);
            m_gHeaderData_ALL.BatteryTime = hData.BatteryTime;
            m_gHeaderData_ALL.RecStartMode = hData.RecStartMode;
            m_gHeaderData_ALL.RecMode = hData.RecMode;
            m_gHeaderData_ALL.Unit = 0;

            m_gHeaderData_ALL.ByteCount = hData.ByteCount;
            m_gHeaderData_ALL.AllByteCount = hData.AllByteCount;


            return m_gHeaderData_ALL;
        }

        /// <summary>
        /// Copies the TR5S header into the shared common instance, then replaces the remote name
        /// for two channel types.
        /// </summary>
        public CGetAll5Header_Data ChgHeaderData_TR5SToALL(Td5xFibCom_CS.dll.Td5xCom.CGet5sHeader_Data hData)
        {
            m_gHeaderData_ALL.Interval = hData.Interval;
            m_gHeaderData_ALL.UserNameStr = hData.UserNameStr;
            // Cleared first so that channel types other than 77 and 78 never keep a remote name
            // from an earlier conversion.
            m_gHeaderData_ALL.RemoteNameStr = "";
            m_gHeaderData_ALL.RecStartTime = hData.RecStartTime;
            m_gHeaderData_ALL.chType2 = hData.chType2;
            m_gHeaderData_ALL.chType1 = hData.chType1;
            m_gHeaderData_ALL.MachineType = hData.MachineType;
            m_gHeaderData_ALL.FromEndTime1 = hData.FromEndTime1;
            m_gHeaderData_ALL.BatteryTime = hData.BatteryTime;
            m_gHeaderData_ALL.RecStartMode = hData.RecStartMode;
            m_gHeaderData_ALL.RecMode = hData.RecMode;
            m_gHeaderData_ALL.FromEndTime2 = hData.FromEndTime2;
            m_gHeaderData_ALL.Unit = hData.Unit;

            m_gHeaderData_ALL.LTempr = hData.LTempr;
            m_gHeaderData_ALL.UTempr = hData.UTempr;

            m_gHeaderData_ALL.ByteCount = hData.ByteCount;
            m_gHeaderData_ALL.AllByteCount = hData.AllByteCount;

            m_gHeaderData_ALL.MvAvrg = hData.MvAvrg;
            m_gHeaderData_ALL.LimitJdg = hData.LimitJdg;
            m_gHeaderData_ALL.ArmLED = hData.ArmLED;
            m_gHeaderData_ALL.MaxRecCycle = hData.MaxRecCycle;

            m_gHeaderData_ALL.ArmClearFlag = hData.ArmClearFlag;

            m_gHeaderData_ALL.MCode = hData.MCode;
            m_gHeaderData_ALL.ResetCount = hData.ResetCount;
            m_gHeaderData_ALL.AllPulseCount = hData.TotalPulse;

            // For chType1 77 or 78 the remote-name field carries the pulse total as decimal text.
            // Example: AllPulseCount 1500 gives "1500".
            if((hData.chType1 == 77) ||
                (hData.chType1 == 78)){

                m_gHeaderData_ALL.RemoteNameStr = m_gHeaderData_ALL.AllPulseCount.ToString();
                    
            }

            return m_gHeaderData_ALL;
        }

        /// <summary>
        /// Copies the RTR5 header into the common shape; for MachineType 88 it then undoes the byte
        /// packing done by GetHeaderInfo_RTR5.
        /// </summary>
        public CGetAll5Header_Data ChgHeaderData_RTR5ToALL(Td5xFibCom_CS.dll.Td5xCom.CGetR5Header_Data hData)
        {
            m_gHeaderData_ALL.Interval = hData.Interval;
            m_gHeaderData_ALL.UserNameStr = hData.UserNameStr;
            m_gHeaderData_ALL.RemoteNameStr = hData.RemoteNameStr;
            m_gHeaderData_ALL.RecStartTime = hData.RecStartTime;
            m_gHeaderData_ALL.chType2 = hData.chType2;
            m_gHeaderData_ALL.chType1 = hData.chType1;
            m_gHeaderData_ALL.MachineType = hData.MachineType;
            m_gHeaderData_ALL.FromEndTime1 = hData.FromEndTime1;
            m_gHeaderData_ALL.BatteryTime = hData.BatteryTime;
            m_gHeaderData_ALL.RecStartMode = hData.RecStartMode;
            m_gHeaderData_ALL.RecMode = hData.RecMode;
            m_gHeaderData_ALL.FromEndTime2 = hData.FromEndTime2;
            m_gHeaderData_ALL.Unit = hData.Unit;
            m_gHeaderData_ALL.CMachineNumber = hData.CMachineNumber;
            m_gHeaderData_ALL.WrFreq = hData.WrFreq;
            m_gHeaderData_ALL.LTempr = hData.LTempr;
            m_gHeaderData_ALL.UTempr = hData.UTempr;
            m_gHeaderData_ALL.prFlag = hData.prFlag;

            m_gHeaderData_ALL.TotalL = hData.TotalL;
            m_gHeaderData_ALL.TotalH = hData.TotalH;
            m_gHeaderData_ALL.ByteCount = hData.ByteCount;
            m_gHeaderData_ALL.AllByteCount = hData.AllByteCount;
            m_gHeaderData_ALL.MoisSlope = hData.MoisSlope;

            // The test reads MachineType from the shared instance, which was assigned from hData
            // just above.
            if (m_gHeaderData_ALL.MachineType == 88)
            {

                // LHumi must be taken before LTempr is overwritten on the next line. Example:
                // 0x1234 gives LHumi 0x12 and LTempr 0x34. The same is done for the upper limit.
                m_gHeaderData_ALL.LHumi = Convert.ToByte((m_gHeaderData_ALL.LTempr & 0xff00) >> 8);
                m_gHeaderData_ALL.LTempr = Convert.ToByte((m_gHeaderData_ALL.LTempr & 0xff));
                m_gHeaderData_ALL.UHumi = Convert.ToByte((m_gHeaderData_ALL.UTempr & 0xff00) >> 8);
                m_gHeaderData_ALL.UTempr = Convert.ToByte((m_gHeaderData_ALL.UTempr & 0xff));
            }

            return m_gHeaderData_ALL;
        }



        /// <summary>
        /// Assigns the TR5 raw block's three fields into the shared common raw instance.
        /// </summary>
        public CGetAll5RawData_Data ChgRawData_TR5ToALL(Td5xFibCom_CS.dll.Td5xCom.CGet5RawData_Data gData)
        {

            m_gRawData_ALL.rawData = gData.rawData;
            m_gRawData_ALL.sumData = gData.sumData;
            m_gRawData_ALL.RecvBlockNumber = gData.RecvBlockNumber;

            return m_gRawData_ALL;


        }

        public CGetAll5RawData_Data ChgRawData_RTR5ToALL(Td5xFibCom_CS.dll.Td5xCom.CGetR5RawData_Data gData)
        {

            m_gRawData_ALL.rawData = gData.rawData;
            // sumData is widened to unsigned 32-bit through Convert.ToUInt32 to fit the common
            // field.
            m_gRawData_ALL.sumData = Convert.ToUInt32(gData.sumData);
            m_gRawData_ALL.RecvBlockNumber = gData.RecvBlockNumber;

            return m_gRawData_ALL;
        }

        /// <summary>
        /// Same mapping as the RTR5 version, for TR5S raw blocks.
        /// </summary>
        public CGetAll5RawData_Data ChgRawData_TR5SToALL(Td5xFibCom_CS.dll.Td5xCom.CGet5sRawData_Data gData)
        {

            m_gRawData_ALL.rawData = gData.rawData;
            m_gRawData_ALL.sumData = Convert.ToUInt32(gData.sumData);
            m_gRawData_ALL.RecvBlockNumber = gData.RecvBlockNumber;

            return m_gRawData_ALL;

        }



        /*********/

        public Td5xFibCom_CS.dll.Td5xCom.CGet5HeaderData_Data m_gHeaderData_TR5 = new Td5xFibCom_CS.dll.Td5xCom.CGet5HeaderData_Data();
        /// <summary>
        /// Public instances reused as return values; each call overwrites only the fields that
        /// method assigns.
        /// </summary>
        public Td5xFibCom_CS.dll.Td5xCom.CGetR5Header_Data m_gHeaderData_RTR5 = new Td5xFibCom_CS.dll.Td5xCom.CGetR5Header_Data();
        public Td5xFibCom_CS.dll.Td5xCom.CGet5sHeader_Data m_gHeaderData_TR5S = new Td5xFibCom_CS.dll.Td5xCom.CGet5sHeader_Data();
        /// <summary>
        /// Shared by all three header-to-common converters, so its unassigned fields show the last
        /// converter's data.
        /// </summary>
        public CGetAll5Header_Data m_gHeaderData_ALL = new CGetAll5Header_Data();


        public Td5xFibCom_CS.dll.Td5xCom.CGet5RawData_Data m_gRawData_TR5 = new Td5xFibCom_CS.dll.Td5xCom.CGet5RawData_Data();
        public Td5xFibCom_CS.dll.Td5xCom.CGetR5RawData_Data m_gRawData_RTR5 = new Td5xFibCom_CS.dll.Td5xCom.CGetR5RawData_Data();
        public Td5xFibCom_CS.dll.Td5xCom.CGet5sRawData_Data m_gRawData_TR5S = new Td5xFibCom_CS.dll.Td5xCom.CGet5sRawData_Data();
        /// <summary>
        /// Shared in the same way by the three raw-data-to-common converters.
        /// </summary>
        public CGetAll5RawData_Data m_gRawData_ALL = new CGetAll5RawData_Data();


    }
}
