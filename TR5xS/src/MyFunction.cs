/*
 * Holds the graph kind flags that the file writers hand to their base class, and a small launcher
 * that opens a data file through the shell and reports success as a bool.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Management;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    //*=================================================
    //* Graph起動列挙体クラス
    //*=================================================
    internal class GraphExt
    {
        public enum ExtFlag
        {
            TGraphFlag = 0,         // トレンドグラフ
            MGraphFlag = 1,         // マルチスケールグラフ
            EvGraphFlag = 2,		//イベントビューア
            MGraphFlag_TR55i = 3,         // マルチスケールグラフ（TR55i用）

			NoFlag = 4,
        }
    }

    //*=================================================
    //* プロセスの起動クラス
    //*=================================================
    internal class MyProcess
    {
        /// <summary>
        /// Holds a window handle reached only through graphhWnd_prp.
        /// </summary>
        private IntPtr m_graphhWnd;   // グラフハンドル。
        public bool OpenWithArguments(string graphName, string fName)
        {
            try
            {
                // アプリケーションを起動する
                Process.Start(fName);
                return true;
            }
            catch
            {
                // Any exception from Process.Start is swallowed and reported as false.
                return false;
            }
        }
        public IntPtr graphhWnd_prp
        {
            get { return m_graphhWnd; }
            set { m_graphhWnd = value; }
        }
    }
}
