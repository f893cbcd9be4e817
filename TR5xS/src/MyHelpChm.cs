/*
 * Opens the compiled help file for the selected model family as soon as it is constructed. The
 * constructor tests the selected machine kind against the family checks in order and takes the CHM
 * name from resources. When pathFlag is set, it also prefixes a family subfolder to the page name.
 * The file is looked for beside the running assembly. A nonempty page opens that topic; otherwise
 * the help file opens at its default page.
 */
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using TR5xS.Properties;

namespace TR5xS
{
    public class MyHelpChm
    {
        #region メンバ変数
        private string helpPath = "";
        SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();
        ComCodeSelect com = ComCodeSelect.GetInstance();
        #endregion
        #region コンストラクタ
        public MyHelpChm(string htmlStr, bool pathFlag)
        {
            com.GetSeriesCode();

            string chmName = "";
            string pname = "";

            // The first matching family wins. A kind that matches none leaves chmName empty, so
            // helpPath ends with the separator alone.
            if (ComBaseFunc.IsTR5xOldKind(selectMInfo.sComMachineKind_prp))
            {
                chmName = MyResources.GetString("TR5Help");
                pname = pathFlag ? @"TR5_old\" : "";            
           }
            else if (ComBaseFunc.IsRTR51_52Kind(selectMInfo.sComMachineKind_prp))
            {
                chmName = MyResources.GetString("RTR5Help");
                pname = pathFlag ? @"RTR5\" : "";
            }
            else if (ComBaseFunc.IsRTR53Kind(selectMInfo.sComMachineKind_prp))
            {
                chmName = MyResources.GetString("RTR53Help");
                pname = pathFlag ? @"RTR53\" : "";
            }
            else if (ComBaseFunc.IsRVR5Kind(selectMInfo.sComMachineKind_prp))
            {
                chmName = MyResources.GetString("RVR52Help");
                pname = pathFlag ? @"RVR52\" : "";
            }
            else if (ComBaseFunc.IsTR5xSKind(selectMInfo.sComMachineKind_prp) || ComBaseFunc.IsTR5xiKind(selectMInfo.sComMachineKind_prp))
            {
                chmName = MyResources.GetString("TR5iHelp");
                pname = pathFlag ? @"TR5_new\" : "";
            }
            else if (ComBaseFunc.IsTR55iKind(selectMInfo.sComMachineKind_prp))
            {
                chmName = MyResources.GetString("TR55iHelp");
                pname = pathFlag ? @"TR55i\" : "";
            }
            
            if (htmlStr.Length > 0)
            {
                // Example: page "a.htm" with pathFlag set for an RTR53 kind becomes
                // HTML\RTR53\a.htm inside the CHM.
                htmlStr = @"HTML\" + pname + htmlStr;
            }
            helpPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\" + chmName;
            
            if (htmlStr != "")
            {
                Help.ShowHelp(new Control(), helpPath, htmlStr);
            }
            else
            {
                Help.ShowHelp(new Control(), helpPath);
            }
        }
        #endregion
        static ForOEM oemInfo = ForOEM.GetInstance();
    }
}
