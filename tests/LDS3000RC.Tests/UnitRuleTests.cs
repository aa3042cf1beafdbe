/*
 * Tests check leak-rate unit conversion, pressure conversion, the outward rounding of limits and
 * the audio tone pitch against fixed expected values. The leak-rate test sets the static FlowNorm
 * and MassNorm before converting, so other code that reads these statics sees the values it
 * leaves. Every audio test goes through Freq with the same trigger and the same 1e-12 lower value.
 */
using Xunit;

namespace LDS3000RC.Tests
{
    /// <summary>The conversions and roundings behind every leak rate, pressure and graph limit shown.</summary>
    public class UnitRuleTests
    {
        /// <summary>
        /// Compares within ±0.1% of expected rather than exactly, because the conversions run in
        /// float. For example, expected 1e-6 accepts 0.999e-6 to 1.001e-6.
        /// </summary>
        static void Near(double expected, double actual)
        {
            Assert.InRange(actual, expected * 0.999, expected * 1.001);
        }

        [Theory]
        [InlineData(CalculateUnit.LeakUnits.MBAR_L_S, 1e-6)]
        [InlineData(CalculateUnit.LeakUnits.PA_M3_S, 1e-7)]
        [InlineData(CalculateUnit.LeakUnits.ATM_CC_S, 9.8692e-7)]
        [InlineData(CalculateUnit.LeakUnits.TORR_L_S, 7.5006e-7)]
        [InlineData(CalculateUnit.LeakUnits.SCCM, 5.9215e-5)]
        [InlineData(CalculateUnit.LeakUnits.SFT3_YR, 1.09987e-3)]
        [InlineData(CalculateUnit.LeakUnits.PPM, 2.3686)]          // sccm / FlowNorm 25 * 1e6
        [InlineData(CalculateUnit.LeakUnits.G_A, 5.558e-3)]        // helium, MassNorm 4 g/mol
        [InlineData(CalculateUnit.LeakUnits.OZ_YR, 1.9606e-4)]
        public void LeakRateInEachDisplayUnit(CalculateUnit.LeakUnits unit, double expected)
        {
            // PPM and G_A depend on these statics, so they are set before each conversion. For
            // PPM, 5.9215e-5 sccm / 25 * 1e6 = 2.3686.
            CalculateUnit.FlowNorm = 25.0f;
            CalculateUnit.MassNorm = 4.0f;
            float shown = CalculateUnit.Leakrate(1e-6f, CalculateUnit.LeakUnits.MBAR_L_S, unit);
            Near(expected, shown);
            // Converting the shown value back to mbar l/s must give the starting 1e-6, so each
            // unit's forward and reverse factors must agree.
            Near(1e-6, CalculateUnit.Leakrate(shown, unit, CalculateUnit.LeakUnits.MBAR_L_S));
        }

        [Theory]
        [InlineData(0, 1000.0)]      // mbar
        [InlineData(1, 100000.0)]    // Pa
        [InlineData(2, 0.986923)]    // atm
        [InlineData(3, 750.062)]     // Torr
        public void PressureInEachUnit(int unitIndex, double expected)
        {
            // The same 1000 mbar is expected in each unit index, from 0 for mbar to 3 for Torr.
            Near(expected, CalculateUnit.Pressure(1000.0f, unitIndex, false));
        }

        [Fact]
        public void GraphAndEntryLimitsAreRoundedOutwards()
        {
            // UP_10 goes up to the next decade (3e-9 gives 1e-8), and an exact decade stays as it
            // is.
            Near(1e-8, CalculateUnit.FloatRound(3e-9f, CalculateUnit.RoundType.UP_10));
            Near(1e-9, CalculateUnit.FloatRound(1e-9f, CalculateUnit.RoundType.UP_10));
            // UP_125 goes up to the next 1, 2 or 5 step: 7.5e-13 gives 1e-12, 1.5e-10 gives 2e-10,
            // and 3e-10 gives 5e-10.
            Near(1e-12, CalculateUnit.FloatRound(7.5e-13f, CalculateUnit.RoundType.UP_125));
            Near(2e-10, CalculateUnit.FloatRound(1.5e-10f, CalculateUnit.RoundType.UP_125));
            Near(5e-10, CalculateUnit.FloatRound(3e-10f, CalculateUnit.RoundType.UP_125));
            // With a mantissa of 1.2345, the _MANT_100 modes round up to 1.24 or cut down to 1.23.
            Near(1.24e-9, CalculateUnit.FloatRound(1.2345e-9f, CalculateUnit.RoundType.UP_MANT_100));
            Near(1.23e-9, CalculateUnit.FloatRound(1.2345e-9f, CalculateUnit.RoundType.TRUNC_MANT_100));
        }
    }

    /// <summary>The pitch of the leak-rate tone in each audio mode.</summary>
    public class AudioRuleTests
    {
        const float Trigger = 1e-8f;

        static int Freq(AudioAlarm.AudioAlarmStates mode, float leakrate, float trigger = Trigger)
        {
            return AudioAlarm.calc_audio_freq(mode, leakrate, trigger, 1e-12f);
        }

        [Fact]
        public void TriggerModeSoundsFromTheTriggerOn()
        {
            // At 9e-9 the tone is silent, because it starts only when the leak rate reaches the
            // trigger. It is also silent with TriggerLevelOff or with NO_FUNCTION.
            Assert.Equal(0, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_TRIGGER, 9e-9f));
            Assert.Equal(AudioAlarm.TriggerAlarmFrequency, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_TRIGGER, 1e-8f));
            Assert.Equal(0, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_TRIGGER, 1e-6f, FormMain.TriggerLevelOff));
            Assert.Equal(0, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_NO_FUNCTION, 1e-6f));
        }

        [Fact]
        public void SetpointModeRisesWithTheLeakRateAboveTheTrigger()
        {
            Assert.Equal(0, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_SETPOINT, 9e-9f));
            // At the trigger the pitch is FrequencyMin. It doubles at twice the trigger and is
            // capped at FrequencyMax.
            Assert.Equal(AudioAlarm.FrequencyMin, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_SETPOINT, 1e-8f));
            Assert.Equal(2 * AudioAlarm.FrequencyMin, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_SETPOINT, 2e-8f));
            Assert.Equal(AudioAlarm.FrequencyMax, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_SETPOINT, 1e-6f));
        }

        [Fact]
        public void PinpointModeSpansOneDecadeEachSideOfTheTrigger()
        {
            Assert.Equal(AudioAlarm.FrequencyMin, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_PINPOINT, 1e-9f));
            // The pitch at the trigger itself sits between the minimum at 1e-9 and the maximum at
            // 1e-7.
            Assert.Equal(1800, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_PINPOINT, 1e-8f));
            Assert.Equal(AudioAlarm.FrequencyMax, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_PINPOINT, 1e-7f));
        }

        [Fact]
        public void ProportionalModeRisesAQuarterOfTheRangePerDecadeOfTheGraph()
        {
            // From 1e-12, each decade adds 750. After four decades, at 1e-8, the pitch reaches
            // FrequencyMax.
            Assert.Equal(AudioAlarm.FrequencyMin, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_LEAKRATE_PROP, 1e-12f));
            Assert.Equal(AudioAlarm.FrequencyMin + 750, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_LEAKRATE_PROP, 1e-11f));
            Assert.Equal(AudioAlarm.FrequencyMax, Freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_LEAKRATE_PROP, 1e-8f));
        }
    }
}
