using System.Diagnostics;

namespace LDS3000RC
{
    /// <summary>
    /// High-resolution counter. Value counts ticks and Frequency is the number of ticks per
    /// second, so (Value2 - Value1) * 1000 / Frequency is in milliseconds.
    /// </summary>
    public class HiResTimer
    {
        public long Value { get { return Stopwatch.GetTimestamp(); } }

        public long Frequency { get { return Stopwatch.Frequency; } }
    }
}
