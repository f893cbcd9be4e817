/*
 * Watches a TR50U2 serial port on a worker thread and reacts to pin changes. InitTR50U2State ends
 * any earlier watcher, recreates and opens the port, starts the TR50U2Worker polling, hooks
 * serialPort1_PinChanged and then blocks until the polling thread ends. A pin change either clears
 * the worker's start flag or, when the USB device is gone, closes the port and ends the thread,
 * which lets InitTR50U2State return.
 */
using System.IO.Ports;
using System.Threading;


namespace TR5xS
{
    /// <summary>
    /// TR50U2State の概要の説明です。
    /// </summary>
    public class TR50U2State
    {
        private Thread _m_50U2th;
        private TR50U2Worker _tr50U2workerObj;
        private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();


        public TR50U2State()
        {
            _tr50U2workerObj = new TR50U2Worker();
        }

        public void InitTR50U2State()
        {
            if (_m_50U2th != null)
            {
                _m_50U2th.Abort();
                _m_50U2th.Join();
            }
            _tr50U2workerObj.CreateCom();

            if (OpenOnlySCom())
            {
                _m_50U2th = new Thread(new ThreadStart(_tr50U2workerObj.sPort_PinChanged_Polling));
                _m_50U2th.Start();

                // Spins until the thread is running or has finished; the PinChanged handler is
                // attached only after that.
                while (!_m_50U2th.IsAlive && (_m_50U2th.ThreadState & ThreadState.Stopped) == 0)
                {
                    // waiting....
                }

                _tr50U2workerObj._scom.PinChanged += new SerialPinChangedEventHandler(serialPort1_PinChanged);

                // Blocks the caller until polling stops, for example after EndThread.
                _m_50U2th.Join();

                _m_50U2th.Abort();
            }

        }

        public void SetComStartFlag (bool comstart)
        {

            _tr50U2workerObj.SetComStartFlag(comstart);

            // Callers wait 500 ms after every change of the flag.
            Thread.Sleep(500);

        }

        /// <summary>
        /// Returns true when the port is already open, the result of Open otherwise, and false if
        /// Open throws.
        /// </summary>
        public bool OpenOnlySCom()
        {
            bool ret = true;
            try
            {
                if (!_tr50U2workerObj._scom.IsOpen)
                {
                    ret = _tr50U2workerObj._scom.Open();
                }
            }
            catch
            {
                return false;
            }
            return ret;
        }

        public void CloseOnlySCom()
        {
            _tr50U2workerObj._scom.Close();
        }

        public void CreateCom()
        {
            _tr50U2workerObj.CreateCom();
        }

        public void EndThread()
        {
            _tr50U2workerObj.CloseCom();
            _m_50U2th.Abort();
            _m_50U2th.Join();
        }

        public void serialPort1_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            var com = new Com_Wrapper(ComPortKind.TR50U2);
            if (!com.IsExistUSBDevice_USBCom_TR50U2())
            {
                EndThread();
                return;
            }
            _tr50U2workerObj.SetComStartFlag(false);
        }
    }
}
