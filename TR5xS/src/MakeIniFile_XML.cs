/*
 * Keeps the application's communication settings and per-device recording-start tables in memory,
 * and mirrors them to XML files in the program's startup folder. One shared instance loads default
 * tables with InitDef and then fills each table from its own file; the common port and
 * data-retrieval values come from the TR5 file. The string setters, RecStartConfirmSetting and the
 * RecStartSettings methods all go through MyWriteXML, which rewrites all five files under a
 * machine-wide named mutex, so every file's common section gets the same values. The TR5S and TR5i
 * tables share one in-memory header object, and only the IrDA byte is kept apart for TR5i.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;
using System.Xml;
using System.Xml.XPath;

namespace TR5xS
{
    public class MakeIniFile_XML
    {
        /// <summary>
        /// Built by a static field initializer, so the constructor's reads and the write it
        /// triggers run once per process, before GetInstance can return; an exception from the
        /// constructor reaches callers as a TypeInitializationException.
        /// </summary>
        private static MakeIniFile_XML xmlIniFile = new MakeIniFile_XML();
        private static ForOEM oemInfo = ForOEM.GetInstance();

        /// <summary>
        /// Data-retrieval setting as text; the loader stores "0" in its place when the TR5 file
        /// read gives an empty string.
        /// </summary>
        private string m_GetDataInfo;
        private string m_ComKindInfo;
        private string m_ComPortNumInfo;
        private string m_AutoFileName;
        private string m_RecStartConfirm;

        /// <summary>
        /// IrDA byte written only to the TR5i file; unlike the string properties, its setter does
        /// not save.
        /// </summary>
        private byte IrDASetting_TR5i;

        private CGetAll5Header_Data m_shdData_ALL = new CGetAll5Header_Data();
        /// <summary>
        /// Each table starts from InitDef defaults, and its loader overwrites only the fields whose
        /// file value is present and parses.
        /// </summary>
        private CGet5HeaderData_Data m_shdData_TR5 = new CGet5HeaderData_Data();
        private CGetR5Header_Data m_shdData_RTR5 = new CGetR5Header_Data();
        private CGet5sHeader_Data m_shdData_TR5S = new CGet5sHeader_Data();
        private CGetAll5HeaderFunc hFunc = new CGetAll5HeaderFunc();

        /// <summary>
        /// Reassigned on every write; because the mutex is named, other processes that open "IOXML"
        /// wait on the same lock as these writes.
        /// </summary>
        public static System.Threading.Mutex _mut = null;

        /// <summary>
        /// InitDef runs first so that a missing or unparsable file value leaves a default in place.
        /// The confirm loader must stay last: it assigns through the RecStartConfirm setter, which
        /// saves every field, so running it earlier would write not-yet-loaded strings and default
        /// tables over the files.
        /// </summary>
        public MakeIniFile_XML()
        {
            this.m_shdData_ALL.InitDef();
            this.m_shdData_TR5.InitDef();
            this.m_shdData_RTR5.InitDef();
            this.m_shdData_TR5S.InitDef();
            this.SetInitFileToComPort_ALL();
            this.SetIniFileToGetDataInfo_ALL();
            this.SetIniFileToRecStartTable_ALL();
            this.SetIniFileToRecStartConfirm_ALL();
        }

        /// <summary>
        /// Every caller gets the same object; a second instance made with new would reread and
        /// rewrite all the files.
        /// </summary>
        public static MakeIniFile_XML GetInstance()
        {
            return xmlIniFile;
        }

        public string ComKindInfo
        {
            get
            {
                return this.m_ComKindInfo;
            }
            set
            {
                this.m_ComKindInfo = value;
                // Saving one value rewrites all five files, not only the element that holds this
                // key.
                this.MyWriteXML();
            }
        }

        public string ComPortNumInfo
        {
            get
            {
                return this.m_ComPortNumInfo;
            }
            set
            {
                this.m_ComPortNumInfo = value;
                this.MyWriteXML();
            }
        }

        public string GetDataDetailInfo
        {
            get
            {
                return this.m_GetDataInfo;
            }
            set
            {
                this.m_GetDataInfo = value;
                this.MyWriteXML();
            }
        }
        public string GetDataDetail_AutoFileNameInfo
        {
            get
            {
                return this.m_AutoFileName;
            }
            set
            {
                this.m_AutoFileName = value;
                this.MyWriteXML();
            }
        }

        /// <summary>
        /// Reads no file: the table is whatever the constructor loaded or the last RecStartSettings
        /// call stored.
        /// </summary>
        public CGet5HeaderData_Data GetRecStartTableInfo_TR5
        {
            get
            {
                return this.m_shdData_TR5;
            }
        }

        public CGetR5Header_Data GetRecStartTableInfo_RTR5
        {
            get
            {
                return this.m_shdData_RTR5;
            }
        }

        public CGet5sHeader_Data GetRecStartTableInfo_TR5S
        {
            get
            {
                return this.m_shdData_TR5S;
            }
        }

        /// <summary>
        /// Used by the TR5i loader during construction; because this setter does not call
        /// MyWriteXML, loading the byte causes no write, and a value set here reaches the TR5i file
        /// only on the next saving call.
        /// </summary>
        public byte IrdaSettingsInfo_TR5i
        {
            get { return this.IrDASetting_TR5i; }
            set { this.IrDASetting_TR5i = value; }
        }

        /// <summary>
        /// Holds text, not a flag: either a value read from the file as-is or one of the two
        /// resource strings chosen by RecStartConfirmSetting.
        /// </summary>
        public string RecStartConfirm
        {
            get
            {
                return this.m_RecStartConfirm;
            }
            set
            {
                this.m_RecStartConfirm = value;
                this.MyWriteXML();
            }
        }

        /// <summary>
        /// TR5 table fields go only to the TR5 file; the other files receive just the common
        /// values.
        /// </summary>
        public void RecStartSettings_TR5(CGet5HeaderData_Data sHdData)
        {
            this.m_shdData_TR5 = sHdData;
            this.MyWriteXML();
        }
        /// <summary>
        /// TR5i uses the same header object, so this also changes the header fields written to the
        /// TR5i file.
        /// </summary>
        public void RecStartSettings_TR5S(CGet5sHeader_Data sHdData)
        {
            this.m_shdData_TR5S = sHdData;
            this.MyWriteXML();
        }

        /// <summary>
        /// Sets the shared TR5S/TR5i table and the IrDA byte together, so a single write saves
        /// both.
        /// </summary>
        public void RecStartSettings_TR5i(CGet5sHeader_Data sHdData, byte irdaData)
        {
            this.m_shdData_TR5S = sHdData;
            this.IrDASetting_TR5i = irdaData;
            this.MyWriteXML();
        }

        public void RecStartSettings_RTR5(CGetR5Header_Data sHdData)
        {
            this.m_shdData_RTR5 = sHdData;
            this.MyWriteXML();
        }

        /// <summary>
        /// True means no confirmation: it stores RecStartNoConfirmStr, and false stores
        /// RecStartConfirmStr.
        /// </summary>
        public void RecStartConfirmSetting(bool cFlag)
        {
            if (cFlag == true)
            {
                this.m_RecStartConfirm = MyResources.GetString("RecStartNoConfirmStr");
            }
            else
            {
                this.m_RecStartConfirm = MyResources.GetString("RecStartConfirmStr");
            }
            this.MyWriteXML();
        }

        /// <summary>
        /// Reads the kind from the TR5 file rather than the TR57 file, so the unmapped kind name
        /// comes back; rereading replaces the in-memory values but does not save.
        /// </summary>
        public void SetInitFileToComPort_ALL()
        {
            this.m_ComKindInfo = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5"),
                MyResources.GetString("ComKindInfo_SecName"), "");
            this.m_ComPortNumInfo = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5"),
                MyResources.GetString("ComPortNumInfo_SecName"), "");
        }

        /// <summary>
        /// Writes the files in a fixed order (TR57, TR5, RTR5, TR5S, TR5i). Each file gets up to
        /// two attempts, and failed attempts are swallowed, so one file that cannot be written does
        /// not stop the rest and no error reaches the caller. Each XmlTextWriter creates or
        /// truncates its file and rewrites it whole.
        /// </summary>
        private void MyWriteXML()
        {
            try
            {
                // OpenExisting throws when no mutex of that name exists yet; the fallback creates
                // it unowned, so the first writer also acquires it through WaitOne.
                _mut = System.Threading.Mutex.OpenExisting("IOXML");
            }
            catch (System.Threading.WaitHandleCannotBeOpenedException)
            {
                _mut = new System.Threading.Mutex(false, "IOXML");
            }
            string currentDirPath = Application.StartupPath;
            try
            {
                // Blocks until no other thread or process holds "IOXML".
                _mut.WaitOne();
                // After Close succeeds, break ends the loop; an exception skips the break and
                // starts the second attempt.
                for (int i = 0; i < 2; i++)
                {
                    try
                    {
                        string filename = currentDirPath + "\\" + MyResources.GetString("DefIniFileName_TR57");
                        CommonUty hUty = new CommonUty();
                        // With a null encoding the writer emits UTF-8, and
                        // WriteStartDocument(true) marks the document standalone.
                        System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(filename, null);
                        writer.WriteStartDocument(true);
                        writer.WriteStartElement("AplRegInfo");

                        string strKind;
                        // Only the TR57 file gets this translation: when the kind equals the TR50C
                        // port name, that file stores the RTR57C name (TR50U maps to RTR57U in the
                        // same way), while the other four files and the in-memory value keep the
                        // TR50C name.
                        if (this.m_ComKindInfo == MyResources.GetString("ComKindInfo_PortName_TR50C"))
                        {
                            strKind = MyResources.GetString("ComKindInfo_PortName_RTR57C");
                        }
                        else if (this.m_ComKindInfo == MyResources.GetString("ComKindInfo_PortName_TR50U"))
                        {
                            strKind = MyResources.GetString("ComKindInfo_PortName_RTR57U");
                        }
                        else
                        {
                            strKind = this.m_ComKindInfo;
                        }
                        writer.WriteElementString(MyResources.GetString("ComKindInfo_SecName"), strKind);
                        writer.WriteElementString(MyResources.GetString("ComPortNumInfo_SecName"), this.m_ComPortNumInfo);

                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Close();
                        break;
                    }
                    catch
                    {
                    }
                }

                // TR5 file: the common values plus the TR5 table's interval, start time, start
                // mode and record mode.
                for (int i = 0; i < 2; i++)
                {
                    try
                    {
                        string hFileName = currentDirPath + "\\" + MyResources.GetString("DefIniFileName_TR5");
                        CommonUty hUty = new CommonUty();
                        System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(hFileName, null);
                        writer.WriteStartDocument(true);
                        writer.WriteStartElement("AplRegInfo");

                        writer.WriteElementString(MyResources.GetString("ComKindInfo_SecName"), this.m_ComKindInfo);
                        writer.WriteElementString(MyResources.GetString("ComPortNumInfo_SecName"), this.m_ComPortNumInfo);

                        writer.WriteElementString(MyResources.GetString("GetDataInfo_SecName"), this.m_GetDataInfo);
                        writer.WriteElementString(MyResources.GetString("GetDataInfo_AFName_SecName"), this.m_AutoFileName);
                        writer.WriteElementString(MyResources.GetString("RecStartConfirm_SecName"), this.m_RecStartConfirm);

                        writer.WriteElementString(MyResources.GetString("RecIntvl_RecSt_SecName"), this.m_shdData_TR5.Interval.ToString());

                        string str_Field;
                        // The start-time bytes become text here; the loader takes the text back
                        // only when it is 14 characters long and starts with '2', and otherwise
                        // keeps the default.
                        str_Field = hUty.ConvertBytesToStr(this.m_shdData_TR5.RecStartTime, CommonUty.ByteSize.One);
                        writer.WriteElementString(MyResources.GetString("RecStartTime_RecSt_SecName"), str_Field);
                        writer.WriteElementString(MyResources.GetString("RecStartMode_RecSt_SecName"), this.m_shdData_TR5.RecStartMode.ToString());
                        writer.WriteElementString(MyResources.GetString("RecMode_RecSt_SecName"), this.m_shdData_TR5.RecMode.ToString());

                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Close();
                        break;
                    }
                    catch
                    {
                    }
                }

                // RTR5 file: the common values plus the RTR5 table, with its channel type, unit
                // and both limits.
                for (int i = 0; i < 2; i++)
                {
                    try
                    {
                        string hFileName = currentDirPath + "\\" + MyResources.GetString("DefIniFileName_RTR5");
                        CommonUty hUty = new CommonUty();
                        System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(hFileName, null);
                        writer.WriteStartDocument(true);
                        writer.WriteStartElement("AplRegInfo");

                        writer.WriteElementString(MyResources.GetString("ComKindInfo_SecName"), this.m_ComKindInfo);
                        writer.WriteElementString(MyResources.GetString("ComPortNumInfo_SecName"), this.m_ComPortNumInfo);

                        writer.WriteElementString(MyResources.GetString("GetDataInfo_SecName"), this.m_GetDataInfo);
                        writer.WriteElementString(MyResources.GetString("GetDataInfo_AFName_SecName"), this.m_AutoFileName);
                        writer.WriteElementString(MyResources.GetString("RecStartConfirm_SecName"), this.m_RecStartConfirm);

                        writer.WriteElementString(MyResources.GetString("RecIntvl_RecSt_SecName"), this.m_shdData_RTR5.Interval.ToString());
                        string str_Field;
                        str_Field = hUty.ConvertBytesToStr(this.m_shdData_RTR5.RecStartTime, CommonUty.ByteSize.One);
                        writer.WriteElementString(MyResources.GetString("RecStartTime_RecSt_SecName"), str_Field);
                        writer.WriteElementString(MyResources.GetString("RecStartMode_RecSt_SecName"), this.m_shdData_RTR5.RecStartMode.ToString());
                        writer.WriteElementString(MyResources.GetString("RecMode_RecSt_SecName"), this.m_shdData_RTR5.RecMode.ToString());

                        writer.WriteElementString(MyResources.GetString("RecChType_RecSt_SecName"), this.m_shdData_RTR5.chType1.ToString());
                        writer.WriteElementString(MyResources.GetString("RecUnit_RecSt_SecName"), this.m_shdData_RTR5.Unit.ToString());
                        // Limits are written as their unsigned value, for example a stored -10
                        // appears as 65526; the loader's Int32 read followed by the ushort cast
                        // turns that back into the same word.
                        writer.WriteElementString(MyResources.GetString("LTempr_RecSt_SecName"), this.m_shdData_RTR5.LTempr.ToString());
                        writer.WriteElementString(MyResources.GetString("UTempr_RecSt_SecName"), this.m_shdData_RTR5.UTempr.ToString());

                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Close();
                        break;
                    }
                    catch
                    {
                    }
                }

                // TR5S file: the common values plus the full shared TR5S table, including
                // UserNameStr under the ChName key, MvAvrg, LimitJdg, ArmLED, MaxRecCycle and
                // ArmClearFlag.
                for (int i = 0; i < 2; i++)
                {
                    try
                    {
                        string hFileName = currentDirPath + "\\" + MyResources.GetString("DefIniFileName_TR5S");
                        CommonUty hUty = new CommonUty();
                        System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(hFileName, null);
                        writer.WriteStartDocument(true);
                        writer.WriteStartElement("AplRegInfo");

                        writer.WriteElementString(MyResources.GetString("ComKindInfo_SecName"), this.m_ComKindInfo);
                        writer.WriteElementString(MyResources.GetString("ComPortNumInfo_SecName"), this.m_ComPortNumInfo);

                        writer.WriteElementString(MyResources.GetString("GetDataInfo_SecName"), this.m_GetDataInfo);
                        writer.WriteElementString(MyResources.GetString("GetDataInfo_AFName_SecName"), this.m_AutoFileName);
                        writer.WriteElementString(MyResources.GetString("RecStartConfirm_SecName"), this.m_RecStartConfirm);

                        writer.WriteElementString(MyResources.GetString("RecIntvl_RecSt_SecName"), this.m_shdData_TR5S.Interval.ToString());
                        writer.WriteElementString(MyResources.GetString("ChName_RecSt_SecName"), this.m_shdData_TR5S.UserNameStr);
                        string str_Field;
                        str_Field = hUty.ConvertBytesToStr(this.m_shdData_TR5S.RecStartTime, CommonUty.ByteSize.One);
                        writer.WriteElementString(MyResources.GetString("RecStartTime_RecSt_SecName"), str_Field);
                        writer.WriteElementString(MyResources.GetString("MoveAvrg_RecSt_SecName"), this.m_shdData_TR5S.MvAvrg.ToString());
                        writer.WriteElementString(MyResources.GetString("RecStartMode_RecSt_SecName"), this.m_shdData_TR5S.RecStartMode.ToString());
                        writer.WriteElementString(MyResources.GetString("RecMode_RecSt_SecName"), this.m_shdData_TR5S.RecMode.ToString());

                        writer.WriteElementString(MyResources.GetString("RecUnit_RecSt_SecName"), this.m_shdData_TR5S.Unit.ToString());
                        writer.WriteElementString(MyResources.GetString("LimitJdg_RecSt_SecName"), this.m_shdData_TR5S.LimitJdg.ToString());
                        writer.WriteElementString(MyResources.GetString("LTempr_RecSt_SecName"), this.m_shdData_TR5S.LTempr.ToString());
                        writer.WriteElementString(MyResources.GetString("UTempr_RecSt_SecName"), this.m_shdData_TR5S.UTempr.ToString());
                        writer.WriteElementString(MyResources.GetString("ArmLED_RecSt_SecName"), this.m_shdData_TR5S.ArmLED.ToString());
                        writer.WriteElementString(MyResources.GetString("MaxRecCycle_RecSt_SecName"), this.m_shdData_TR5S.MaxRecCycle.ToString());
                        writer.WriteElementString(MyResources.GetString("ArmClearFlag_RecSt_SecName"), this.m_shdData_TR5S.ArmClearFlag.ToString());

                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Close();
                        break;
                    }
                    catch
                    {
                    }
                }

                // TR5i file: the same table fields from the same object as the TR5S file, so the
                // two files differ only by the IrdaSetting element.
                for (int i = 0; i < 2; i++)
                {
                    try
                    {
                        string hFileName = currentDirPath + "\\" + MyResources.GetString("DefIniFileName_TR5i");
                        CommonUty hUty = new CommonUty();
                        System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(hFileName, null);
                        writer.WriteStartDocument(true);
                        writer.WriteStartElement("AplRegInfo");

                        writer.WriteElementString(MyResources.GetString("ComKindInfo_SecName"), this.m_ComKindInfo);
                        writer.WriteElementString(MyResources.GetString("ComPortNumInfo_SecName"), this.m_ComPortNumInfo);

                        writer.WriteElementString(MyResources.GetString("GetDataInfo_SecName"), this.m_GetDataInfo);
                        writer.WriteElementString(MyResources.GetString("GetDataInfo_AFName_SecName"), this.m_AutoFileName);
                        writer.WriteElementString(MyResources.GetString("RecStartConfirm_SecName"), this.m_RecStartConfirm);

                        writer.WriteElementString(MyResources.GetString("RecIntvl_RecSt_SecName"), this.m_shdData_TR5S.Interval.ToString());
                        writer.WriteElementString(MyResources.GetString("ChName_RecSt_SecName"), this.m_shdData_TR5S.UserNameStr);
                        string str_Field;
                        str_Field = hUty.ConvertBytesToStr(this.m_shdData_TR5S.RecStartTime, CommonUty.ByteSize.One);
                        writer.WriteElementString(MyResources.GetString("RecStartTime_RecSt_SecName"), str_Field);
                        writer.WriteElementString(MyResources.GetString("MoveAvrg_RecSt_SecName"), this.m_shdData_TR5S.MvAvrg.ToString());
                        writer.WriteElementString(MyResources.GetString("RecStartMode_RecSt_SecName"), this.m_shdData_TR5S.RecStartMode.ToString());
                        writer.WriteElementString(MyResources.GetString("RecMode_RecSt_SecName"), this.m_shdData_TR5S.RecMode.ToString());

                        writer.WriteElementString(MyResources.GetString("RecUnit_RecSt_SecName"), this.m_shdData_TR5S.Unit.ToString());
                        writer.WriteElementString(MyResources.GetString("LimitJdg_RecSt_SecName"), this.m_shdData_TR5S.LimitJdg.ToString());
                        writer.WriteElementString(MyResources.GetString("LTempr_RecSt_SecName"), this.m_shdData_TR5S.LTempr.ToString());
                        writer.WriteElementString(MyResources.GetString("UTempr_RecSt_SecName"), this.m_shdData_TR5S.UTempr.ToString());
                        writer.WriteElementString(MyResources.GetString("ArmLED_RecSt_SecName"), this.m_shdData_TR5S.ArmLED.ToString());
                        writer.WriteElementString(MyResources.GetString("MaxRecCycle_RecSt_SecName"), this.m_shdData_TR5S.MaxRecCycle.ToString());
                        writer.WriteElementString(MyResources.GetString("ArmClearFlag_RecSt_SecName"), this.m_shdData_TR5S.ArmClearFlag.ToString());
                        // Goes through the property, so it writes whatever the loader or the last
                        // RecStartSettings_TR5i or property set stored.
                        writer.WriteElementString(MyResources.GetString("IrdaSetting_SecName"), IrdaSettingsInfo_TR5i.ToString());

                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Close();
                        break;
                    }
                    catch
                    {
                    }
                }
            }
            catch { }
            finally
            {
                // Runs after the outer catch has swallowed any failure, so this thread does not
                // keep the mutex after an exception.
                _mut.ReleaseMutex();
            }
        }

        /// <summary>
        /// Files are located relative to Application.StartupPath, not the working directory, which
        /// matches where MyWriteXML writes. Every caller here passes an empty keyName, and the
        /// callers treat an empty result as a missing value.
        /// </summary>
        private string MyReadXML(string filename, string secName, string keyName)
        {
            CommonUty hUty = new CommonUty();
            string currentDirPath = Application.StartupPath;
            filename = currentDirPath + "\\" + filename;	//フルパスを持たないのでこの時点で用意
            return hUty.CommonReadXML(filename, secName, keyName);
        }

        private void SetIniFileToGetDataInfo_ALL()
        {
            this.m_GetDataInfo = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5"),
                MyResources.GetString("GetDataInfo_SecName"), "");
            // Only an empty string is replaced; for example, a read of "" becomes "0", while "2"
            // is kept.
            if (this.m_GetDataInfo == "")
            {
                this.m_GetDataInfo = "0";
            }
            // The auto file name has no default and is kept exactly as read, even when empty.
            this.m_AutoFileName = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5"),
                MyResources.GetString("GetDataInfo_AFName_SecName"), "");
        }

        /// <summary>
        /// Always ends by assigning through the RecStartConfirm setter, so this call is the point
        /// where the constructor writes all the files.
        /// </summary>
        private void SetIniFileToRecStartConfirm_ALL()
        {
            string getValue;
            getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5"),
                MyResources.GetString("RecStartConfirm_SecName"), "");

            // A non-empty value is kept verbatim, even when it matches neither resource string.
            if (getValue != "")
            {
                this.RecStartConfirm = getValue;
            }
            else
            {
                // During construction the field is still null at this point, so an empty read
                // stores "" rather than RecStartConfirmStr; the second branch applies only when
                // the field already holds a value.
                if (this.RecStartConfirm == null)
                {
                    this.RecStartConfirm = "";
                }
                else
                {
                    this.RecStartConfirm = MyResources.GetString("RecStartConfirmStr");
                }
            }
        }

        /// <summary>
        /// TR5S is loaded twice, because the TR5i loader rereads the TR5S file into the shared
        /// table.
        /// </summary>
        private void SetIniFileToRecStartTable_ALL()
        {
            SetIniFileToRecStartTable_TR5();
            SetIniFileToRecStartTable_RTR5();
            SetIniFileToRecStartTable_TR5S();
            SetIniFileToRecStartTable_TR5i();
        }

        /// <summary>
        /// Each field is assigned as soon as it parses, so an exception keeps the fields read
        /// before it. The second pass rereads from the start; unless the file changes in between, a
        /// bad value such as an interval of "70000" (too large for UInt16) or "abc" fails again,
        /// and the fields after it keep their InitDef defaults.
        /// </summary>
        private void SetIniFileToRecStartTable_TR5()
        {
            CommonUty hUty = new CommonUty();
            string getValue;

            for (int i = 0; i < 2; i++)
            {
                try
                {
                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5"),
                        MyResources.GetString("RecIntvl_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_TR5.Interval = Convert.ToUInt16(getValue);
                    }
                    this.m_shdData_TR5.ch1NameStr = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5"),
                        MyResources.GetString("ChName_RecSt_SecName"), "");

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5"),
                        MyResources.GetString("RecStartTime_RecSt_SecName"), "");
                    // Accepts only a 14-character value whose first character is '2'; a
                    // 13-character value, or one that starts with '0', leaves the default start
                    // time untouched.
                    if ((getValue.Length == 14) && (getValue.Substring(0, 1) != "\0"))
                    {
                        if (getValue.Substring(0, 1) == "2")
                        {
                            // Encoding 0 is the system's default encoding; for a value made only
                            // of ASCII digits, this gives 14 bytes.
                            this.m_shdData_TR5.RecStartTime = Encoding.GetEncoding(0).GetBytes(getValue);
                        }
                    }

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5"),
                        MyResources.GetString("RecStartMode_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        // Convert.ToByte throws for values outside 0–255, such as "300", which
                        // ends the pass.
                        this.m_shdData_TR5.RecStartMode = Convert.ToByte(getValue);
                    }

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5"),
                        MyResources.GetString("RecMode_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_TR5.RecMode = Convert.ToByte(getValue);
                    }
                }
                catch
                {
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Same two-pass pattern as the TR5 loader, with the group and remote names, channel type,
        /// unit and both limits added.
        /// </summary>
        private void SetIniFileToRecStartTable_RTR5()
        {
            CommonUty hUty = new CommonUty();
            string getValue;

            for (int i = 0; i < 2; i++)
            {
                try
                {
                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_RTR5"),
                        MyResources.GetString("RecIntvl_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_RTR5.Interval = Convert.ToUInt16(getValue);
                    }
                    // The names are assigned without an empty check, so an empty read replaces the
                    // default.
                    this.m_shdData_RTR5.UserNameStr = this.MyReadXML(MyResources.GetString("DefIniFileName_RTR5"),
                        MyResources.GetString("GroupName_RecSt_SecName"), "");
                    this.m_shdData_RTR5.RemoteNameStr = this.MyReadXML(MyResources.GetString("DefIniFileName_RTR5"),
                        MyResources.GetString("RemoteName_RecSt_SecName"), "");

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_RTR5"),
                        MyResources.GetString("RecStartTime_RecSt_SecName"), "");
                    if ((getValue.Length == 14) && (getValue.Substring(0, 1) != "\0"))
                    {
                        if (getValue.Substring(0, 1) == "2")
                        {
                            this.m_shdData_RTR5.RecStartTime = Encoding.GetEncoding(0).GetBytes(getValue);
                        }
                    }

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_RTR5"),
                        MyResources.GetString("RecStartMode_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_RTR5.RecStartMode = Convert.ToByte(getValue);
                    }

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_RTR5"),
                        MyResources.GetString("RecMode_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_RTR5.RecMode = Convert.ToByte(getValue);
                    }

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_RTR5"),
                        MyResources.GetString("RecChType_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_RTR5.chType1 = Convert.ToByte(getValue);
                    }
                    
                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_RTR5"),
                        MyResources.GetString("RecUnit_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_RTR5.Unit = Convert.ToByte(getValue);
                    }

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_RTR5"),
                        MyResources.GetString("LTempr_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        // Limits are read into an int and stored as ushort by bit
                        // reinterpretation, so both the ushort form the writer emits (65526) and
                        // a signed one ("-10") give the same word.
                        this.m_shdData_RTR5.LTempr = (ushort)Convert.ToInt32(getValue);
                    }
                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_RTR5"),
                        MyResources.GetString("UTempr_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_RTR5.UTempr = (ushort)Convert.ToInt32(getValue);
                    }
                }
                catch
                {
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Same two-pass pattern; this table is also the in-memory TR5i table, so the TR5S file is
        /// the only source of TR5i header fields.
        /// </summary>
        private void SetIniFileToRecStartTable_TR5S()
        {
            CommonUty hUty = new CommonUty();
            string getValue;

            for (int i = 0; i < 2; i++)
            {
                try
                {
                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("RecIntvl_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_TR5S.Interval = Convert.ToUInt16(getValue);
                    }
                    this.m_shdData_TR5S.UserNameStr = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("ChName_RecSt_SecName"), "");

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("RecStartTime_RecSt_SecName"), "");
                    if ((getValue.Length == 14) && (getValue.Substring(0, 1) != "\0"))
                    {
                        if (getValue.Substring(0, 1) == "2")
                        {
                            this.m_shdData_TR5S.RecStartTime = Encoding.GetEncoding(0).GetBytes(getValue);
                        }
                    }

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("MoveAvrg_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_TR5S.MvAvrg = Convert.ToByte(getValue);
                    }

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("RecStartMode_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_TR5S.RecStartMode = Convert.ToByte(getValue);
                    }

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("RecMode_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_TR5S.RecMode = Convert.ToByte(getValue);
                    }

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("RecUnit_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_TR5S.Unit = Convert.ToByte(getValue);
                    }

                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("LimitJdg_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        // LimitJdg is parsed as UInt16 (0–65535), while the flag fields next to it
                        // are parsed as bytes (0–255).
                        this.m_shdData_TR5S.LimitJdg = Convert.ToUInt16(getValue);
                    }
                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("LTempr_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        // The lower limit is read through Int32 and then cast to ushort, the same
                        // way the RTR5 limits are read.
                        this.m_shdData_TR5S.LTempr = (ushort)Convert.ToInt32(getValue);
                    }
                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("UTempr_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_TR5S.UTempr = (ushort)Convert.ToInt32(getValue);
                    }
                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("ArmLED_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_TR5S.ArmLED = Convert.ToByte(getValue);
                    }
                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("MaxRecCycle_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_TR5S.MaxRecCycle = Convert.ToByte(getValue);
                    }
                    getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5S"),
                        MyResources.GetString("ArmClearFlag_RecSt_SecName"), "");
                    if (getValue != "")
                    {
                        this.m_shdData_TR5S.ArmClearFlag = Convert.ToByte(getValue);
                    }
                }
                catch
                {
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Reloads the shared table from the TR5S file (the TR5i file's header elements are never
        /// read), then takes only the IrDA byte from the TR5i file.
        /// </summary>
        private void SetIniFileToRecStartTable_TR5i()
        {
            SetIniFileToRecStartTable_TR5S();

            string getValue;
            getValue = this.MyReadXML(MyResources.GetString("DefIniFileName_TR5i"),
                MyResources.GetString("IrdaSetting_SecName"), "");
            // This parse is outside any try block, so a non-numeric value or one above 255 throws
            // out of the constructor instead of leaving the default.
            if (getValue != "")
            {
                this.IrdaSettingsInfo_TR5i = Convert.ToByte(getValue);
            }
        }
    }
}
