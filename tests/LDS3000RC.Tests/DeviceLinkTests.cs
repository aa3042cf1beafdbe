using System.Threading;
using Xunit;

namespace LDS3000RC.Tests
{
    [Collection("rig")]
    public class DeviceLinkTests
    {
        readonly Rig rig;
        public DeviceLinkTests(Rig rig) { this.rig = rig; }

        [Fact]
        public void ConnectsInitialisesAndShowsTheLeakRateTheDeviceSends()
        {
            Assert.Equal(FormMain.ConnectStates.CONNECTED, rig.Ui(() => rig.Main.ConnectStateWire));
            Assert.True(Param.LeakrateMBARLS.bConsistent);
            lock (rig.Device) { rig.Device.Model.LeakrateSet = 4e-8; }
            Rig.WaitFor(() => Param.LeakrateMBARLS.Val[0] > 2e-8, 20);
            Assert.Contains(FormMain.GraphState, new[] { FormMain.GraphStates.BAR_GRAPH, FormMain.GraphStates.Q_T_GRAPH });
        }
    }
}
