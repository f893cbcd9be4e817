// Stand-in for the absent vendor device library Td5xFibCom_CS, written from the callers in this
// repository (TR5xS/src). Only the members the project uses exist; names and types follow
// the call sites. This file: record headers (GET, filled by Td5x_CS) and header requests (SET).
using System.Runtime.InteropServices;

namespace Td5xFibCom_CS.dll.Td5xCom
{
    /// <summary>TR5xS / TR5xi / TR55i record header, filled by Td*_Get5sHeader_FibCom.</summary>
    public class CGet5sHeader_Data
    {
        public ushort Interval;
        public string UserNameStr;
        public string RemoteNameStr;
        public byte[] RecStartTime;
        public byte chType2;
        public byte chType1;
        public byte MachineType;
        public ushort FromEndTime1;
        public uint BatteryTime;
        public byte RecStartMode;
        public byte RecMode;
        public uint FromEndTime2;
        public byte Unit;
        public ushort LTempr;
        public ushort UTempr;
        public ushort ByteCount;
        public ushort AllByteCount;
        public byte MvAvrg;
        public ushort LimitJdg;
        public byte ArmLED;
        public byte MaxRecCycle;
        public byte ArmClearFlag;
        public byte MCode;
        public byte ResetCount;
        public uint TotalPulse;

        public CGet5sHeader_Data()
        {
            RecStartTime = new byte[15];
        }

        /// <summary>Defaults as the project's mirror CGetAll5Header_Data.InitDef: interval 600,
        /// chType1 0x0D, MachineType 0x51, MaxRecCycle 10, everything else cleared.</summary>
        public void InitDef()
        {
            Interval = 600;
            UserNameStr = string.Empty;
            RemoteNameStr = string.Empty;
            RecStartTime = new byte[15];
            chType2 = 0x00;
            chType1 = 0x0D;
            MachineType = 0x51;
            FromEndTime1 = 0;
            BatteryTime = 0;
            RecStartMode = 0;
            RecMode = 0x00;
            FromEndTime2 = 0;
            Unit = 0;
            LTempr = 0;
            UTempr = 0;
            ByteCount = 0;
            AllByteCount = 0;
            MvAvrg = 0;
            LimitJdg = 0;
            ArmLED = 0;
            MaxRecCycle = 10;
            ArmClearFlag = 0;
            MCode = 0;
            ResetCount = 0;
            TotalPulse = 0;
        }
    }

