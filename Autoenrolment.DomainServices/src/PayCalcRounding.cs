/*
 * Rounds pay amounts by a chosen mode. RoundPay scales the value so the rounding unit becomes 1
 * (100 for pence, 20 for 5p, 4 for 25p), adds an offset that sets the direction, truncates with
 * TruncateNumber and scales back. Round uses the same steps to round halves away from zero at a
 * given number of decimal places.
 */
using System;

namespace Autoenrolment.DomainServices
{
    public class PayCalcRounding : IDisposable
    {
        public enum Mode
        {
            UP_NEAREST_PENCE = 0,
            UP_NEAREST_POUND = 1,
            DOWN_NEAREST_PENCE = 2,
            DOWN_NEAREST_5PENCE = 3,
            DOWN_NEAREST_25PENCE = 4,
            DOWN_NEAREST_POUND = 5,
            NEAREST_PENCE = 6,
            NEAREST_PENCE_NIC = 7,
            MIN_1_PENCE = 8,
            NEAREST_HALF = 9,
            STATUTORY_PAY_RATE = 10
        };

        private const int ZEROF = 0;


        /// <summary>
        /// Splits a into its integer part, truncated toward zero, and a fractional remainder
        /// carrying a's sign; for example -2.75 gives -2 and -0.75.
        /// </summary>
        private double DivRem(double a, out double result)
        {
            result = a % 1.0;
            return (int)(a / 1.0);
        }

        /// <summary>
        /// Truncates toward zero but steps one unit away from zero when the fraction is within
        /// 0.000001 of a whole, which absorbs binary error: 2.9999995 becomes 3, while 2.9 becomes
        /// 2.
        /// </summary>
        private double TruncateNumber(double dfNumber)
        {
            double mod = dfNumber >= 0 ? 1 : -1;
            double ret;
            ret = DivRem(dfNumber, out dfNumber);
            if (Math.Abs(dfNumber) > 0.999999/* this is same as 1-x > 0.000001 */ )
            {
                ret = ret + mod;
            }
            return ret;
        }

        /// <summary>
        /// An int outside the enum reaches no case and is returned unchanged.
        /// </summary>
        public double RoundPay(int iMode, double dfNumber)
        {
            return RoundPay((Mode)iMode, dfNumber);
        }


        public double RoundPay(Mode mode, double dfNumber)
        {
            double temp;
            double iMult = 100;

            // The multiplier sets the rounding unit: 20 for 5p steps, 4 for 25p steps, otherwise
            // 100 for pence; the pound modes ignore it.
            switch (mode)
            {
                case Mode.DOWN_NEAREST_5PENCE:
                    iMult = 20;
                    break;

                case Mode.DOWN_NEAREST_25PENCE:
                    iMult = 4;
                    break;

                default:
                    iMult = 100;
                    break;
            }

            switch (mode)
            {
                case Mode.UP_NEAREST_PENCE:
                    // Adding 0.99 lifts any pence fraction above 0.01 to the next penny: 1.231
                    // gives 124.09, truncated to 124, so 1.24.
                    dfNumber = ((TruncateNumber((dfNumber * iMult) + 0.99)) / iMult);
                    break;

                case Mode.UP_NEAREST_POUND:
                    dfNumber = (TruncateNumber(dfNumber + 0.9999));
                    break;

                case Mode.DOWN_NEAREST_PENCE:
                    dfNumber = ((TruncateNumber(dfNumber * iMult)) / iMult);
                    break;

                case Mode.DOWN_NEAREST_5PENCE:
                    // 1.27 gives 25.4 + 0.005 = 25.405, truncated to 25, so 1.25.
                    dfNumber = ((TruncateNumber((dfNumber * iMult) + 0.005)) / iMult);
                    break;

                case Mode.DOWN_NEAREST_25PENCE:
                    dfNumber = (TruncateNumber(dfNumber * iMult) / iMult);
                    break;

                case Mode.DOWN_NEAREST_POUND:
                    dfNumber = TruncateNumber(dfNumber);
                    break;

                case Mode.NEAREST_PENCE:
                    dfNumber *= iMult;
                    temp = TruncateNumber(dfNumber);
                    // Exact halves go toward zero: 1.235 scales to 123.5, and a difference of 0.5
                    // is under 0.500001, so the result is 1.23.
                    dfNumber = ((Math.Abs(dfNumber - temp) < 0.500001) ? temp : temp + (dfNumber >= 0 ? 1.0 : -1.0)) / iMult;
                    break;

                case Mode.NEAREST_PENCE_NIC:
                    if (dfNumber >= 0)
                    {
                        // Adding 0.4 before truncating rounds away from zero only from a fraction
                        // of 0.6 upward: 1.236 gives 124, while 1.235 gives 123.9, so 1.23.
                        dfNumber = TruncateNumber((dfNumber * iMult) + 0.4) / iMult;
                    }
                    else
                    {
                        dfNumber = TruncateNumber((dfNumber * iMult) - 0.4) / iMult;
                    }
                    break;

                case Mode.MIN_1_PENCE:
                    // Any value below a penny, zero and negatives included, becomes 0.01.
                    dfNumber = (dfNumber < 0.01) ? 0.01 : dfNumber;
                    break;

                case Mode.NEAREST_HALF:
                    dfNumber = (dfNumber * 2) + 0.5;
                    // Rounds to the nearest 0.5 with halves going up: 2.3 gives 5.1, floor 5, so
                    // 2.5; 2.2 gives 4.9, floor 4, so 2.0.
                    dfNumber = (Math.Floor(dfNumber)) / 2;
                    break;
                case Mode.STATUTORY_PAY_RATE:
                    // Works like UP_NEAREST_PENCE but with 0.999, so only fractions above 0.001 of
                    // a penny go up.
                    dfNumber = ((TruncateNumber((dfNumber * iMult) + 0.999)) / iMult);
                    break;
            }
            return dfNumber;
        }

        public double Round(double dfNumber, int iPlaces)
        {
            int i;
            double iMult = 1.0;
            for (i = 0; i < iPlaces; i++)
                iMult *= 10.0;
            dfNumber *= iMult;
            if (dfNumber >= 0)
                dfNumber += 0.5000001;
            else
                dfNumber -= 0.4999999;
            // The offsets plus TruncateNumber round halves away from zero: Round(-1.5, 0) gives
            // -1.9999999, which TruncateNumber moves to -2.
            return ((TruncateNumber(dfNumber)) / iMult);
        }

        public void Dispose()
        {
        }
    }
}
