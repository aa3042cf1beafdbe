using System;
using System.Collections.Generic;

namespace LDS3000RC
{
    /// <summary>
    /// Unit conversion for the values the device sends in its base units: leak rates in mbar·l/s,
    /// pressures in mbar and the chamber volume in cm³. The leak rate units are linear factors
    /// against mbar·l/s, except that ppm depends on FlowNorm and g/a and oz/yr on MassNorm.
    /// </summary>
    public static class CalculateUnit
    {
        /// <summary>
        /// Leak rate units. The numbers are the device's unit codes (Param.LeakUnitValues), and
        /// Program.BitmapLrUnit is indexed by them.
        /// </summary>
        public enum LeakUnits
        {
            MBAR_L_S = (int)Param.LeakUnitValues.MBAR_L_S,
            PA_M3_S = (int)Param.LeakUnitValues.PA_M3_S,
            ATM_CC_S = (int)Param.LeakUnitValues.ATM_CC_S,
            TORR_L_S = (int)Param.LeakUnitValues.TORR_L_S,
            PPM = (int)Param.LeakUnitValues.PPM,
            G_A = (int)Param.LeakUnitValues.G_A,
            OZ_YR = (int)Param.LeakUnitValues.OZ_YR,
            SCCM = (int)Param.LeakUnitValues.SCCM,
            SFT3_YR = (int)Param.LeakUnitValues.SFT3_YR,
        }

        /// <summary>
        /// Volume units, in the order of VolumeUnitString; index 0 is the device's unit (cm³).
        /// </summary>
        public enum VolumeUnitIndex
        {
            CM3 = 0,
            L = 1,
            IN3 = 2,
            FT3 = 3,
            ENUM_SIZE
        }

        /// <summary>
        /// Rounding of a value on its decimal mantissa (1 &lt;= m &lt; 10).
        /// UP_MANT_100 / TRUNC_MANT_100 round the mantissa up / down to two decimals (three
        /// significant digits, as the entry dialogs show them), so a converted min/max never lies
        /// outside the device's range. UP_10 rounds up to the next power of ten, UP_125 to the
        /// next step of the 1-2-5 series (graph limits).
        /// </summary>
        public enum RoundType
        {
            UP_MANT_100,
            TRUNC_MANT_100,
            UP_10,
            UP_125,
        }

        /// <summary>
        /// Gas flow in sccm that a ppm value refers to (sniffer flow); set from the flow mode.
        /// </summary>
        public static float FlowNorm = 25.0f;

        /// <summary>
        /// Molar mass in g/mol for the mass units g/a and oz/yr: the tracer gas, or the
        /// equivalence gas when an equivalence factor is active.
        /// </summary>
        public static float MassNorm = 4.0f;

        public static readonly string[] PressureUnitString = { "mbar", "Pa", "atm", "Torr" };

        public static readonly string[] VolumeUnitString = { "cm³", "l", "in³", "ft³" };

        // Standard conditions of the pV units: 0 °C and 1013.25 mbar.
        private const double AtmMbar = 1013.25;
        private const double TorrPerMbar = 760.0 / AtmMbar;
        private const double NormTemperatureK = 273.15;
        private const double GasConstant = 8.314462618;          // J/(mol·K)
        private const double SecondsPerYear = 365.25 * 24 * 3600;
        private const double GramsPerOunce = 28.349523125;
        private const double Cm3PerFt3 = 28316.846592;
        private const double Cm3PerIn3 = 16.387064;

        // Factors per mbar (index = Settings.PressureUnitDisp / Param.PressureUnit).
        private static readonly double[] PressureFactor = { 1.0, 100.0, 1.0 / AtmMbar, TorrPerMbar };

        // Factors per cm³ (index = Settings.VolumeUnitDisp).
        private static readonly double[] VolumeFactor = { 1.0, 1.0 / 1000.0, 1.0 / Cm3PerIn3, 1.0 / Cm3PerFt3 };

        private static readonly string[] LeakUnitString =
        {
            "mbar·l/s", "Pa·m³/s", "atm·cc/s", "Torr·l/s", "ppm", "g/a", "oz/yr", "sccm", "sft³/yr"
        };

        // Relative tolerance so that float noise (e.g. 1.0000001E-13) does not push a value
        // that is already on a rounding step to the next one.
        private const double RoundTolerance = 1e-5;

        private static readonly List<LeakUnits> LeakrateUnitsList = new List<LeakUnits>();

        /// <summary>
        /// Appends a unit to the unit list; the position in the list is the index stored in
        /// Settings.LeakUnitDispVAC/SNIF and in the device's DisplayUnit. A unit already in the
        /// list is not added twice.
        /// </summary>
        public static void AddToLeakrateUnitsList(LeakUnits unit)
        {
            if (!LeakrateUnitsList.Contains(unit))
            {
                LeakrateUnitsList.Add(unit);
            }
        }

        /// <summary>
        /// The unit at a list index. Before the list is filled the enum order is used (the order
        /// FormMain fills it in); an index outside the list gives mbar·l/s.
        /// </summary>
        public static LeakUnits GetLeakUnit(int index)
        {
            if (LeakrateUnitsList.Count == 0)
            {
                return Enum.IsDefined(typeof(LeakUnits), index) ? (LeakUnits)index : LeakUnits.MBAR_L_S;
            }
            if ((index < 0) || (index >= LeakrateUnitsList.Count))
            {
                return LeakUnits.MBAR_L_S;
            }
            return LeakrateUnitsList[index];
        }

        public static string GetLeakUnitString(LeakUnits unit)
        {
            int i = (int)unit;
            return ((i >= 0) && (i < LeakUnitString.Length)) ? LeakUnitString[i] : "";
        }

