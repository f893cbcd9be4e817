using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Td5xFibCom_CS.dll.Td5xCom;
using Xunit;

namespace TR5xS.Tests
{
    public class RecordingTests : AttachedDevice
    {
        /// <summary>For a TR-52S: the program's download thread (DataGetCmd) hands out as
        /// many samples as the 1 s recording took, and they are the ones the logger holds.</summary>
        [Fact]
        public void Download_ReturnsTheSamplesRecorded()
        {
            Attach("TR50U", "TR52S");
            Detect(ComPortKind.TR50U);
            long start0 = Now(), start1, stop0, stop1;
            Record(out start1, out stop0);
            stop1 = Now();

            CGetAll5Header_Data header;
            byte[] data = Download(0, out header);
            // An immediate start waits 1 s (RecStartBase.GetWaitTime_FromCnt), then one sample a second.
            Assert.InRange(data.Length / 2, stop0 - start1, stop1 - start0);
            Assert.Equal(header.ByteCount, data.Length);
            var raw = new CGet5sRawData_Data();
            Assert.True(new Com_Wrapper(ComPortKind.TR50U).Get5sRawData_FibCom(
                new CSet5sRawData_Data { DataByteCount = header.ByteCount }, raw, false, false));
            Assert.Equal(raw.rawData.Take(data.Length), data);
        }

        /// <summary>Asking for the last second gets the newest sample only.</summary>
        [Fact]
        public void DownloadOfTheLastSecond_ReturnsTheNewestSample()
        {
            Attach("TR50U", "TR52S");
            Detect(ComPortKind.TR50U);
            Record(out _, out _);
            byte[] all = Download(0, out _);
            byte[] last = Download(1, out _);
            Assert.True(all.Length >= 4);
            Assert.Equal(all.Skip(all.Length - 2), last);
        }

        /// <summary>The record start settings saved for the next start of the program come back
        /// whole, also a limit word of 32768 or more (the unsigned form of a negative word), for
        /// the TR-5S and the RTR-5 families.</summary>
        [Fact]
        public void SavedRecStartSettings_AreReadBackByTheNextStart()
        {
            MakeIniFile_XML ini = MakeIniFile_XML.GetInstance();
            CGet5sHeader_Data old5s = ini.GetRecStartTableInfo_TR5S;
            CGetR5Header_Data oldR5 = ini.GetRecStartTableInfo_RTR5;
            try
            {
                var h5s = new CGet5sHeader_Data();
                h5s.InitDef();
                h5s.LTempr = 0xFF9C;
                h5s.UTempr = 0x8000;
                h5s.ArmLED = 1;
                ini.RecStartSettings_TR5S(h5s);
                var r5 = new CGetR5Header_Data();
                r5.InitDef();
                r5.LTempr = 0xFF9C;
                r5.UTempr = 0x8000;
                ini.RecStartSettings_RTR5(r5);

                var next = new MakeIniFile_XML();
                CGet5sHeader_Data n5s = next.GetRecStartTableInfo_TR5S;
                CGetR5Header_Data nR5 = next.GetRecStartTableInfo_RTR5;
                Assert.Equal(new[] { 0xFF9C, 0x8000, 1 }, new int[] { n5s.LTempr, n5s.UTempr, n5s.ArmLED });
                Assert.Equal(new[] { 0xFF9C, 0x8000 }, new int[] { nR5.LTempr, nR5.UTempr });
            }
            finally
            {
                ini.RecStartSettings_TR5S(old5s);
                ini.RecStartSettings_RTR5(oldR5);
            }
        }

        private static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        /// <summary>Starts an immediate 1 s recording as RecStart_TR5xNew.RecStartCom sends it, lets
        /// it run a little over 2 s and stops it as RecStopBase does.</summary>
        private static void Record(out long started, out long stopping)
        {
            var com = new Com_Wrapper(ComPortKind.TR50U);
            byte[] time = new CommonUty().gettimet_RecStartTime_Str(DateTime.Now);
            Assert.True(com.Get5sRecStartSet_FibCom(1, "DL", time, 13, 0, 0, 0x00, 0, 0, 0, 0, 1, 10, 0, 1));
            started = Now();
            Thread.Sleep(2300);
            stopping = Now();
            Assert.True(com.Get5sRecStop_FibCom());
        }

        /// <summary>Runs DataGetCmd for the last seconds (0: all) and joins the blocks it delivers.</summary>
        private static byte[] Download(uint seconds, out CGetAll5Header_Data header)
        {
            CGetAll5Header_Data h = null;
            var data = new List<byte>();
            var done = new ManualResetEventSlim();
            new DataGetCmd(x => h = x, (blk, raw) =>
            {
                data.AddRange(raw.rawData.Take(Math.Min(1024, h.ByteCount - blk * 1024)));
                if (data.Count >= h.ByteCount)
                {
                    done.Set();
                }
            }, seconds);
            Assert.True(done.Wait(10000));
            header = h;
            return data.ToArray();
        }
    }
}
