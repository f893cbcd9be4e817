/*
 * Starts one of three companion viewer programs from the directory that holds this assembly,
 * unless a window of that program's class is already found. The executable name and the window
 * class name both come from resource keys picked by the GraphState value.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;  //DLL導入採用に必要
using System.IO;

using
Elvelio.Windows.Forms;

namespace TR5xS {
    public static class GraphExe {

        public static void GraphOpen(GraphState g) {
            //現在開いているグラフの位置情報を取得。
            String fileNamephis = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            //起動済みのどのアプリケーションがアクティブになるか決定する順番を与える。
            String fileName = "";
            String window   = "";
            String filePath;
            ProcessCom pCom = new ProcessCom();

            switch(g) {
            case GraphState.ThermoGraph:
                fileName   = "THERMOGRAPH_NAME";
                window     = "ThermoGraphClassName";
                break;
            case GraphState.MultiScaleGraph:
                fileName   = "MULTISCALEGRAPH_NAME";
                window     = "MultiScaleGraphClassName";
                break;
            case GraphState.EventViewer:
                fileName   = "EVENTVIEWER_NAME";
                window     = "EventViewerClassName";
                break;
            }
            // A GraphState outside the three cases leaves fileName empty, so nothing starts.
            if(fileName.Length > 0) {
                filePath = fileNamephis + "\\" + MyResources.GetString(fileName);
            
                // Process.Start runs only when PrevInstance reports false for the window class
                // read from resources.
                if(!pCom.PrevInstance(null,MyResources.GetString(window))){
                    Process.Start(filePath);
                }
            }
        }
    }
}
