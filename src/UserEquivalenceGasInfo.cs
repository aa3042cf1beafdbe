/*
 * Holds settings for an equivalence gas and a measuring gas, and keeps a derived EquivalenceFactor
 * in step with them. EquivalenceFactor is read-only. Each setter of the two pressures and the
 * viscosity factor recomputes it from the current values. Copy goes through those setters, so the
 * factor is recomputed rather than copied. Empty and the constructor restore defaults that give a
 * factor of exactly 1.
 */
namespace LDS3000RC
{
    public class UserEquivalenceGasInfo
    {
        public string EquivalenceGasName;
        public float EquivalenceGasMolmass;
        private float _EquivalenceFactor;
        public byte MeasuringGasMass;
        public float MeasuringGasPercentage;
        private float _PressureEquivalenceGas;
        private float _PressureMeasuringGas;
        private float _ViscosityFactor;

        public float EquivalenceFactor
        {
            get
            {
                return _EquivalenceFactor;
            }
        }

        public float PressureEquivalenceGas
        {
            get
            {
                return _PressureEquivalenceGas;
            }
            set
            {
                // Values of 1.0 or less are silently ignored and the old value stays, because the
                // formula needs p² − 1 to be positive.
                if (value > 1.0)
                {
                    _PressureEquivalenceGas = value;
                    CaluculateEquivalenceFactor();
                }
            }
        }

        public float PressureMeasuringGas
        {
            get
            {
                return _PressureMeasuringGas;
            }
            set
            {
                if (value > 1.0)
                {
                    _PressureMeasuringGas = value;
                    CaluculateEquivalenceFactor();
                }
            }
        }

        public float ViscosityFactor
        {
            get
            {
                return _ViscosityFactor;
            }
            set
            {
                // Zero or negative values are ignored, which keeps the division in
                // CaluculateEquivalenceFactor defined.
                if (value > 0)
                {
                    _ViscosityFactor = value;
                    CaluculateEquivalenceFactor();
                }
            }
        }

        public UserEquivalenceGasInfo()
        {
            InitToDefault();
        }

        private void InitToDefault()
        {
            EquivalenceGasName = string.Empty;
            EquivalenceGasMolmass = 4.0F;
            _EquivalenceFactor = 1.0F;
            MeasuringGasMass = 4;
            MeasuringGasPercentage = 100.0F;
            // The defaults 2, 2 and 1 give (4−1)/(4−1)/1 = 1, consistent with the factor set
            // directly above.
            _PressureEquivalenceGas = 2.0F;
            _PressureMeasuringGas = 2.0F;
            _ViscosityFactor = 1.0F;
        }

        /// <summary>
        /// Factor = (pEq² − 1) / (pMeas² − 1) / viscosity. For example, pEq 3, pMeas 2 and
        /// viscosity 1.5 give 8 / 3 / 1.5 ≈ 1.78. Any non-positive term falls back to 1.
        /// </summary>
        private void CaluculateEquivalenceFactor()
        {
            float a = _PressureEquivalenceGas * _PressureEquivalenceGas - 1;
            float b = _PressureMeasuringGas * _PressureMeasuringGas - 1;
            if ((a > 0) && (b > 0) && (_ViscosityFactor > 0))
            {
                _EquivalenceFactor = a / b / _ViscosityFactor;
            }
            else
            {
                _EquivalenceFactor = 1.0F;
            }
        }

        public void Copy(UserEquivalenceGasInfo source)
        {
            this.EquivalenceGasName = source.EquivalenceGasName;
            this.EquivalenceGasMolmass = source.EquivalenceGasMolmass;
            this.MeasuringGasMass = source.MeasuringGasMass;
            this.MeasuringGasPercentage = source.MeasuringGasPercentage;
            // Each of these three setters recomputes the factor; the final one leaves it matching
            // the copied values.
            this.PressureEquivalenceGas = source.PressureEquivalenceGas;
            this.PressureMeasuringGas = source.PressureMeasuringGas;
            this.ViscosityFactor = source.ViscosityFactor;
        }

        public void Empty()
        {
            InitToDefault();
        }
    }
}
