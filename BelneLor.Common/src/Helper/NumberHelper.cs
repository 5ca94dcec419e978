/*
 * Static helpers that classify numeric Types and round or truncate values to a given number of
 * decimal places. Round works on the absolute value: it shifts the value left by scale digits,
 * floors it, rounds up when the remainder is at least one half, shifts back, and restores the
 * sign, which gives half-away-from-zero rounding. The double overloads convert through decimal.
 */
using System;

namespace BelneLor.Common.Helper
{
	#region Class: NumberHelper
	public class NumberHelper
	{
		#region Constructors
		private NumberHelper()
		{
		}
		#endregion

		#region Constants
		// Small number is the limit for precision.
		public const decimal SMALLNUMBER = 0.0000000000005M;
		#endregion

		#region IsDecimal
		/// <summary>
		/// Checks if the type is a decimal
		/// </summary>
		public static bool IsDecimal( Type type )
		{
			return type == typeof( decimal )
				|| type == typeof( double )
				|| type == typeof( float );
		}        
		#endregion
		#region IsInteger
		/// <summary>
		/// Checks if the type is an Integer
		/// </summary>
		public static bool IsInteger( Type type )
		{
			// byte, sbyte and char match none of these types, so they are not counted as integers.
			return type == typeof( int )
				|| type == typeof( long )
				|| type == typeof( short )
				|| type == typeof( Int32 )
				|| type == typeof( Int64 )
				|| IsUnsignedInteger( type );
		}
		#endregion
		#region IsUnsignedInteger
		/// <summary>
		/// Checks if the type is a unsignedInteger
		/// </summary>
		public static bool IsUnsignedInteger( Type type )
		{
			return type == typeof( uint )
				|| type == typeof( ulong )
				|| type == typeof( ushort )
				|| type == typeof( UInt32 )
				|| type == typeof( UInt64 );
		}
		#endregion
		#region IsNumeric
		/// <summary>
		/// Checks if the type is numeric
		/// </summary>
		public static bool IsNumeric( Type type )
		{
			return IsDecimal(type)
				|| IsInteger( type )
				|| IsUnsignedInteger( type );
		}
		#endregion
		#region Round
		public static decimal Round( decimal value, int scale )
		{
			int nX;
				
			bool bIsNegative = false;
			// Magnitudes below SMALLNUMBER become zero before the sign test.
			if( Math.Abs( value ) < SMALLNUMBER ) value = 0M;
			if( value < 0M )
			{
				bIsNegative = true;
				value = decimal.Negate( value );
			}
			decimal dReturn = 0M;
			// 1.0M/0.1M is 10, so scale 2 multiplies by 100. A zero or negative scale skips both
			// loops and rounds to a whole number.
			for( nX =0; nX < scale ; nX++)
			{
				value = value * ( 1.0M/0.1M);
			}
			// Example: Round(-2.345M, 2) works on 2.345, giving 234.5; the floor is 234 and the
			// remainder 0.5, so the result becomes 235, then 2.35, then -2.35.
			dReturn = decimal.Floor( value );
			decimal dRemainder = value-dReturn;
			// A remainder within SMALLNUMBER of one half is treated as exactly one half, so it
			// rounds up.
			if( Math.Abs(dRemainder-0.5M) < SMALLNUMBER ) 
				dRemainder = 0.5M;
			if ( dRemainder >= 0.5M) dReturn += 1.00M;
			for( nX =0; nX < scale ; nX++)
			{
				dReturn = dReturn /(1.0M/0.1M);
			}
			if( bIsNegative ) dReturn = decimal.Negate( dReturn);
			return dReturn;
		}
		#endregion
		#region RoundDecimal
		public static decimal Round( decimal value)
		{
			return NumberHelper.Round( value, 0);
		}
		#endregion
		#region Round
		public static double Round( double value, int scale)
		{
			unchecked
			{
				// Casting a NaN, an infinity or an out-of-range double to decimal throws
				// OverflowException; unchecked does not prevent this.
				return (double)NumberHelper.Round( (decimal) value, scale);
			}
		}
		#endregion
		#region RoundDouble
		public static double Round( double value)
		{
			unchecked
			{
				return (double)NumberHelper.Round( (decimal) value, 0);
			}
		}
		#endregion

		#region Ceiling
		public static decimal Ceiling( decimal value )
		{
			// Goes through double, so digits beyond what a double can hold may be lost.
			return Convert.ToDecimal( Math.Ceiling( Convert.ToDouble( value ) ) );
		}
		#endregion

		#region Truncate

		public static decimal Truncate( decimal value )
		{
			return NumberHelper.Truncate( value, 0 );
		}


		public static decimal Truncate( decimal value, int scale )
		{
			decimal dReturn = 0;
			int nX =0;
			for( nX =0; nX < scale ; nX++)
			{
				value = value * ( 1.0M/0.1M);
			}
			// decimal.Truncate drops the fraction toward zero. Example: Truncate(-1.239M, 2) gives
			// -123.9, then -123, then -1.23.
			dReturn = decimal.Truncate( value );
			nX =0;
			for( nX =0; nX < scale ; nX++)
			{
				dReturn = dReturn /(1.0M/0.1M);
			}

			return dReturn;
		}



		public static double Truncate( double value )
		{
			return Convert.ToDouble( NumberHelper.Truncate( Convert.ToDecimal( value ) ) );
		}


		public static double Truncate( double value, int scale )
		{
			// Convert.ToDecimal throws OverflowException for values outside the decimal range.
			return Convert.ToDouble( NumberHelper.Truncate( Convert.ToDecimal( value ), scale ) );
		}


		#endregion
	}
	#endregion
}
