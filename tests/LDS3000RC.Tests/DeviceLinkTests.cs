using System;
using Xunit;

namespace LDS3000RC.Tests
{
    [Collection("rig")]
    public class DeviceLinkTests
    {
        readonly Rig rig;
        public DeviceLinkTests(Rig rig) { this.rig = rig; }

        void SetLeakrate(double v)
        {
            lock (rig.Device) { rig.Device.Model.LeakrateSet = v; }
        }

        [Fact]
        public void ConnectsInitialisesAndShowsTheLeakRateTheDeviceSends()
        {
            Assert.Equal(FormMain.ConnectStates.CONNECTED, rig.Ui(() => rig.Main.ConnectStateWire));
            Assert.True(Param.LeakrateMBARLS.bConsistent);
            SetLeakrate(4e-8);
            Rig.WaitFor(() => Param.LeakrateMBARLS.Val[0] > 2e-8, 20);
            Assert.Contains(FormMain.GraphState, new[] { FormMain.GraphStates.BAR_GRAPH, FormMain.GraphStates.Q_T_GRAPH });
            SetLeakrate(1e-9);
            Rig.WaitFor(() => Param.LeakrateMBARLS.Val[0] < 2e-9, 20);
        }

        /// <summary>
        /// A leak-rate reply spoiled on the line (wrong CRC, no STX, a length below the minimum,
        /// a byte too many) is rejected: the value it carries never reaches the program, and once
        /// the line is clean again the next reply does.
        /// </summary>
        [Theory]
        [InlineData("crc")]
        [InlineData("stx")]
        [InlineData("short")]
        [InlineData("trailing")]
        public void SpoiledRepliesAreRejected(string spoil)
        {
            Func<byte[], byte[]> tamper = r =>
            {
                if (r.Length < 6 || r[4] != 0x00 || r[5] != 0x81) return r;   // READ_VALUE of CMD0129 only
                byte[] t = (byte[])r.Clone();
                switch (spoil)
                {
                    case "crc": t[t.Length - 1] ^= 0xFF; break;
                    case "stx": t[0] = 0x03; break;
                    case "short": t[1] = 4; break;
                    case "trailing": Array.Resize(ref t, t.Length + 1); break;
                }
                return t;
            };
            rig.Tamper = tamper;
            try
            {
                SetLeakrate(6e-7);
                System.Threading.Thread.Sleep(2000);
                Assert.True(Param.LeakrateMBARLS.Val[0] < 1e-7);
            }
            finally
            {
                rig.Tamper = null;
            }
            Rig.WaitFor(() => Param.LeakrateMBARLS.Val[0] > 1e-7, 20);
            SetLeakrate(1e-9);
            Rig.WaitFor(() => Param.LeakrateMBARLS.Val[0] < 2e-9, 20);
        }
        /// <summary>
        /// A changed switch-on counter means the device was restarted: the program initialises
        /// again, walking every stage in order (info, limits, defaults, values, its own info)
        /// up to READY, and writes its own version to the device on the way.
        /// </summary>
        [Fact]
        public void ARestartedDeviceIsInitialisedStageByStage()
        {
            lock (rig.Device) { rig.Device.Model.Set(314, 0, 0, 0); rig.Device.Model.Set(157, 43); }
            var seen = new System.Collections.Generic.List<FormMain.InitialisationStates>();
            Rig.WaitFor(() =>
            {
                FormMain.InitialisationStates s = FormMain.InitialisationState;
                if (seen.Count == 0 ? s != FormMain.InitialisationStates.READY : seen[seen.Count - 1] != s) seen.Add(s);
                return seen.Count > 1 && s == FormMain.InitialisationStates.READY;
            }, 120);
            for (int i = 1; i < seen.Count; i++) Assert.True(seen[i] > seen[i - 1], string.Join(",", seen));
            Assert.Contains(FormMain.InitialisationStates.WAITING_FOR_INFO, seen);
            Assert.Contains(FormMain.InitialisationStates.WAITING_FOR_VALUES, seen);
            Assert.Contains(FormMain.InitialisationStates.WRITE_INFO, seen);
            Rig.WaitFor(() => FormMain.LDState == FormMain.LDStates.MEASURE, 20);
            Assert.Equal(Program.myVersion.Major, (int)rig.DeviceValue(314, 0));
            Assert.Equal(Program.myVersion.Minor, (int)rig.DeviceValue(314, 1));
        }
    }
}