        /// <summary>
        /// Label of the unit at a list index (Settings.LeakUnitDispVAC/SNIF, device unit code).
        /// </summary>
        public static string GetLeakUnitString(int index)
        {
            return GetLeakUnitString(GetLeakUnit(index));
        }

        /// <summary>
        /// Converts a leak rate between two units.
        /// </summary>
        public static float Leakrate(float value, LeakUnits from, LeakUnits to)
        {
            if (from == to)
            {
                return value;
            }
            double fFrom = LeakFactor(from);
            double fTo = LeakFactor(to);
            if ((fFrom <= 0) || (fTo <= 0) || double.IsInfinity(fFrom) || double.IsInfinity(fTo))
            {
                return float.NaN;   // FlowNorm or MassNorm not usable
            }
            return (float)(value / fFrom * fTo);
        }

        /// <summary>
        /// Value of 1 mbar·l/s in the given unit.
        /// </summary>
        private static double LeakFactor(LeakUnits unit)
        {
            // 1 mbar·l/s at 0 °C is 1000/1013.25 cm³/s of gas at standard pressure.
            double sccm = 60.0 * 1000.0 / AtmMbar;
            switch (unit)
            {
                case LeakUnits.MBAR_L_S:
                    return 1.0;
                case LeakUnits.PA_M3_S:
                    return 0.1;
                case LeakUnits.ATM_CC_S:
                    return 1000.0 / AtmMbar;
                case LeakUnits.TORR_L_S:
                    return TorrPerMbar;
                case LeakUnits.SCCM:
                    return sccm;
                case LeakUnits.SFT3_YR:
                    return sccm / Cm3PerFt3 * (SecondsPerYear / 60.0);
                case LeakUnits.PPM:
                    // Share of the leaking gas in the gas flow drawn in: sccm / FlowNorm * 1e6.
                    return sccm / FlowNorm * 1e6;
                case LeakUnits.G_A:
                    return GramsPerSecond() * SecondsPerYear;
                case LeakUnits.OZ_YR:
                    return GramsPerSecond() * SecondsPerYear / GramsPerOunce;
                default:
                    return 1.0;
            }
        }

        /// <summary>
        /// Mass flow in g/s of 1 mbar·l/s: n = pV / (R·T), times the molar mass.
        /// </summary>
        private static double GramsPerSecond()
        {
            double pascalM3PerSecond = 0.1;
            return pascalM3PerSecond / (GasConstant * NormTemperatureK) * MassNorm;
        }

        /// <summary>
        /// Converts a pressure in mbar to the unit at unitIndex (index into PressureUnitString).
        /// </summary>
        public static float Pressure(float value, int unitIndex, bool IsAbsolute)
        {
            return Pressure(value, 0, unitIndex, IsAbsolute);
        }

        /// <summary>
        /// Converts a pressure between two units (indices into PressureUnitString; 0 = mbar, the
        /// device's unit). An index outside the table counts as mbar. The units differ by a factor
        /// only, so absolute and relative pressures convert alike.
        /// </summary>
        public static float Pressure(float value, int fromUnitIndex, int toUnitIndex, bool IsAbsolute)
        {
            return (float)(value / TableFactor(PressureFactor, fromUnitIndex) * TableFactor(PressureFactor, toUnitIndex));
        }

        /// <summary>
        /// Converts a volume in cm³ to the unit at unitIndex (index into VolumeUnitString).
        /// </summary>
        public static float Volume(float value, int unitIndex)
        {
            return Volume(value, 0, unitIndex);
        }

        /// <summary>
        /// Converts a volume between two units (indices into VolumeUnitString; 0 = cm³, the
        /// device's unit). An index outside the table counts as cm³.
        /// </summary>
        public static float Volume(float value, int fromUnitIndex, int toUnitIndex)
        {
            return (float)(value / TableFactor(VolumeFactor, fromUnitIndex) * TableFactor(VolumeFactor, toUnitIndex));
        }

        private static double TableFactor(double[] table, int index)
        {
            return ((index >= 0) && (index < table.Length)) ? table[index] : 1.0;
        }

        /// <summary>
        /// Rounds a positive value as RoundType says. Zero, negative and non-finite values are
        /// returned unchanged.
        /// </summary>
        public static float FloatRound(float value, RoundType type)
        {
            if (!(value > 0) || float.IsInfinity(value))
            {
                return value;
            }

            int expn = (int)Math.Floor(Math.Log10(value));
            double mant = value / Math.Pow(10, expn);
            if (mant >= 10)
            {
                mant /= 10;
                expn++;
            }
            else if (mant < 1)
            {
                mant *= 10;
                expn--;
            }

            switch (type)
            {
                case RoundType.UP_MANT_100:
                    mant = Math.Ceiling(mant * 100 * (1 - RoundTolerance)) / 100;
                    break;
                case RoundType.TRUNC_MANT_100:
                    mant = Math.Floor(mant * 100 * (1 + RoundTolerance)) / 100;
                    break;
                case RoundType.UP_10:
                    mant = (mant <= 1 + RoundTolerance) ? 1 : 10;
                    break;
                case RoundType.UP_125:
                    if (mant <= 1 + RoundTolerance)
                        mant = 1;
                    else if (mant <= 2 * (1 + RoundTolerance))
                        mant = 2;
                    else if (mant <= 5 * (1 + RoundTolerance))
                        mant = 5;
                    else
                        mant = 10;
                    break;
            }
            return (float)(mant * Math.Pow(10, expn));
        }
    }
}
