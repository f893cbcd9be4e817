// Stand-in for the absent vendor device library Td5xFibCom_CS, written from the callers in this
// repository (TR5xS/src). Only the members the project uses exist; names and types follow
// the call sites. This file: raw-data blocks, identification, adapter, settings and error data.

namespace Td5xFibCom_CS.dll.Td5xCom
{
    // Raw-data requests (SET): block index and bytes wanted in that block.

    public class CSet5sRawData_Data
    {
        public ushort DataByteCount;
        public int BlockNum;
    }

    public class CSetR5RawData_Data
    {
        public ushort DataByteCount;
        public int BlockNum;
    }

    public class CSet5RawData_Data
    {
        public ushort DataByteCount;
        public int BlockNum;
    }

    // Raw-data replies (GET): 1044-byte payload buffer as in the project's mirror
    // CGetAll5RawData_Data. The old TR5x whole-image read may replace it with a larger array.

    public class CGet5sRawData_Data
    {
        public ushort sumData;
        public byte RecvBlockNumber;
        public byte[] rawData;

        public CGet5sRawData_Data()
        {
            rawData = new byte[1044];
        }
    }

    public class CGetR5RawData_Data
    {
        public ushort sumData;
        public byte RecvBlockNumber;
        public byte[] rawData;

        public CGetR5RawData_Data()
        {
            rawData = new byte[1044];
        }
    }

    public class CGet5RawData_Data
    {
        public uint sumData;
        public byte RecvBlockNumber;
        public byte[] rawData;

        public CGet5RawData_Data()
        {
            rawData = new byte[1044];
        }
    }

    // Identification.

    public class CGet5NowData_Data
    {
        public byte mCodeData;
        public byte DataCollectorID;
    }

    public class CGet5Code_Data
    {
        public ushort m_5Code;
    }

    public class CGet5sCode_Data
    {
        public ushort m_R5Code;
    }

    public class CGetR5Code_Data
    {
        public ushort m_R5Code;
    }

    public class CGetR5SRNumber_Data
    {
        public uint serialNum;
    }

    public class CGetTR50UInfo_Data
    {
        public ushort m_DeviceCode;
    }

    public class CGetTR57CInfo_Data
    {
        public ushort m_MachineCode;
    }

    public class CGetTR57UInfo_Data
    {
        public ushort m_MachineCode;
    }

    public class CGetRemoteCodeTR50U_Data
    {
        public byte[] RemoteCode;

        public CGetRemoteCodeTR50U_Data()
        {
            RemoteCode = new byte[3];
        }
    }

    public class CSetRemoteCodeTR50U_Data
    {
        public byte CheckLight;
    }

    // Adapter link.

    public class CSetTR50UIrDA_Data
    {
        public byte m_BaudRateL;
        public byte m_BaudRateH;
    }

    public class CGetTR50UIrDA_Data
    {
    }

    // Device settings.

    public class CGet55iEEPROM_Data
    {
        public byte IrdaSetting;
        public byte PreheatOut;
        public ushort PreheatTime;
        public byte PulseKind;
        public byte PulsePorlarity;
        public byte PulseChtrFilter;
    }

    public class CGet5iIrDA_Data
    {
        public byte IrdaSetting;
    }

    public class CGet5sArmTime_Data
    {
        public uint armTime;
    }

    public class CSetSensor_Data
    {
        public byte ch1Kind;
    }

    public class CGetSensor_Data
    {
    }

    public class CGetAdjustment_Data
    {
    }

    public class CSetAdjustment_Data
    {
    }

    /// <summary>Adjustment history: two 40-byte halves (subCmd 0 and 2) in one 80-byte buffer.</summary>
    public class CGetAdjustmentHist_Data
    {
        public byte[] histData;

        public CGetAdjustmentHist_Data()
        {
            histData = new byte[80];
        }
    }

    public class CSetAdjustmentHist_Data
    {
        public byte[] histData;

        public CSetAdjustmentHist_Data()
        {
            histData = new byte[80];
        }
    }

    // Errors.

    /// <summary>Error report of the last communication, filled by TdTR50U_ComError.</summary>
    public class ErrorInfoData
    {
        public int m_Error_All;
        public int[] m_Error_TR5;
        public int[] m_Error_RTR5;

        public ErrorInfoData()
        {
            m_Error_TR5 = new int[1];
            m_Error_RTR5 = new int[1];
        }
    }
}
