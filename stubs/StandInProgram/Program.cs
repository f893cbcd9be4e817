// Stand-in: the programs TR5xS starts from its own folder (the graph viewers, the remote-unit
// registration program, the TR-7xU resident) and the help viewer are not to be had. The build
// copies this one program next to TR5xS.exe under each of their names; it shows a window titled
// with its own file name and lists the arguments it got. As the help viewer (MONO_HELP_VIEWER)
// it gets "file::/page" and shows the help file and the page apart.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace StandInProgram
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Mono may be handed a path joined with '\', so both separators end the folder part.
            string path = Assembly.GetEntryAssembly().Location;
            string name = path.Substring(path.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
            string text = "Program: " + name + Environment.NewLine + "Arguments: " + args.Length;
            foreach (string arg in args)
            {
                int i = arg.IndexOf("::");
                text += Environment.NewLine + (i < 0 ? arg
                    : "Help file: " + arg.Substring(0, i) + Environment.NewLine + "Page: " + arg.Substring(i + 2).TrimStart('/'));
            }

            Form form = new Form();
            form.Text = (name + " " + string.Join(" ", args)).Trim();
            form.ClientSize = new System.Drawing.Size(640, 160);
            form.Controls.Add(new Label { Dock = DockStyle.Fill, Text = text });
            Application.Run(form);
        }
    }
}
