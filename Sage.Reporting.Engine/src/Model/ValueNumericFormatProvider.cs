using System;
using System.Globalization;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Model
{
	/// <summary>
	/// Formats the numbers of a numeric variable: rounded to its decimal places, all of the number
	/// or one part of it, with zero and not-a-number values suppressed where asked. The format is
	/// the variable's sample of a negative number (such as "-£1.1"); it shows where the sign goes.
	/// </summary>
	public class ValueNumericFormatProvider : IFormatProvider, ICustomFormatter
	{
		public ValueNumericFormatProvider()
		{
			MaxDecimalPlaces = -1;
			MinDecimalPlaces = -1;
			DisplayLeadingZero = true;
		}

		/// <summary>
		/// Places the number is rounded to; below 0, it is not rounded.
		/// </summary>
		public int MaxDecimalPlaces { get; set; }

		/// <summary>
		/// Places always shown, zeros included; below 0, as many as MaxDecimalPlaces.
		/// </summary>
		public int MinDecimalPlaces { get; set; }

		public NumberPart Part { get; set; }

		public bool SuppressIfZero { get; set; }

		public bool SuppressIfNaN { get; set; }

		/// <summary>
		/// Whether a number below 1 shows the 0 before its decimal separator.
		/// </summary>
		public bool DisplayLeadingZero { get; set; }

		public object GetFormat(Type formatType)
		{
			return formatType == typeof(ICustomFormatter) ? this : null;
		}

		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			var numberFormat = NumberFormatInfo.GetInstance(formatProvider);
			if (!IsNumber(arg))
			{
				return Convert.ToString(arg, formatProvider);
			}

			var real = Convert.ToDouble(arg, CultureInfo.InvariantCulture);
			if (double.IsNaN(real) || double.IsInfinity(real))
			{
				return SuppressIfNaN ? string.Empty : real.ToString(numberFormat);
			}

			decimal number;
			try
			{
				number = Convert.ToDecimal(arg, CultureInfo.InvariantCulture);
			}
			catch (OverflowException)
			{
				return real.ToString(numberFormat);
			}

			if (MaxDecimalPlaces >= 0)
			{
				number = Math.Round(number, Math.Min(MaxDecimalPlaces, 28), MidpointRounding.AwayFromZero);
			}

			var minPlaces = MinDecimalPlaces >= 0 ? MinDecimalPlaces : Math.Max(MaxDecimalPlaces, 0);
			var magnitude = Math.Abs(number);
			var whole = Math.Truncate(magnitude);
			var decimals = DecimalDigits(magnitude - whole, minPlaces);

			string text;
			decimal shown;
			switch (Part)
			{
				case NumberPart.Whole:
					shown = Math.Truncate(magnitude / 1000);
					text = shown.ToString(numberFormat);
					break;

				case NumberPart.Decimals:
					shown = magnitude - whole;
					text = decimals;
					break;

				default:
					shown = number;
					text = whole == 0 && !DisplayLeadingZero ? string.Empty : whole.ToString(numberFormat);
					if (decimals.Length > 0)
					{
						text += numberFormat.NumberDecimalSeparator + decimals;
					}

					if (number < 0)
					{
						text = format != null && format.TrimEnd().EndsWith("-")
							? text + numberFormat.NegativeSign
							: numberFormat.NegativeSign + text;
					}

					break;
			}

			return SuppressIfZero && shown == 0 ? string.Empty : text;
		}

		/// <summary>
		/// The digits of a fraction after the separator, without trailing zeros beyond minPlaces.
		/// </summary>
		private static string DecimalDigits(decimal fraction, int minPlaces)
		{
			var text = fraction.ToString(CultureInfo.InvariantCulture);
			var separator = text.IndexOf('.');
			var digits = separator == -1 ? string.Empty : text.Substring(separator + 1);
			while (digits.Length > minPlaces && digits.EndsWith("0"))
			{
				digits = digits.Substring(0, digits.Length - 1);
			}

			return digits.PadRight(minPlaces, '0');
		}

		private static bool IsNumber(object arg)
		{
			switch (Convert.GetTypeCode(arg))
			{
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					return true;
				default:
					return false;
			}
		}
	}
}
