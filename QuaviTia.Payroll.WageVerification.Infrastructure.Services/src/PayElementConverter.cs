/*
 * Copies the payload's payment and deduction lines into payroll request lines, either plain or
 * factored with a multiplier. Both converters share one generic copy step, so a field added there
 * reaches both line kinds.
 */
using System;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// Turns the payload's payment and deduction lines into the lines of a payroll request.
    /// </summary>
    public static class PayElementConverter
    {
        /// <summary>
        /// Each call returns a new delegate that builds a fresh PayElement per line, ready for
        /// List.ConvertAll or Array.ConvertAll.
        /// </summary>
        public static Converter<PayloadPaymentDeduction, PayElement> CreatePayElementConverter()
        {
            return p => Fill(new PayElement(), p);
        }

        public static Converter<PayloadPaymentDeduction, FactoredPayElement> CreateFactoredPayElementConverter()
        {
            // The shared fields are filled first, then Multiplier, the one field that only the
            // factored line has.
            return p =>
            {
                var element = Fill(new FactoredPayElement(), p);
                element.Multiplier = p.Multiplier;
                return element;
            };
        }

        /// <summary>
        /// Being generic, the copy returns the caller's own derived type, so no cast is needed
        /// after it.
        /// </summary>
        private static T Fill<T>(T element, PayloadPaymentDeduction line) where T : PayElement
        {
            element.Description = line.Description;
            element.RateCurrent = line.RateCurrent;
            element.RateAdvanced = line.RateAdvanced;
            element.HoursCurrent = line.HoursCurrent;
            element.HoursAdvanced = line.HoursAdvanced;
            element.Total = line.Total;
            element.Tax = line.Tax;
            element.Ni = line.Ni;
            element.IsNotional = line.IsNotional;
            return element;
        }
    }
}
