using System;

namespace LDS3000RC
{
    /// <summary>
    /// A value split into a mantissa and a decimal exponent for display. Mant_10 is the mantissa
    /// times ten, rounded to one decimal: 2.34E-7 gives Mant_10 = 23 and Expn = -7. Zero gives 0
    /// and 0.
    /// </summary>
    public class ValueMantExpn
    {
        private float _Value;
        private int _Mant_10;
        private int _Expn;

        public ValueMantExpn()
            : this(0f)
        {
        }

        public ValueMantExpn(float value)
        {
            Value = value;
        }

        public float Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                Split();
            }
        }

        public int Mant_10 { get { return _Mant_10; } }

        public int Expn { get { return _Expn; } }

        private void Split()
        {
            double abs = Math.Abs((double)_Value);

            if (abs == 0d || double.IsNaN(abs) || double.IsInfinity(abs))
            {
                _Mant_10 = 0;
                _Expn = 0;
                return;
            }

            int expn = (int)Math.Floor(Math.Log10(abs));
            int mant10 = (int)Math.Round(abs / Math.Pow(10d, expn) * 10d, MidpointRounding.AwayFromZero);

            // Rounding can carry into the next decade (9.96 -> 100), and a float just below a
            // power of ten can land one decade low (1E-12f -> 9.99999E-13).
            if (mant10 >= 100)
            {
                mant10 = (int)Math.Round(mant10 / 10d, MidpointRounding.AwayFromZero);
                expn++;
            }
            else if (mant10 < 10)
            {
                mant10 *= 10;
                expn--;
            }

            _Mant_10 = (_Value < 0f) ? -mant10 : mant10;
            _Expn = expn;
        }
    }
}
