/*
 * Loads and saves the TR55i pulse recording-start details as XML in RegIniTR55i_Pulse.xml. ReadXml
 * reads the file beside the executing assembly. When nothing is read, it falls back to
 * CreateDetailDataBuf with the pulse unit. ImpWriteXml writes the same file into a given folder.
 */
using Td5xFibCom_CS.dll.Td5xCom;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;

namespace TR5xS
{
	/// <summary>
	/// TR55iの収録開始設定情報
	/// </summary>
	class RecStartInfo_TR55i_Pulse : RecStartInfo_TR55i_Base
	{
		public RecStartInfo_TR55i_Pulse() : base() { }

		/// <summary>
		/// ファイルのパスを言語ファイルごとに変更する必要があります
		/// </summary>
		public override void ReadXml()
		{
			// Folder of the assembly's first module, so the file is found beside the program and
			// not in the working directory.
			string defPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
			string Src_xml = defPath + "\\RegIniTR55i_Pulse.xml";
			object xmlData = this.ImpReadXml(Src_xml, typeof(RecStartDetail_TR55i_PulseData));

			if (xmlData != null)
			{
				this.TR55i_StDetailData = (RecStartDetail_TR55i_PulseData)xmlData;
			}
			else
			{
				CreateDetailDataBuf(UnitEnum.PulseData);
			}

			this.Debug_DispCommonData("Read Xml");
		}

		/// <summary>
		/// set.xmlに情報を書き出すエリア
		/// </summary>
		/// <returns></returns>
		public override void ImpWriteXml(string currentPath)
		{
			XmlSerializer serializer = null;

			// FileMode.Create truncates any existing file, so the file is left empty when there is
			// no detail data.
			FileStream fsp = new FileStream(currentPath + "\\RegIniTR55i_Pulse.xml", System.IO.FileMode.Create);
			serializer = new XmlSerializer(typeof(RecStartDetail_TR55i_PulseData));
			if (TR55i_StDetailData != null)
			{
				serializer.Serialize(fsp, (RecStartDetail_TR55i_PulseData)TR55i_StDetailData);
			}
			fsp.Close();

		}

		public override void ImpDebug_DispDetailData()
		{
		}

		public override string ImpGetDebug_RecStartTR55iCom()
		{
			return "パルス";
		}
	}
}
