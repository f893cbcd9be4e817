/*
 * Checks the port and model that the device search reports for each attached combination. Attach
 * sets what the environment presents, Detect stores the last-used port and runs the search, and
 * each test compares the returned port kind and model code. With nothing attached, both come back
 * empty; an adapter alone yields its port but NoCode.
 */
using System;
using Xunit;

namespace TR5xS.Tests
{
    public class ComSearchTests : AttachedDevice
    {
        [Fact]
        public void NothingAttached_SearchReportsNoPort()
        {
            Attach("none", "none");
            // TR50U is only the stored last-used port here; it picks which list is searched, not
            // what is attached.
            ComCheckState chk = Detect(ComPortKind.TR50U);
            Assert.Equal(ComPortKind.NoPort, chk.pKind);
            Assert.Equal(ComMachineKind.NoCode, chk.mComKind);
        }

        [Fact]
        public void AdapterWithoutLogger_SearchFindsThePortButNoModel()
        {
            Attach("TR50U", "none");
            ComCheckState chk = Detect(ComPortKind.TR50U);
            Assert.Equal(ComPortKind.TR50U, chk.pKind);
            Assert.Equal(ComMachineKind.NoCode, chk.mComKind);
        }

        /// <summary>One model of each family, on a TR-50U and on another adapter kind.</summary>
        [Theory]
        [InlineData("TR50U", "TR52")]
        [InlineData("RTR57U", "TR52")]
        [InlineData("TR50U", "TR51S")]
        [InlineData("TR50C", "TR51S")]
        [InlineData("TR50U", "TR52i")]
        [InlineData("RTR57C", "TR52i")]
        [InlineData("TR50U", "TR55i_V")]
        [InlineData("RTR57C", "TR55i_V")]
        [InlineData("TR50U", "RTR52PT")]
        [InlineData("RTR57U", "RTR52PT")]
        [InlineData("TR50U", "RVR52")]
        [InlineData("TR50C", "RVR52")]
        public void Search_FindsTheAttachedModel(string port, string model)
        {
            Attach(port, model);
            // The same parsed kind serves as both the attached adapter and the last-used port.
            var pk = (ComPortKind)Enum.Parse(typeof(ComPortKind), port);
            ComCheckState chk = Detect(pk);
            Assert.Equal(pk, chk.pKind);
            // Enum.Parse throws on a model name that is not a ComMachineKind member, which fails
            // that case.
            Assert.Equal((ComMachineKind)Enum.Parse(typeof(ComMachineKind), model), chk.mComKind);
        }
    }
}
