using TR5xS;
using Xunit;

namespace TR5xS.Tests
{
    public class ComSearchTests
    {
        [Fact]
        public void NothingAttached_SearchReportsNoPort()
        {
            // Form1's constructor sets the lock that the USB device search takes.
            GLOBAL.myLock = new object();
            SelectMachineKind.GetInstance().sComMachineKind_prp = ComMachineKind.TR52S;
            ComCheckState chk = ComCodeSelect.GetInstance().CheckComStartMachine();
            Assert.Equal(ComPortKind.NoPort, chk.pKind);
            Assert.Equal(ComMachineKind.NoCode, chk.mComKind);
        }
    }
}