    /// <summary>
    /// RTR-5x / RVR-5x record header, filled by Td*_GetR5Header_FibCom. It is also passed by
    /// reference ([In, Out]) as R5HEADERTYPE* to the native CFile*_CS1.dll exporters, so it has a
    /// fixed sequential layout. The vendor's R5HEADERTYPE is not in the repository; this layout is
    /// our own (field order of the project's mirror CGetAll5Header_Data, natural alignment, ANSI
    /// strings) and a C stand-in must mirror it exactly:
    /// <code>
    /// typedef struct {                    // offset size
    ///     unsigned short Interval;        //   0    2
    ///     char UserNameStr[32];           //   2   32  NUL-terminated
    ///     char RemoteNameStr[32];         //  34   32  NUL-terminated
    ///     unsigned char RecStartTime[15]; //  66   15
    ///     unsigned char chType2;          //  81    1
    ///     unsigned char chType1;          //  82    1
    ///     unsigned char MachineType;      //  83    1
    ///     unsigned short FromEndTime1;    //  84    2
    ///                                     //  86    2  padding
    ///     unsigned int BatteryTime;       //  88    4
    ///     unsigned char RecStartMode;     //  92    1
    ///     unsigned char RecMode;          //  93    1
    ///                                     //  94    2  padding
    ///     unsigned int FromEndTime2;      //  96    4
    ///     unsigned char Unit;             // 100    1
    ///     unsigned char CMachineNumber;   // 101    1
    ///     unsigned char WrFreq;           // 102    1
    ///                                     // 103    1  padding
    ///     unsigned short LTempr;          // 104    2
    ///     unsigned short UTempr;          // 106    2
    ///     unsigned char prFlag;           // 108    1
    ///     unsigned char TotalL;           // 109    1
    ///     unsigned char TotalH;           // 110    1
    ///                                     // 111    1  padding
    ///     unsigned short ByteCount;       // 112    2
    ///     unsigned short AllByteCount;    // 114    2
    ///     unsigned short MoisSlope;       // 116    2
    ///                                     // 118    2  padding; total size 120
    /// } R5HEADERTYPE;
    /// </code>
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CGetR5Header_Data
    {
        public ushort Interval;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UserNameStr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string RemoteNameStr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public byte[] RecStartTime;
        public byte chType2;
        public byte chType1;
        public byte MachineType;
        public ushort FromEndTime1;
        public uint BatteryTime;
        public byte RecStartMode;
        public byte RecMode;
        public uint FromEndTime2;
        public byte Unit;
        public byte CMachineNumber;
        public byte WrFreq;
        public ushort LTempr;
        public ushort UTempr;
        public byte prFlag;
        public byte TotalL;
        public byte TotalH;
        public ushort ByteCount;
        public ushort AllByteCount;
        public ushort MoisSlope;

        public CGetR5Header_Data()
        {
            RecStartTime = new byte[15];
        }

        /// <summary>Clears every field; RecStartTime becomes 15 zero bytes.</summary>
        public void Clear()
        {
            Interval = 0;
            UserNameStr = string.Empty;
            RemoteNameStr = string.Empty;
            RecStartTime = new byte[15];
            chType2 = 0;
            chType1 = 0;
            MachineType = 0;
            FromEndTime1 = 0;
            BatteryTime = 0;
            RecStartMode = 0;
            RecMode = 0;
            FromEndTime2 = 0;
            Unit = 0;
            CMachineNumber = 0;
            WrFreq = 0;
            LTempr = 0;
            UTempr = 0;
            prFlag = 0;
            TotalL = 0;
            TotalH = 0;
            ByteCount = 0;
            AllByteCount = 0;
            MoisSlope = 0;
        }

        /// <summary>Clear() plus the defaults of the project's mirror CGetAll5Header_Data.InitDef:
        /// interval 600, chType1 0x0D, MachineType 0x51.</summary>
        public void InitDef()
        {
            Clear();
            Interval = 600;
            chType1 = 0x0D;
            MachineType = 0x51;
        }
    }

    /// <summary>Old TR-5x (TR51/TR52/TR51A) record header, filled by Td*_Get5RecHeaderData_FibCom.</summary>
    public class CGet5HeaderData_Data
    {
        public ushort Interval;
        public string ch1NameStr;
        public byte[] RecStartTime;
        public byte MachineType;
        public ushort FromEndTime1;
        public uint BatteryTime;
        public byte RecStartMode;
        public byte RecMode;
        public ushort ByteCount;
        public ushort AllByteCount;

        public CGet5HeaderData_Data()
        {
            RecStartTime = new byte[15];
        }

        /// <summary>Defaults as the project's mirror CGetAll5Header_Data.InitDef: interval 600,
        /// MachineType 0x51, everything else cleared.</summary>
        public void InitDef()
        {
            Interval = 600;
            ch1NameStr = string.Empty;
            RecStartTime = new byte[15];
            MachineType = 0x51;
            FromEndTime1 = 0;
            BatteryTime = 0;
            RecStartMode = 0;
            RecMode = 0x00;
            ByteCount = 0;
            AllByteCount = 0;
        }
    }

    /// <summary>Request for Td*_Get5sHeader_FibCom.</summary>
    public class CSet5sHeader_Data
    {
        public ushort ParamDataLen;
        public ushort GetDataByteCount;
    }

    /// <summary>Request for Td*_GetR5Header_FibCom.</summary>
    public class CSetR5Header_Data
    {
        public ushort ParamDataLen;
        public ushort GetDataByteCount;
    }
}
