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
        /// <summary>Job 16 for a TR-55i (MyComBase_TR55i.RecStart_TR55i_Base, as RecStart_TR55i
        /// calls it), then job 19's read (GetSettingTable_TR55i_Base).</summary>
        [Fact]
        public void RecordStart_HeaderReadReturnsTheSettingsSent()
        {
            Attach("TR50U", "TR55i_TC");
            Assert.Equal(ComMachineKind.TR55i_TC, Detect(ComPortKind.TR50U).mComKind);
            RecStartInfo_TR55i_Base sent = ComBaseFunc.CreateStartInfoTR55iData(UnitEnum.TemprCpData);
            RecStartDetail_TR55i_BaseData d = sent.TR55i_StDetailData;
            d.recInterval = RecIntervalEnum.tm_2min;
            d.recMode = RecModeEnum.RecOneTime;
            d.recStartMode = RecStartModeEnum.RecSokujiStart;
            d.chName = d.chNameBak = "OVEN-1";
            d.irda = IrDAEnum.Permit;
            var com = new MyComBase_TR55i(ComPortKind.TR50U);
            Assert.Equal(1, com.RecStart_TR55i_Base(sent));

            RecStartInfo_TR55i_Base read = null;
            Assert.True(com.GetSettingTable_TR55i_Base(ref read, new CGet5sHeader_Data(),
                new CGet55iEEPROM_Data()));
            RecStartDetail_TR55i_BaseData r = read.TR55i_StDetailData;
            Assert.Equal(RecIntervalEnum.tm_2min, r.recInterval);
            Assert.Equal("OVEN-1", r.chName);
            Assert.Equal(RecModeEnum.RecOneTime, r.recMode);
            Assert.Equal(RecStartModeEnum.RecSokujiStart, r.recStartMode);
            Assert.Equal(IrDAEnum.Permit, r.irda);
            Assert.Equal(d.recStartTime, r.recStartTime);
        }

        /// <summary>Job 10 for a TR-52S: the program's download thread (DataGetCmd) hands out every
        /// sample of a stopped 1 s recording, as temperatures.</summary>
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
            var uty = new CommonUty();
            for (int i = 0; i < data.Length; i += 2)
            {
                Assert.InRange(uty.ConvertWORDToTempr(BitConverter.ToUInt16(data, i), 0), 15.0, 25.0);
            }
            Assert.True(Td5x_CS.TdTR50U_ComError(new ErrorInfoData()));
        }

        /// <summary>Job 11: asking for the last second gets the newest sample only.</summary>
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

        /// <summary>A download with nothing recorded ends at once, and ComError then reports the
        /// no-data code GetDataBase.Execute_ErrorState turns into NOGETDATA_ERROR.</summary>
        [Fact]
        public void DownloadWithNothingRecorded_ReportsNoData()
        {
            Attach("TR50U", "TR52S");
            Detect(ComPortKind.TR50U);
            int blocks = -1;
            var done = new ManualResetEventSlim();
            new DataGetCmd(h => { }, (blk, raw) => { blocks = blk; done.Set(); }, 0);
            Assert.True(done.Wait(10000));
            Assert.Equal(0, blocks);
            var info = new ErrorInfoData();
            Assert.False(Td5x_CS.TdTR50U_ComError(info));
            Assert.Equal(-203, info.m_Error_RTR5[0]);
            Assert.Equal(0, info.m_Error_All);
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
