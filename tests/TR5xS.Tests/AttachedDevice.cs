using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TR5xS.Tests
{
    /// <summary>
    /// Base of the tests that talk to the simulated adapter and logger of the Td5xFibCom_CS
    /// stand-in: each test gets its own state file (a fresh logger) and says what is attached.
    /// </summary>
    public abstract class AttachedDevice : IDisposable
    {
        private readonly string _state =
            Path.Combine(Path.GetTempPath(), "td5x_test_" + Guid.NewGuid().ToString("N") + ".txt");

        protected AttachedDevice()
        {
            Environment.SetEnvironmentVariable("TD5X_STATE", _state);
            // Form1's constructor creates this lock; the USB device search takes it.
            GLOBAL.myLock = GLOBAL.myLock ?? new object();
        }

        /// <summary>Attaches an adapter (ComPortKind name, or "none") with a logger on it
        /// (ComMachineKind name, or "none"); an RS-232C adapter sits on the program's COM port.</summary>
        protected static void Attach(string port, string logger)
        {
            Environment.SetEnvironmentVariable("TD5X_PORT", port);
            Environment.SetEnvironmentVariable("TD5X_LOGGER", logger);
            Environment.SetEnvironmentVariable("TD5X_COM",
                SelectMachineKind.GetInstance().sRS232C.PortNum_prp.ToString());
        }

        /// <summary>The program's detection before every device job (CheckComStartMachine), after
        /// lastPort was stored as the port last used, which picks the USB or RS-232C list.</summary>
        protected static ComCheckState Detect(ComPortKind lastPort)
        {
            SelectMachineKind.GetInstance().SetInitData(lastPort, ComMachineKind.TR52S,
                ComCommandState.RTR5NewCommand);
            return ComCodeSelect.GetInstance().CheckComStartMachine();
        }

        public void Dispose()
        {
            File.Delete(_state);
            foreach (string name in new[] { "TD5X_STATE", "TD5X_PORT", "TD5X_LOGGER", "TD5X_COM" })
            {
                Environment.SetEnvironmentVariable(name, null);
            }
        }
    }
}
