// Stand-in for the handset's PWM tone generator, audio amplifier and wave output (coredll
// PlaySound / waveOutSetVolume on the device). Nothing is played: the tone the program asked
// for is recorded in the public static fields below, so a test can read it.
using System;

namespace LDS3000RC
{
    public static partial class CoreDLL
    {
        /// <summary>Frequency in Hz of the PWM tone last set (0 after stop).</summary>
        public static int PwmFrequency;
        /// <summary>Volume 0..15 of the PWM tone last set (0 after stop).</summary>
        public static int PwmVolume;
        /// <summary>Whether the PWM tone is sounding.</summary>
        public static bool PwmOn;

        private static DateTime waveEnd = DateTime.MinValue;

        /// <summary>Whether the last wave is still playing (its length is read from the wave header).</summary>
        public static bool WavePlaying
        {
            get { return DateTime.Now < waveEnd; }
        }

        public static void PwmToneSetup(int frequency, int volume)
        {
            PwmFrequency = frequency;
            PwmVolume = volume;
            PwmOn = true;
        }

        public static void PwmToneStop()
        {
            PwmFrequency = 0;
            PwmVolume = 0;
            PwmOn = false;
        }

        public static void SwitchAmplifier(bool on)
        {
        }

        public static void SetWaveVolume(uint volume)
        {
        }

        /// <summary>
        /// Plays a wave held in memory. As with PlaySound, SND_NOSTOP refuses while another wave
        /// is playing and a new wave otherwise replaces the one playing. Returns whether it started.
        /// </summary>
        public static bool PlaySoundBytes(string name, byte[] wave, SoundFlags flags)
        {
            if (((flags & SoundFlags.SND_NOSTOP) == SoundFlags.SND_NOSTOP) && WavePlaying)
            {
                return false;
            }
            waveEnd = DateTime.Now + WaveDuration(wave);
            return true;
        }

        public static void StopPlaySound()
        {
            waveEnd = DateTime.MinValue;
        }

        /// <summary>Length of a RIFF/WAVE file: size of the data chunk divided by the byte rate.</summary>
        private static TimeSpan WaveDuration(byte[] wave)
        {
            if ((wave == null) || (wave.Length < 44))
            {
                return TimeSpan.Zero;
            }
            int byteRate = BitConverter.ToInt32(wave, 28);
            int pos = 12;
            while ((pos + 8) <= wave.Length)
            {
                int chunkSize = BitConverter.ToInt32(wave, pos + 4);
                if ((wave[pos] == 'd') && (wave[pos + 1] == 'a') && (wave[pos + 2] == 't') && (wave[pos + 3] == 'a'))
                {
                    if (byteRate <= 0)
                    {
                        return TimeSpan.Zero;
                    }
                    return TimeSpan.FromSeconds((double)Math.Min(chunkSize, wave.Length - pos - 8) / byteRate);
                }
                if (chunkSize < 0)
                {
                    break;
                }
                pos += 8 + chunkSize + (chunkSize & 1);
            }
            return TimeSpan.Zero;
        }
    }
}
