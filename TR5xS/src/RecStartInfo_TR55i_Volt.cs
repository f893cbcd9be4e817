/*
 * Voltage variant of the record-start settings. It keeps its detail data in RegIniTR55i_Volt.xml,
 * read from the executable's folder and written with XmlSerializer.
 */
using System;
using System.IO;
using System.Reflection;
using Td5xFibCom_CS.dll.Td5xCom;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace TR5xS
{
    class RecStartInfo_TR55i_Volt : RecStartInfo_TR55i_Base
    {
        public RecStartInfo_TR55i_Volt()
            : base()
        {

        }

        


        /// <summary>
        /// The folder is taken from the first module of the running assembly. If ImpReadXml returns
        /// null, a new VoltData buffer is made instead.
        /// </summary>
        public override void ReadXml()
        {

            String fname = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            fname = fname + @"\RegIniTR55i_Volt.xml";
            Object obj = ImpReadXml(fname, typeof(RecStartDetail_TR55i_VoltData));
            if (obj != null)
            {
                TR55i_StDetailData = (RecStartDetail_TR55i_VoltData)obj;
            }
            else
            {
                CreateDetailDataBuf(UnitEnum.VoltData);

            }
            Debug_DispCommonData("Read Xml");
        }


        /// <summary>
        /// FileMode.Create truncates any existing file, so a null detail object leaves an empty
        /// file behind. The cast throws if the detail object is not VoltData.
        /// </summary>
        public override void ImpWriteXml(String currentPath)
        {
            XmlSerializer s = null;
            FileStream fs = new FileStream(currentPath + @"\RegIniTR55i_Volt.xml", FileMode.Create);
            s = new XmlSerializer(typeof(RecStartDetail_TR55i_VoltData));

            if (TR55i_StDetailData != null)
            {
                s.Serialize(fs, (RecStartDetail_TR55i_VoltData)TR55i_StDetailData);
            }
            fs.Close();


        }

        public override void ImpDebug_DispDetailData()
        {

        }

        /// <summary>
        /// Returns the Japanese label for voltage, used in debug text.
        /// </summary>
        public override String ImpGetDebug_RecStartTR55iCom()
        {
            return "電圧";

        }


    }
}
