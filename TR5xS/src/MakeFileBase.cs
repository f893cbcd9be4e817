/*
 * Base class for writing recorded data to a file and, depending on settings, opening the written
 * file. Subclasses override SaveFile, OpenGraph, SetScale and MakeFileFromBuffer.
 * ImpMakeFileFromBuffer compares the mode string from the XML settings singleton with four
 * localized resource values to decide how the file name is obtained: a numbered name in the
 * documents folder, a save dialog, or an automatic timestamped name. In every mode SetScale runs
 * before SaveFile, and OpenGraph runs only after SaveFile succeeds.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.IO;

//------------------------------
//記録データからCmpファイル作成
//------------------------------
namespace TR5xS
{
	class MakeFileBase
	{
		//信号データのファイルなどを格納するフォルダ
		protected string currentDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + MyResources.GetString("APDOC_FOLDER_NAME");

        //取得の設定
        protected MakeIniFile_XML xmlIni = MakeIniFile_XML.GetInstance();


        public MakeFileBase()
		{
		}

        /// <summary>
        /// ファイル作成メソッド(オーバーライド用)
        /// </summary>
        /// <param name="gInfo">記録データ</param>
        /// <returns>成功ならtrue</returns>
        public virtual bool MakeFileFromBuffer(GetDataInfo gInfo, int fNum)
		{
			// The base versions report failure, so a subclass that does not override them never
			// saves or opens anything.
			return false;
		}

		/// <summary>
		/// ファイル保存メソッド(オーバーライド用)
		/// </summary>
        /// <param name="fname">保存ファイル名</param>
        /// <param name="gInfo">記録データ</param>
        /// <returns>成功ならtrue</returns>
		public virtual bool SaveFile(string fname, GetDataInfo gInfo)
		{
			return false;
		}

		//ファイルを開くメソッド(オーバーライド用)
		public virtual bool OpenGraph(string f)
		{
			return false;
		}

		//軸設定(オーバーライド用)
		public virtual void SetScale(byte mtype)
		{
		}

		/// <summary>
		/// ファイル作成処理のための基本メソッド
		/// </summary>
		/// <param name="gInfo">記録データ</param>
        /// <returns>成功ならtrue</returns>
        protected bool ImpMakeFileFromBuffer(GetDataInfo gInfo, int fNum, string fext,
        string fdes, GraphExt.ExtFlag extflag)
		{
			string tmpFileName = "";
            string mtext = xmlIni.GetDataDetailInfo;
            bool bRet = false;

            if (mtext == MyResources.GetString("GetDataInfo_KeyName_AutoGraph"))
			{
				// For example, fNum 2 with fext "csv" gives the DEF_GRAPHFILETEXT text followed by
				// "2.csv". The folder is created first if it does not exist.
				tmpFileName = MyResources.GetString("DEF_GRAPHFILETEXT") + fNum.ToString() + "." + fext;

                if (!Directory.Exists(currentDir))
                {
                    Directory.CreateDirectory(currentDir);
                }
				tmpFileName = currentDir + "\\" + tmpFileName;
				if (tmpFileName != null && tmpFileName.Length > 0)
				{
					//軸形式
                    SetScale(gInfo.GetHeaderInfo_RTR5().MachineType);

					// ファイル出力
					if (bRet = SaveFile(tmpFileName, gInfo))
					{
						//  出力したファイル表示
						OpenGraph(tmpFileName);
					}
				}
			}
            else if (mtext == MyResources.GetString("GetDataInfo_KeyName_SaveFile"))
            {
                // Save-only mode: a cancelled dialog returns an empty name, so nothing is saved
                // and no graph is opened.
                tmpFileName = GetFileNameFromSaveDialog(fdes, fext);

                if (tmpFileName != null && tmpFileName.Length > 0)
                {

                    //軸形式
                    SetScale(gInfo.GetHeaderInfo_RTR5().MachineType);

                    bRet = SaveFile(tmpFileName, gInfo);
                }
            }
            else if (mtext == MyResources.GetString("GetDataInfo_KeyName_AandS"))
            {
                tmpFileName = GetFileNameFromSaveDialog(fdes, fext);

                if (tmpFileName != null && tmpFileName.Length > 0)
                {
                    //軸形式
                    SetScale(gInfo.GetHeaderInfo_RTR5().MachineType);

                    if (bRet = SaveFile(tmpFileName, gInfo))
                    {
                        OpenGraph(tmpFileName);
                    }
                }
            }
            else if (mtext == MyResources.GetString("GetDataInfo_KeyName_AutoFile"))
            {
                // Automatic-name mode: the folder comes from the settings and the name from
                // MakeAutoFileName, joined by a backslash.
                tmpFileName = xmlIni.GetDataDetail_AutoFileNameInfo;
                tmpFileName += "\\" + MakeAutoFileName(gInfo.GetCh1NameText(), fext, extflag);

                if (tmpFileName != null && tmpFileName.Length > 0)
                {
                    //軸形式
                    SetScale(gInfo.GetHeaderInfo_RTR5().MachineType);

                    if (bRet = SaveFile(tmpFileName, gInfo))
                    {
                        OpenGraph(tmpFileName);
                    }
                }
            }
            // False when the mode matches none of the four values, the dialog was cancelled, or
            // SaveFile failed.
            return bRet;
		}

		//ファイル保存ダイアログで、指定したファイル名を取得
		protected string GetFileNameFromSaveDialog(string fdes, string fext)
		{
			// For example, fdes "Data" and fext "csv" produce "Data (*.csv)|*.csv||".
			string filter = string.Format(@"{0} (*.{1})|*.{2}||", fdes, fext, fext );
			SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
			// "." is taken relative to the process's current directory; because RestoreDirectory
			// is false, the dialog may leave that directory changed.
			SaveFileDialog1.InitialDirectory = @".";
			SaveFileDialog1.Filter = filter;
			SaveFileDialog1.FilterIndex = 1;
			SaveFileDialog1.RestoreDirectory = false;
			SaveFileDialog1.FileName = "";

			// Any result other than OK yields an empty string, which callers treat as
			// cancellation.
			if(SaveFileDialog1.ShowDialog() != DialogResult.OK)
			{
				return "";
			}
			else
			{
				return SaveFileDialog1.FileName;
			}		
		}

        /// <summary>
        /// ファイル名自動生成
        /// </summary>
        /// <returns></returns>
        protected string MakeAutoFileName(string chName, string fileext, GraphExt.ExtFlag extFlag)
        {
            string retName;
            string stName = chName;
            string chStrFileName;

            //末尾のNULL文字削除
            char[] spdelim = { '\0' };
            // Trailing NUL characters are removed, so a channel name "CH1\0\0" becomes "CH1".
            chStrFileName = stName.TrimEnd(spdelim);

            DateTime time = DateTime.Now;
            // The current time is formatted with the HEADERSTTIME_TEXT pattern; for example,
            // channel "Room" with extension "csv" gives the timestamp followed by "_Room.csv".
            retName = time.ToString(MyResources.GetString("HEADERSTTIME_TEXT")) + "_" + chStrFileName + "." + fileext;

            return retName;
        }
    }
}
