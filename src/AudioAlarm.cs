using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace LDS3000RC
{
    /// <summary>
    /// The handset's leak-rate tone and alarm. The tone comes from the PWM tone generator, the
    /// beeps from wave files embedded in the exe; both go through the amplifier.
    /// </summary>
    public static class AudioAlarm
    {
        /// <summary>
        /// Audio modes stored in Settings.AudioMode (0..4). 0..3 mean what the device's own
        /// Param.AudioAlarmTypeValues mean; the names are the text keys shown on the audio page.
        /// </summary>
        public enum AudioAlarmStates
        {
            /// <summary>No leak-rate tone.</summary>
            AUDIO_TYP_NO_FUNCTION = (int)Param.AudioAlarmTypeValues.AUDIO_TYP_NO_FUNCTION,
            /// <summary>Fixed alarm tone while the leak rate is at or above the trigger.</summary>
            AUDIO_TYP_TRIGGER = (int)Param.AudioAlarmTypeValues.AUDIO_TYP_TRIGGER,
            /// <summary>Tone only at or above the trigger, pitch proportional to the leak rate.</summary>
            AUDIO_TYP_SETPOINT = (int)Param.AudioAlarmTypeValues.AUDIO_TYP_SETPOINT,
            /// <summary>Pitch follows the leak rate from one decade below to one decade above the trigger.</summary>
            AUDIO_TYP_PINPOINT = (int)Param.AudioAlarmTypeValues.AUDIO_TYP_PINPOINT,
            /// <summary>Pitch follows the leak rate over the decades of the graph, from its lower edge.</summary>
            AUDIO_TYP_LEAKRATE_PROP = 4,
        }

        /// <summary>Lowest and highest tone; FormMain.PWM_AlarmUpdate clamps to the same range.</summary>
        public const int FrequencyMin = 300;
        public const int FrequencyMax = 3300;
        /// <summary>Tone of the trigger alarm.</summary>
        public const int TriggerAlarmFrequency = 2000;
        /// <summary>Decades above and below the trigger that the pinpoint window spans.</summary>
        private const double PinpointDecades = 1.0;
        /// <summary>Decades of the leak-rate proportional range: the most the graph shows (Settings.DecadeCnt_Max).</summary>
        private const double ProportionalDecades = 4.0;

        /// <summary>Volume 0..15 last set with setVolume_0_15.</summary>
        public static int Volume_Act { get; private set; }

        private static int pwmFrequency = 0;
        private static int pwmVolume = 0;
        private static bool pwmOn = false;

        private static readonly Dictionary<string, byte[]> waveCache = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Tone pitch in Hz for a leak rate, or 0 for no tone. Leak rate and trigger are in
        /// mbar·l/s; graphLowerLimit is the lower edge of the graph (used by the proportional
        /// mode). A trigger at FormMain.TriggerLevelOff (trigger off) silences the trigger modes.
        /// </summary>
        public static int calc_audio_freq(AudioAlarmStates mode, float leakrate, float triggerLevel, float graphLowerLimit)
        {
            if (float.IsNaN(leakrate))
            {
                return 0;
            }
            bool triggerValid = (triggerLevel > 0) && (triggerLevel < FormMain.TriggerLevelOff);

            switch (mode)
            {
                case AudioAlarmStates.AUDIO_TYP_TRIGGER:
                    // On/off alarm: a fixed tone from the trigger upwards.
                    if (triggerValid && (leakrate >= triggerLevel))
                    {
                        return TriggerAlarmFrequency;
                    }
                    return 0;

                case AudioAlarmStates.AUDIO_TYP_SETPOINT:
                    // Silent below the trigger; from the trigger the pitch is proportional to the
                    // leak rate: FrequencyMin at the trigger, twice the pitch at twice the leak
                    // rate, up to FrequencyMax (at 11 times the trigger).
                    if (triggerValid && (leakrate >= triggerLevel))
                    {
                        return ClampFrequency(FrequencyMin * (double)leakrate / triggerLevel);
                    }
                    return 0;

                case AudioAlarmStates.AUDIO_TYP_PINPOINT:
                    // Window from one decade below to one decade above the trigger, mapped on
                    // the log scale onto FrequencyMin..FrequencyMax; the trigger itself gives
                    // the middle (1800 Hz). Below the window the tone stays low, above it high.
                    if (!triggerValid)
                    {
                        return 0;
                    }
                    if (leakrate <= 0)
                    {
                        return FrequencyMin;
                    }
                    double decades = Math.Log10(leakrate / (double)triggerLevel);
                    return ClampFrequency(FrequencyMin + (FrequencyMax - FrequencyMin) * (decades + PinpointDecades) / (2 * PinpointDecades));

                case AudioAlarmStates.AUDIO_TYP_LEAKRATE_PROP:
                    // Always sounding; the pitch rises on the log scale from FrequencyMin at the
                    // lower edge of the graph by a quarter of the range per decade.
                    if ((leakrate <= 0) || !(graphLowerLimit > 0))
                    {
                        return FrequencyMin;
                    }
                    double above = Math.Log10(leakrate / (double)graphLowerLimit);
                    return ClampFrequency(FrequencyMin + (FrequencyMax - FrequencyMin) * above / ProportionalDecades);

                default:
                    return 0;
            }
        }

        private static int ClampFrequency(double f)
        {
            if (double.IsNaN(f) || (f < FrequencyMin))
            {
                return FrequencyMin;
            }
            if (f > FrequencyMax)
            {
                return FrequencyMax;
            }
            return (int)Math.Round(f);
        }

        /// <summary>
        /// Starts the tone generator, or changes its pitch or volume (0..15). The generator is
        /// programmed only when something changed. Frequency or volume 0 stop the tone.
        /// </summary>
        public static void PWM_Audio_Setup(int frequency, int volume)
        {
            if (volume > 15)
            {
                volume = 15;
            }
            if ((frequency <= 0) || (volume <= 0))
            {
                PWM_Audio_Stop();
                return;
            }
            if (pwmOn && (frequency == pwmFrequency) && (volume == pwmVolume))
            {
                return;
            }
            pwmFrequency = frequency;
            pwmVolume = volume;
            pwmOn = true;
            CoreDLL.PwmToneSetup(frequency, volume);
        }

        public static void PWM_Audio_Stop()
        {
            pwmOn = false;
            pwmFrequency = 0;
            pwmVolume = 0;
            CoreDLL.PwmToneStop();
        }

        /// <summary>
        /// Sets the output volume 0..15 (values outside are clamped) for the wave output, and
        /// Volume_Act for the leak-rate tone. 15 gives full scale 0xFFFF on both channels.
        /// </summary>
        public static void setVolume_0_15(int volume)
        {
            if (volume < 0)
            {
                volume = 0;
            }
            if (volume > 15)
            {
                volume = 15;
            }
            Volume_Act = volume;
            uint level = (uint)volume * 0x1111;
            CoreDLL.SetWaveVolume(level | (level << 16));
        }

        public static void SwitchAmplifier(bool on)
        {
            CoreDLL.SwitchAmplifier(on);
        }

        /// <summary>
        /// Plays a wave file embedded in the exe as LDS3000RC.Sounds.&lt;name&gt;. A name that is
        /// not embedded plays nothing. Returns whether the sound was started.
        /// </summary>
        public static bool PlayFile(string name, CoreDLL.SoundFlags flags)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            string fileName = Path.GetFileName(name);
            byte[] wave = GetWave(fileName);
            if (wave == null)
            {
                return false;
            }
            return CoreDLL.PlaySoundBytes(fileName, wave, flags);
        }

        public static void StopSound()
        {
            CoreDLL.StopPlaySound();
        }

        private static byte[] GetWave(string fileName)
        {
            byte[] wave;
            if (waveCache.TryGetValue(fileName, out wave))
            {
                return wave;
            }
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("LDS3000RC.Sounds." + fileName))
            {
                if (s == null)
                {
                    return null;
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    s.CopyTo(ms);
                    wave = ms.ToArray();
                }
            }
            waveCache[fileName] = wave;
            return wave;
        }
    }
}
