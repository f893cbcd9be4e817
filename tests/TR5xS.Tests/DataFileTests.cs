using System;
using System.IO;
using System.Linq;
using System.Threading;
using Td5xFibCom_CS.dll.Td5xCom;
using Xunit;
using Message = TR5xS.Properties.Message;

namespace TR5xS.Tests
{
    /// <summary>Downloads through the main window of a TR-52S on a TR-50U, each writing its data
    /// file under an automatic name into a folder of its own.</summary>
    public class DataFileTests : WindowJob
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "tr5xs_files_" + Guid.NewGuid().ToString("N"));
        private readonly MakeIniFile_XML _ini = MakeIniFile_XML.GetInstance();
        private readonly string _mode, _folder;

        public DataFileTests()
        {
            Directory.CreateDirectory(_dir);
            _mode = _ini.GetDataDetailInfo;
            _folder = _ini.GetDataDetail_AutoFileNameInfo;
            _ini.GetDataDetailInfo = MyResources.GetString("GetDataInfo_KeyName_AutoFile");
            _ini.GetDataDetail_AutoFileNameInfo = _dir;
            Attach("TR50U", "TR52S");
            Start("TR52S");
        }

        /// <summary>A 1 s recording started and stopped in the window; Get Data
        /// then writes a .TRX whose data bytes are the samples the logger holds.</summary>
        [Fact]
        public void GetData_WritesTheLoggersSamplesToTheDataFile()
        {
            RecordAndStop();
            RunUntilMessage(() => Click("AllGetDataBtn"), Message.COM_END);
            AssertFileHoldsTheLoggersSamples();

            // The stopped logger records nothing more.
            CGet5sHeader_Data header = Header5s();
            Thread.Sleep(1100);
            Assert.Equal(header.AllByteCount, Header5s().AllByteCount);
        }

        /// <summary>Message 0x5401 runs the same download.</summary>
        [Fact]
        public void DownloadMessage_WritesTheDataFile()
        {
            RecordAndStop();
            RunUntilMessage(() => Post(0x5401, 0), Message.COM_END);
            AssertFileHoldsTheLoggersSamples();
        }

        /// <summary>A logger that recorded nothing: the program says so and writes no file.</summary>
        [Fact]
        public void GetDataWithNothingRecorded_ShowsNoDataAndWritesNoFile()
        {
            RunUntilMessage(() => Click("AllGetDataBtn"), Message.NOGETDATA_ERROR);
            Assert.Empty(Directory.GetFiles(_dir));
        }

        /// <summary>Cancel during the download of a full logger (32 blocks) stops it with
        /// the program's cancel message, and no file is written.</summary>
        [Fact]
        public void CancelDuringDownload_ShowsCancelledAndWritesNoFile()
        {
            RecordAndStop();
            // The recording as the logger would hold it after 16000 s at 1 s.
            string state = Environment.GetEnvironmentVariable("TD5X_STATE");
            long first = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 20000;
            File.WriteAllLines(state, File.ReadAllLines(state)
                .Select(l => l.StartsWith("RecFirst=") ? "RecFirst=" + first : l));

            Run(() => Click("AllGetDataBtn"), () => Window.AllGetDataCancelBtn.Enabled);
            RunUntilMessage(() => Click("AllGetDataCancelBtn"), Message.COM_CANCEL);
            Assert.Empty(Directory.GetFiles(_dir));
        }

        /// <summary>Starts a 1 s recording in the window, lets it take two samples and stops it.</summary>
        private void RecordAndStop()
        {
            Click("RecStart_Menu_Strip");
            Window.RecIntvlComboBox.SelectedIndex = 0;
            RunUntilMessage(() => Click("AllRecStartBtn"), Message.COM_END);
            Messages.Clear();
            Thread.Sleep(2200);                             // a 1 s wait, then two samples
            RunUntilMessage(() => Click("AllRecStStopBtn"), Message.COM_END);
            Messages.Clear();
            Click("GetRecData_Menu_Strip");
        }

        private void AssertFileHoldsTheLoggersSamples()
        {
            CGet5sHeader_Data header = Header5s();
            var raw = new CGet5sRawData_Data();
            Assert.True(Com().Get5sRawData_FibCom(new CSet5sRawData_Data { DataByteCount = header.ByteCount },
                raw, false, false));
            Assert.True(header.ByteCount >= 4);

            // stubs/native/cfile.c: tag, 120-byte header, time flag, byte count, data bytes
            byte[] file = File.ReadAllBytes(Directory.GetFiles(_dir, "*.trx").Single());
            Assert.Equal(header.ByteCount, BitConverter.ToInt32(file, 128));
            Assert.Equal(raw.rawData.Take(header.ByteCount), file.Skip(132));
        }

        public override void Dispose()
        {
            base.Dispose();
            _ini.GetDataDetailInfo = _mode;
            _ini.GetDataDetail_AutoFileNameInfo = _folder;
            Directory.Delete(_dir, true);
        }
    }
}
