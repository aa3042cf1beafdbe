/*
 * Checks Program.CalculateCRC against the checksum bytes that two fixed frames carry, and against
 * the ASCII digits "1" to "9" through its offset-and-length overload.
 */
using System.Text;
using Xunit;

namespace LDS3000RC.Tests
{
    public class ProtocolRuleTests
    {
        [Fact]
        public void CrcIsTheOneTheFixedFramesCarry()
        {
            byte[] tunnel = { 0x05, 0x06, 0x01, 0x20, 0x1A, 0x00, 0x05 };
            byte[] s3000 = { 0x05, 0x06, 0x01, 0x2A, 0x3B, 0x55, 0x55 };
            Assert.Equal(0xD9, Program.CalculateCRC(tunnel, (byte)tunnel.Length));
            Assert.Equal(0xAE, Program.CalculateCRC(s3000, (byte)s3000.Length));
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            // This overload takes a start offset (0 here) and a ushort length, where the one above
            // takes a byte length.
            Assert.Equal(0xA1, Program.CalculateCRC(check, 0, (ushort)check.Length));
        }
    }
}
