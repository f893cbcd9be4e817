using System;
using System.IO;
using System.Linq;
using System.Threading;
using Td5xFibCom_CS.dll.Td5xCom;
using Xunit;

namespace TR5xS.Tests
{
    public class DataFileTests : WindowJob
    {
        /// <summary>Job 10 through the main window: a 1 s TR-52S recording on a TR-50U, started and
        /// stopped (job 18) there; Get Data then writes (auto file name, job 13) a .TRX whose data bytes are
        /// the samples the logger hands out.</summary>
        [Fact]
        public void GetData_WritesTheLoggersSamplesToTheDataFile()
        {
            Attach("TR50U", "TR52S");
            string dir = Path.Combine(Path.GetTempPath(), "tr5xs_files_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            MakeIniFile_XML ini = MakeIniFile_XML.GetInstance();
            string mode = ini.GetDataDetailInfo, folder = ini.GetDataDetail_AutoFileNameInfo;
            try
            {
                ini.GetDataDetailInfo = MyResources.GetString("GetDataInfo_KeyName_AutoFile");
                ini.GetDataDetail_AutoFileNameInfo = dir;
                Start("TR52S");
                Click("RecStart_Menu_Strip");
                Window.RecIntvlComboBox.SelectedIndex = 0;      // 1 s
                RunUntilMessage(() => Click("AllRecStartBtn"), Properties.Message.COM_END);
                Thread.Sleep(2200);                             // a 1 s wait, then two samples
                Messages.Clear();
                RunUntilMessage(() => Click("AllRecStStopBtn"), Properties.Message.COM_END);
                Messages.Clear();
                Click("GetRecData_Menu_Strip");
                RunUntilMessage(() => Click("AllGetDataBtn"), Properties.Message.COM_END);

                CGet5sHeader_Data header = Header5s();
                var raw = new CGet5sRawData_Data();
                Assert.True(Com().Get5sRawData_FibCom(new CSet5sRawData_Data { DataByteCount = header.ByteCount },
                    raw, false, false));
                Assert.True(header.ByteCount >= 4);

                // stubs/native/cfile.c: tag, 120-byte header, time flag, byte count, data bytes
                byte[] file = File.ReadAllBytes(Directory.GetFiles(dir, "*.trx").Single());
                Assert.Equal(header.ByteCount, BitConverter.ToInt32(file, 128));
                Assert.Equal(raw.rawData.Take(header.ByteCount), file.Skip(132));

                // Job 18: the stopped logger records nothing more.
                Thread.Sleep(1100);
                Assert.Equal(header.AllByteCount, Header5s().AllByteCount);
            }
            finally
            {
                ini.GetDataDetailInfo = mode;
                ini.GetDataDetail_AutoFileNameInfo = folder;
                Directory.Delete(dir, true);
            }
        }
    }
}
