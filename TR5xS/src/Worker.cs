/*
 * Starts the program and arguments stored by SetStartWindowsData, which must run before DoWork,
 * then waits for its window to become idle.
 */
namespace TR5xS
{
    public class Worker
    {
        public string _pathName;
        public string _mkcmdline;

        public void SetStartWindowsData(string pathName, string mkcmdline)
        {
            _pathName = pathName;
            _mkcmdline = mkcmdline;
        }

        public void DoWork()
        {
            System.Diagnostics.Process process = System.Diagnostics.Process.Start(_pathName, _mkcmdline);
            // Waits at most ten seconds for the started program's message loop to go idle before
            // releasing the handle.
            process.WaitForInputIdle(10000);
            process.Close();
            process.Dispose();
            System.Threading.Thread.Sleep(2000);

        }

    }
}
