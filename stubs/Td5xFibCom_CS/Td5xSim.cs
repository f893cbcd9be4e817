// Stand-in for the absent vendor device library: one simulated adapter with one simulated logger
// on it, written from the callers in this repository (TR5xS/src). Td5x_CS hands every
// operation to Td5xSim.Call. It answers as the callers expect; it models no device firmware.
//
// What is attached is read from the environment on every operation:
//   TD5X_PORT    the adapter, by the program's ComPortKind names: TR50U (default), RTR57U, TR50C,
//                RTR57C. Any other value (e.g. "none") means nothing is plugged in. Only the
//                attached adapter's transport answers (TdTR50U_, TdTR57U_, TdTR50C_, TdTR57C_).
//   TD5X_COM     the COM number an RS-232C adapter (TR50C, RTR57C) sits on; default 1.
//   TD5X_LOGGER  the logger on the adapter, by the program's ComMachineKind names (TR51, TR51A, TR52,
//                TR51S, TR52S, TR51i, TR52i, TR55i_TC, TR55i_Pt, TR55i_A, TR55i_V, TR55i_PLS,
//                RTR51, RTR52, RTR52PT, RTR53, RVR52, RVR52A); default TR52S. "none" (or an unknown
//                name) means an adapter with no logger on it.
//   TD5X_STATE   the state file; default td5x_sim_state.txt in the user's temp folder.
//
// State file: a text file with one "Field=value" line per field of State below (numbers in
// decimal, strings URI-escaped, byte arrays in base64, times in Unix seconds UTC). It is read
// before and written after every operation, so a later run finds what an earlier one set and
// recorded. A file that belongs to another model than TD5X_LOGGER names is replaced by a fresh
// state for that model; with no logger attached the file's logger state is left as it is.
//
// Recording: a start sets the time of the first sample to now plus the wait time the caller sends
// (immediate or programmed start; TR55i pulse counts one interval later). It then samples every
// Interval seconds until it is stopped or, in one-time mode, its memory of 32000 bytes is full
// (16000 readings; 8000 on RTR53 and for events); endless mode keeps the newest readings. Values
// are computed from each sample's time (a daily sine) and encoded as the program reads them.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Td5xFibCom_CS.dll.Td5xCom
{
    internal sealed class Td5xSim
    {
        private const int ComErrAll = -1000;       // dDef_Common.ComErr_All: nothing answered
        private const int NoDataRTR5 = -203;       // dDef_Common.NoDataErr_RTR5x
        private const int NoDataTR5 = -302;        // dDef_Common.NoGetDataErr_TR5x
        private const int Memory = 32000;          // bytes of recorded data a logger holds

        private static readonly object Gate = new object();

        /// <summary>
        /// A logger model. Set is its command set: 'O' old TR5x, 'S' TR5xS/TR5xi/TR55i, 'R' RTR/RVR.
        /// Code answers Get5Code through a TR-50x (old) or Get5sCode/GetR5Code; Detail answers
        /// Get5Code through an RTR-57x (old) or Get55iCode (TR55i). Type is the header MachineType.
        /// </summary>
        private sealed class Model
        {
            public string Name;
            public char Set;
            public ushort Code, Detail;
            public byte Type, Ch1, Ch2, Unit, TotalL;
        }

        private static Model M(string name, char set, ushort code, ushort detail, byte type, byte ch1,
            byte ch2 = 0, byte unit = 0, byte totalL = 0)
        {
            return new Model
            {
                Name = name, Set = set, Code = code, Detail = detail, Type = type, Ch1 = ch1, Ch2 = ch2,
                Unit = unit, TotalL = totalL
            };
        }

        // Codes as in dDef_Common (Def_*_HW, Def_TR55i*_MCD, Def_*_Header) and dDefSt.MCODE.
        private static readonly Model[] Models =
        {
            M("TR51", 'O', 0x0051, 0x51F0, 0x51, 0x0D),
            M("TR51A", 'O', 0x0050, 0x50F0, 0x50, 0x0D),
            M("TR52", 'O', 0x0052, 0x52F0, 0x52, 0x0D),
            M("TR51S", 'S', 0x50F0, 0, 0x51, 0x0D),
            M("TR52S", 'S', 0x52F0, 0, 0x52, 0x0D),
            M("TR51i", 'S', 0x7104, 0, 0x51, 0x0D),
            M("TR52i", 'S', 0x7204, 0, 0x52, 0x0D),
            M("TR55i_TC", 'S', 0x0475, 0x5501, 0xB1, 0x0D, unit: 0x10),
            M("TR55i_Pt", 'S', 0x0475, 0x5502, 0xB2, 0x0D, unit: 0x50),
            M("TR55i_A", 'S', 0x0475, 0x5503, 0xB3, 0x80),
            M("TR55i_V", 'S', 0x0475, 0x5504, 0xB4, 0x90),
            M("TR55i_PLS", 'S', 0x0475, 0x5505, 0xB5, 0x4E),
            M("RTR51", 'R', 0x2404, 0, 0x53, 0x0D),
            M("RTR52", 'R', 0x2504, 0, 0x54, 0x0D),
            M("RTR52PT", 'R', 0x2504, 0, 0x54, 0x0D, totalL: 0x68),
            M("RTR53", 'R', 0x3504, 0, 0x58, 0x0D, 0xD0),
            M("RVR52", 'R', 0x3304, 0, 0x59, 86),
            M("RVR52A", 'R', 0x4604, 0, 0x5A, 86),
        };

        /// <summary>What the logger keeps: its settings, memos, recording and the last error.</summary>
        private sealed class State
        {
            public string Model = "";
            public int LastError;
            public string Name = "";
            public ushort Interval = 600, LimitJdg, LTempr, UTempr, PreheatTime;
            public byte ChType1 = 0x0D, ChType2, MvAvrg, StartMode, RecMode, Unit, ArmLed, MaxRecCycle = 10;
            public byte ArmClearFlag, MCode, PrFlag, TotalL, Irda, PreheatOut, PulseKind, PulsePolarity;
            public byte ChtrFilter, Sensor, Lcd;
            public byte[] StartTime = new byte[15], Memo = new byte[64], AplMemo = new byte[64];
            public byte[] AdjHist = new byte[80];
            // Times of the first sample, the stop, the last alarm clear and the last header read,
            // which selected SnapBytes bytes for the raw-data reads.
            public long RecFirst, RecEnd, ArmCleared, SnapTime;
            public ushort SnapBytes;
        }

        private readonly object[] a;
        private readonly string transport, path;
        private readonly int com;
        private readonly Model m;
        private readonly long now;
        private State s;

        private Td5xSim(object[] args)
        {
            a = args;
            now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            string kind = Env("TD5X_PORT", "TR50U").ToUpperInvariant();
            transport = kind == "TR50U" || kind == "TR50C" ? kind : kind == "RTR57U" || kind == "RTR57C"
                ? kind.Substring(1) : null;
            com = int.TryParse(Env("TD5X_COM", "1"), out int c) ? c : 1;
            string logger = Env("TD5X_LOGGER", "TR52S");
            m = Models.FirstOrDefault(x => string.Equals(x.Name, logger, StringComparison.OrdinalIgnoreCase));
            path = Env("TD5X_STATE", Path.Combine(Path.GetTempPath(), "td5x_sim_state.txt"));
            s = Load(path);
            if (m != null && s.Model != m.Name)
            {
                s = new State
                {
                    Model = m.Name, ChType1 = m.Ch1, ChType2 = m.Ch2, Unit = m.Unit, TotalL = m.TotalL,
                    MCode = Tr55i ? m.Type : (byte)0, Memo = FactoryMemo()
                };
            }
        }

        /// <summary>
        /// Runs one Td5x_CS operation: op is the method name (e.g. "TdTR57C_Get5sHeader_FibCom"),
        /// args its arguments. Returns 1 when the device answered, 0 when not (the int results of
        /// IsConnect and RTROpenComm follow the same rule).
        /// </summary>
        internal static int Call(string op, object[] args)
        {
            int sep = op.IndexOf('_');
            lock (Gate)
            {
                var sim = new Td5xSim(args);
                int ret = sim.Run(op.Substring(2, sep - 2), op.Substring(sep + 1).Replace("_FibCom", ""));
                sim.Save();
                return ret;
            }
        }

        private bool Old => m.Set == 'O';
        private bool Tr55i => m.Set == 'S' && m.Detail != 0;
        private bool Pulse => s.ChType1 == 0x4D || s.ChType1 == 0x4E || s.ChType1 == 72 || s.ChType1 == 76;
        private int Size => m.Type == 0x58 || s.ChType1 == 0x45 ? 4 : 2;   // RTR53 and events: 4 bytes

        private int Run(string tp, string op)
        {
            switch (op)
            {
                case "ComError":           // the TdTR50U_ variant serves every adapter
                    return ComError((ErrorInfoData)a[0]);
                case "InitDummyRead":
                case "RTRCloseComm":
                    return 0;
                case "IsConnect":
                    return transport == "TR50U" ? 1 : 0;
                case "RTROpenComm":
                    return (transport == "TR50C" || transport == "TR57C") && I(0) == com ? 1 : 0;
            }
            if (tp != transport)
            {
                return Fail();
            }
            switch (op)
            {
                case "DLLInit":
                    return a.Length == 0 || I(0) == com ? Ok() : Fail();
                case "GetTR50UInfo":
                    ((CGetTR50UInfo_Data)a[0]).m_DeviceCode = 1091;       // dDef_Common.Def_TR50U_HW
                    return Ok();
                case "GetTR57UInfo":
                    ((CGetTR57UInfo_Data)a[0]).m_MachineCode = 0x445;     // dDef_Common.Def_RTR57U_HW
                    return Ok();
                case "GetTR57CInfo":
                    ((CGetTR57CInfo_Data)a[0]).m_MachineCode = 0x43E;     // RTR-57C (ComBase_Port.cs)
                    return Ok();
                case "SetTR50UIrDA":
                    return Ok();
            }
            return m == null ? Fail() : Logger(op, tp == "TR57C" || tp == "TR57U", tp == "TR57U");
        }

        /// <summary>The logger's operations; one its command set lacks fails as unanswered.</summary>
        private int Logger(string op, bool via57, bool via57U)
        {
            bool r5 = m.Set == 'R', s5 = m.Set == 'S';
            switch (op)
            {
                case "GetRemoteCodeForTR50U":
                    ((CGetRemoteCodeTR50U_Data)a[1]).RemoteCode = RemoteCode();
                    return Ok();
                case "Get5NowData":
                    ((CGet5NowData_Data)a[0]).mCodeData = (byte)(Old ? 0 : s5 ? 1 : 2);
                    ((CGet5NowData_Data)a[0]).DataCollectorID = (byte)(via57 ? 1 : 0);
                    return Ok();
                case "Get5Code":
                    if (!Old) break;
                    ((CGet5Code_Data)a[0]).m_5Code = via57 ? m.Detail : m.Code;
                    return Ok();
                case "Get5sCode":
                    if (Old) break;
                    ((CGet5sCode_Data)a[0]).m_R5Code = m.Code;
                    return Ok();
                case "GetR5Code":
                    if (Old) break;
                    ((CGetR5Code_Data)a[0]).m_R5Code = m.Code;
                    return Ok();
                case "Get55iCode":
                    if (!Tr55i) break;
                    ((CGet5sCode_Data)a[0]).m_R5Code = m.Detail;
                    return Ok();
                case "GetR5SRNumber":
                    if (Old) break;
                    ((CGetR5SRNumber_Data)a[0]).serialNum = 0x00A00000u | (Tr55i ? m.Detail : m.Code);
                    return Ok();
                case "Get5sChgComSpeed":
                    return s5 ? Ok() : Fail();

                case "Get5RecHeaderData":
                    if (!Old) break;
                    return OldHeader((CGet5HeaderData_Data)a[1]);
                case "Get5sHeader":
                    if (!s5) break;
                    return Header5s((CSet5sHeader_Data)a[0], (CGet5sHeader_Data)a[1]);
                case "GetR5Header":
                    if (!r5) break;
                    return HeaderR5((CSetR5Header_Data)a[0], (CGetR5Header_Data)a[1]);

                case "Get5RecRawData":
                {
                    if (!Old) break;
                    var q = (CSet5RawData_Data)a[0];
                    var g = (CGet5RawData_Data)a[1];
                    if (via57)
                    {
                        return Block(q.BlockNum, q.DataByteCount, via57U ? 64 : 1024, g.rawData,
                            out g.RecvBlockNumber, out g.sumData);
                    }
                    // A TR-50x hands the whole recording over in one call, in 1024-byte blocks.
                    byte[] w = Window();
                    if (w.Length == 0) return Fail(NoDataTR5);
                    g.rawData = new byte[Math.Max(1044, (w.Length + 1023) / 1024 * 1024)];
                    w.CopyTo(g.rawData, 0);
                    g.RecvBlockNumber = (byte)((w.Length + 1023) / 1024);
                    g.sumData = (uint)w.Sum(x => x);
                    return Ok();
                }
                case "Get5sRawData":
                {
                    if (!s5) break;
                    var q = (CSet5sRawData_Data)a[0];
                    var g = (CGet5sRawData_Data)a[1];
                    int ret = Block(q.BlockNum, q.DataByteCount, 1024, g.rawData, out g.RecvBlockNumber,
                        out uint sum);
                    g.sumData = (ushort)sum;
                    return ret;
                }
                case "GetR5RawData":
                {
                    if (!r5) break;
                    var q = (CSetR5RawData_Data)a[0];
                    var g = (CGetR5RawData_Data)a[1];
                    int ret = Block(q.BlockNum, q.DataByteCount, 1024, g.rawData, out g.RecvBlockNumber,
                        out uint sum);
                    g.sumData = (ushort)sum;
                    return ret;
                }

                case "Get5RecStart":       // (interval, name, start time, start mode, rec mode, wait[, 0x50])
                    if (!Old) break;
                    s.Name = Str(1);
                    return Start(W(0), Bytes(2), B(3), B(4), U(5));
                case "Get5ChgUnit":
                    if (!Old) break;
                    s.Unit = B(0);
                    return Ok();
                case "Get5sRecStartSet":
                    if (!s5) break;
                    s.Name = Str(1);
                    s.ChType1 = B(3);
                    s.MvAvrg = B(4);
                    s.Unit = B(7);
                    s.LimitJdg = W(8);
                    s.LTempr = W(9);
                    s.UTempr = W(10);
                    s.ArmLed = B(11);
                    s.MaxRecCycle = B(12);
                    s.ArmClearFlag = B(13);
                    return Start(W(0), Bytes(2), B(5), B(6), U(14));
                case "GetTR55iBase_RecStart":
                case "GetTR55iElectric_RecStart":
                case "GetTR55iVolt_RecStart":
                case "GetTR55iPulse_RecStart":
                {
                    if (!Tr55i) break;
                    // Pulse has the channel type third and everything after it one place later.
                    int p = a.Length == 15 ? 1 : 0;
                    if (p == 1)
                    {
                        s.ChType1 = B(3);
                        s.PulseKind = B(12);
                        s.PulsePolarity = B(13);
                        s.ChtrFilter = B(14);
                    }
                    if (a.Length == 12 || a.Length == 14)
                    {
                        s.MvAvrg = B(11);    // record format (current, voltage)
                    }
                    if (a.Length == 14)
                    {
                        s.PreheatTime = W(12);
                        s.PreheatOut = B(13);
                    }
                    s.Name = Str(1);
                    s.MCode = B(3 + p);
                    s.Unit = B(6 + p);       // sensor or LCD byte
                    s.LimitJdg = W(7 + p);
                    s.LTempr = W(8 + p);
                    s.UTempr = W(9 + p);
                    return Start(W(0), Bytes(2), B(4 + p), B(5 + p), U(10 + p));
                }
                case "GetR5RecStart":      // upper limit before lower; srFlag is the RTR52PT sensor
                    if (!r5) break;
                    s.ChType2 = B(2);
                    // Only an RVR's channel type is chosen at the start; an RTR's is fixed (the
                    // program sends 0, RecStartBase.GetChType1_FromCnt).
                    s.ChType1 = m.Ch1 == 86 ? B(3) : m.Ch1;
                    s.Unit = B(6);
                    s.UTempr = W(7);
                    s.LTempr = W(8);
                    s.PrFlag = B(9);
                    s.TotalL = B(11);
                    return Start(W(0), Bytes(1), B(4), B(5), U(10));
                case "Get5sRecStop":
                    if (Old) break;
                    return Stop();
                case "GetR5RecStop":
                    if (!r5) break;
                    return Stop();

                case "Get55iEEPROM":
                {
                    if (!Tr55i) break;
                    var g = (CGet55iEEPROM_Data)a[0];
                    g.IrdaSetting = s.Irda;
                    g.PreheatOut = s.PreheatOut;
                    g.PreheatTime = s.PreheatTime;
                    g.PulseKind = s.PulseKind;
                    g.PulsePorlarity = s.PulsePolarity;
                    g.PulseChtrFilter = s.ChtrFilter;
                    return Ok();
                }
                case "Get55iSensor":
                case "Get55iAdjustment":
                case "Set55iAdjustment":
                    return Tr55i ? Ok() : Fail();
                case "Set55iSensor":
                    if (!Tr55i) break;
                    s.Sensor = ((CSetSensor_Data)a[0]).ch1Kind;
                    return Ok();
                case "Get5iIrDAEnable":
                    if (!s5) break;
                    ((CGet5iIrDA_Data)a[0]).IrdaSetting = s.Irda;
                    return Ok();
                case "Set5iIrDAEnable":
                    if (!s5) break;
                    s.Irda = B(0);
                    return Ok();
                case "Get5sGetArmTime":
                    if (!s5) break;
                    ((CGet5sArmTime_Data)a[0]).armTime = ArmTime();
                    return Ok();
                case "Get5sClearArmTime":
                    if (!s5) break;
                    s.ArmCleared = now;
                    return Ok();
                case "SetR5LCDDisp":
                    if (!r5) break;
                    s.Lcd = B(0);
                    return Ok();
                case "SetR5PTSensor":      // 0 Pt100, 1 Pt1000 (dDef_Common.Def_Sensor_PT100/PT1000)
                    if (!r5) break;
                    s.TotalL = (byte)(B(0) == 1 ? 0x74 : 0x68);
                    return Ok();
                case "GetR5MemoReadAll":
                    if (Old) break;
                    return Copy(s.Memo, Bytes(0));
                case "GetR5MemoWriteAll":
                    if (Old) break;
                    return Copy(Bytes(0), s.Memo);
                case "Get55iAplMemoAll":
                    if (!Tr55i) break;
                    return Copy(s.AplMemo, Bytes(0));
                case "Set55iAplMemoAll":
                    if (!Tr55i) break;
                    return Copy(Bytes(0), s.AplMemo);
                case "Get55iAdjustmentHist":   // two 40-byte halves, subCmd 0 and 2
                    if (!Tr55i) break;
                    Array.Copy(s.AdjHist, B(1) == 0 ? 0 : 40, ((CGetAdjustmentHist_Data)a[0]).histData, 0,
                        40);
                    return Ok();
                case "Set55iAdjustmentHist":
                    if (!Tr55i) break;
                    Array.Copy(((CSetAdjustmentHist_Data)a[0]).histData, 0, s.AdjHist, B(1) == 0 ? 0 : 40,
                        40);
                    return Ok();
            }
            return Fail();
        }

        private int Ok()
        {
            s.LastError = 0;
            return 1;
        }

        private int Fail(int error = ComErrAll)
        {
            s.LastError = error;
            return 0;
        }

        private int ComError(ErrorInfoData e)
        {
            e.m_Error_All = s.LastError == ComErrAll ? ComErrAll : 0;
            e.m_Error_RTR5[0] = s.LastError == NoDataRTR5 ? NoDataRTR5 : 0;
            e.m_Error_TR5[0] = s.LastError == NoDataTR5 ? NoDataTR5 : 0;
            return s.LastError == 0 ? 1 : 0;
        }

        /// <summary>As TR50UPolling.GetCodeID_ToDLLData reads it: F0, model, 0 (TR5x) or 1 (TR5xS);
        /// else the code, low byte first.</summary>
        private byte[] RemoteCode()
        {
            if (Old || m.Name == "TR51S" || m.Name == "TR52S")
            {
                return new byte[] { 0xF0, m.Type, (byte)(Old ? 0 : 1) };
            }
            ushort code = Tr55i ? m.Detail : m.Code;
            return new byte[] { (byte)code, (byte)(code >> 8), 0 };
        }

        /// <summary>The adjustment memo a logger leaves the factory with, as AdjustmentDlg reads it:
        /// slope 1 and offset 0 as words scaled by its weights (TR55i: 8 bytes, slope x4096 for
        /// voltage, else x16384; others: 4 bytes, slope x1000), then no history records (0xFF).</summary>
        private byte[] FactoryMemo()
        {
            byte[] b = Enumerable.Repeat((byte)0xFF, 64).ToArray();
            Array.Clear(b, 0, Tr55i ? 8 : 4);
            Word(b, 0, !Tr55i ? 1000 : m.Name == "TR55i_V" ? 4096 : 16384);
            return b;
        }

        private int Start(ushort interval, byte[] time, byte startMode, byte recMode, uint wait)
        {
            if (interval == 0)
            {
                return Fail();
            }
            s.Interval = interval;
            s.StartTime = new byte[15];     // kept verbatim, NUL-padded
            Array.Copy(time, s.StartTime, Math.Min(time.Length, 15));
            s.StartMode = startMode;
            s.RecMode = recMode;
            // The program dates TR55i pulse counts one interval after the start (GetPulseRecStartTime).
            s.RecFirst = now + wait + (s.ChType1 == 0x4D || s.ChType1 == 0x4E ? interval : 0);
            s.RecEnd = s.ArmCleared = s.SnapTime = 0;
            return Ok();
        }

        private int Stop()
        {
            if (s.RecFirst != 0 && s.RecEnd == 0)
            {
                s.RecEnd = now;
            }
            return Ok();
        }

        /// <summary>Samples held at time at: returns the index of the oldest held one, n the count.</summary>
        private long Held(long at, out int n)
        {
            n = 0;
            long end = s.RecEnd != 0 ? Math.Min(at, s.RecEnd) : at;
            if (s.RecFirst == 0 || end < s.RecFirst)
            {
                return 0;
            }
            long total = (end - s.RecFirst) / s.Interval + 1;
            n = (int)Math.Min(total, Memory / Size);
            return s.RecMode == 0x80 ? 0 : total - n;   // one-time stops when full, endless keeps the newest
        }

        /// <summary>The recorded data at time at, oldest first (events newest first).</summary>
        private byte[] Image(long at)
        {
            long k0 = Held(at, out int n);
            var b = new byte[n * Size];
            for (int j = 0; j < n; j++)
            {
                Sample(s.ChType1 == 0x45 ? k0 + n - 1 - j : k0 + j, b, j * Size);
            }
            return b;
        }

        /// <summary>Writes sample k (counted from the first) in the format of the channel type.</summary>
        private void Sample(long k, byte[] b, int off)
        {
            long t = s.RecFirst + k * s.Interval;
            double w = Math.Sin(2 * Math.PI * (t % 86400) / 86400.0);
            switch (s.ChType1)
            {
                case 0x45:                 // event: seconds since the start, ON/OFF mark in the top bit
                    uint mark = k % 2 == 0 ? 0x80000000u : 0;
                    BitConverter.GetBytes((uint)(t - s.RecFirst) | mark).CopyTo(b, off);
                    return;
                case 0x4D: case 0x4E: case 72: case 76:     // pulses counted in the interval
                    Word(b, off, (int)Math.Round(50 + 40 * w));
                    return;
                case 86: case 118:         // RVR voltage in mV
                    Word(b, off, (int)Math.Round(3500 + 3000 * w));
                    return;
                case 0x80: case 0x81:      // TR55i current 4-20 mA (FloatingPointNumberData, x100)
                    Word(b, off, Float(100 * (12 + 8 * w)));
                    return;
                case 0x90: case 0x91:      // TR55i voltage in mV (FloatingPointNumberData, x10)
                    Word(b, off, Float(10 * (2500 + 2000 * w)));
                    return;
            }
            // Temperature in 0.1 C over 1000 (CommonUty.ConvertWORDToTempr); RTR53 adds humidity in
            // 0.1 %RH the same way.
            Word(b, off, 1000 + (int)Math.Round(10 * (20 + 5 * w)));
            if (Size == 4)
            {
                Word(b, off + 2, 1000 + (int)Math.Round(10 * (50 - 20 * w)));
            }
        }

        private static void Word(byte[] b, int off, int v)
        {
            b[off] = (byte)v;
            b[off + 1] = (byte)(v >> 8);
        }

        /// <summary>TR55i analog word: 3-bit binary exponent over a 12-bit mantissa (v positive).</summary>
        private static int Float(double v)
        {
            int e = 0;
            while (e < 7 && (0xFFF << e) < v)
            {
                e++;
            }
            return e << 12 | (int)(v / (1 << e));
        }

        /// <summary>
        /// Header counts as of now. The newest want bytes (all for 0) are selected for the raw-data
        /// reads that follow; an empty recording leaves the no-data error for ComError.
        /// </summary>
        private void Counts(ushort want, out ushort all, out ushort count, out uint fromEnd)
        {
            long k0 = Held(now, out int n);
            all = (ushort)(n * Size);
            count = want == 0 ? all : Math.Min(want, all);
            // An event logger counts from its start, the base of its event times
            // (RVR52EventData.SetEventRecStartTime, GetEventRecStartTime_Manual).
            fromEnd = n == 0 ? 0 : (uint)(now - (s.ChType1 == 0x45 ? s.RecFirst
                : s.RecFirst + (k0 + n - 1) * s.Interval));
            s.SnapTime = now;
            s.SnapBytes = count;
            s.LastError = n > 0 ? 0 : Old ? NoDataTR5 : NoDataRTR5;
        }

        /// <summary>The bytes the last header read selected, as recorded at that time.</summary>
        private byte[] Window()
        {
            byte[] img = Image(s.SnapTime != 0 ? s.SnapTime : now);
            int n = s.SnapTime != 0 ? Math.Min((int)s.SnapBytes, img.Length) : img.Length;
            return img.Skip(img.Length - n).ToArray();
        }

        /// <summary>One block of the window; the reply number is the block number plus one.</summary>
        private int Block(int blockNum, int count, int blockSize, byte[] raw, out byte recv, out uint sum)
        {
            byte[] w = Window();
            int off = blockNum * blockSize, n = Math.Min(count, w.Length - off);
            recv = (byte)(blockNum + 1);
            sum = 0;
            if (n <= 0)
            {
                return Fail(Old ? NoDataTR5 : NoDataRTR5);
            }
            Array.Copy(w, off, raw, 0, n);
            sum = (uint)w.Skip(off).Take(n).Sum(x => x);
            return Ok();
        }

        private uint PulseTotal()
        {
            byte[] img = Pulse ? Image(now) : new byte[0];
            uint total = 0;
            for (int i = 0; i + 1 < img.Length; i += 2)
            {
                total += BitConverter.ToUInt16(img, i);
            }
            return total;
        }

        /// <summary>Seconds since the first reading outside the limits after the last clear; 0 for
        /// none. As BaseFunc.MakeWarnStateText has it, the warning is off only when the judge time
        /// is 0 and both limits are equal.</summary>
        private uint ArmTime()
        {
            if ((s.LimitJdg == 0 && s.LTempr == s.UTempr) || Size != 2)
            {
                return 0;
            }
            long k0 = Held(now, out int n);
            byte[] img = Image(now);
            for (int j = 0; j < n; j++)
            {
                long t = s.RecFirst + (k0 + j) * s.Interval;
                short v = BitConverter.ToInt16(img, 2 * j);
                if (t > s.ArmCleared && (v < (short)s.LTempr || v > (short)s.UTempr))
                {
                    return (uint)(now - t);
                }
            }
            return 0;
        }

        private int OldHeader(CGet5HeaderData_Data g)
        {
            Counts(0, out g.AllByteCount, out g.ByteCount, out uint fromEnd);
            g.Interval = s.Interval;
            g.ch1NameStr = s.Name;
            g.RecStartTime = (byte[])s.StartTime.Clone();
            g.MachineType = m.Type;
            g.FromEndTime1 = (ushort)Math.Min(fromEnd, 65535);
            g.BatteryTime = 0;
            g.RecStartMode = s.StartMode;
            g.RecMode = s.RecMode;
            return 1;
        }

        private int Header5s(CSet5sHeader_Data q, CGet5sHeader_Data g)
        {
            Counts(q.GetDataByteCount, out g.AllByteCount, out g.ByteCount, out g.FromEndTime2);
            g.Interval = s.Interval;
            g.UserNameStr = s.Name;
            g.RemoteNameStr = "";
            g.RecStartTime = (byte[])s.StartTime.Clone();
            g.chType1 = s.ChType1;
            g.chType2 = s.ChType2;
            g.MachineType = m.Type;
            g.FromEndTime1 = (ushort)Math.Min(g.FromEndTime2, 65535);
            g.BatteryTime = 0;
            g.RecStartMode = s.StartMode;
            g.RecMode = s.RecMode;
            g.Unit = s.Unit;
            g.LTempr = s.LTempr;
            g.UTempr = s.UTempr;
            g.MvAvrg = s.MvAvrg;
            g.LimitJdg = s.LimitJdg;
            g.ArmLED = s.ArmLed;
            g.MaxRecCycle = s.MaxRecCycle;
            g.ArmClearFlag = s.ArmClearFlag;
            g.MCode = s.MCode;
            g.ResetCount = 0;
            g.TotalPulse = PulseTotal();
            return 1;
        }

        private int HeaderR5(CSetR5Header_Data q, CGetR5Header_Data g)
        {
            Counts(q.GetDataByteCount, out g.AllByteCount, out g.ByteCount, out g.FromEndTime2);
            g.Interval = s.Interval;
            g.UserNameStr = "Group1";      // group and remote names belong to the logger
            g.RemoteNameStr = m.Name;
            g.RecStartTime = (byte[])s.StartTime.Clone();
            g.chType1 = s.ChType1;
            g.chType2 = s.ChType2;
            g.MachineType = m.Type;
            g.BatteryTime = 0;
            g.RecStartMode = s.StartMode;
            g.RecMode = s.RecMode;
            g.Unit = s.Unit;
            g.CMachineNumber = 1;
            g.WrFreq = 0;
            g.LTempr = s.LTempr;
            g.UTempr = s.UTempr;
            g.prFlag = s.PrFlag;
            g.MoisSlope = 0;
            // Pulse total = TotalH << 24 | TotalL << 16 | FromEndTime1; otherwise TotalL is the sensor.
            uint total = PulseTotal();
            g.TotalH = (byte)(total >> 24);
            g.TotalL = Pulse ? (byte)(total >> 16) : s.TotalL;
            g.FromEndTime1 = Pulse ? (ushort)total : (ushort)Math.Min(g.FromEndTime2, 65535);
            return 1;
        }

        private int Copy(byte[] from, byte[] to)
        {
            Array.Copy(from, to, Math.Min(from.Length, to.Length));
            return Ok();
        }

        private byte B(int i) => Convert.ToByte(a[i]);
        private ushort W(int i) => Convert.ToUInt16(a[i]);
        private uint U(int i) => Convert.ToUInt32(a[i]);
        private int I(int i) => Convert.ToInt32(a[i]);
        private string Str(int i) => (string)a[i] ?? "";
        private byte[] Bytes(int i) => (byte[])a[i] ?? new byte[0];

        private static string Env(string name, string def)
        {
            string v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? def : v;
        }

        private static State Load(string file)
        {
            var st = new State();
            try
            {
                foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                {
                    int eq = line.IndexOf('=');
                    FieldInfo f = eq > 0 ? typeof(State).GetField(line.Substring(0, eq)) : null;
                    string v = eq > 0 ? line.Substring(eq + 1) : null;
                    if (f != null)
                    {
                        f.SetValue(st, f.FieldType == typeof(byte[]) ? Convert.FromBase64String(v)
                            : f.FieldType == typeof(string) ? (object)Uri.UnescapeDataString(v)
                            : Convert.ChangeType(v, f.FieldType, CultureInfo.InvariantCulture));
                    }
                }
                return st;
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                return new State();        // an unreadable file: the logger starts fresh
            }
        }

        private void Save()
        {
            File.WriteAllLines(path, typeof(State).GetFields().Select(f =>
            {
                object v = f.GetValue(s);
                return f.Name + "=" + (v is byte[] b ? Convert.ToBase64String(b) : v is string t
                    ? Uri.EscapeDataString(t) : Convert.ToString(v, CultureInfo.InvariantCulture));
            }));
        }
    }
}
