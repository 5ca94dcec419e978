using System;
using System.Globalization;
using System.Linq;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Model
{
	/// <summary>
	/// A range of values of type T, with the text each bound was given as.
	/// </summary>
	public class BetweenCriterionValue<T> : IBetweenCriterionValue<T>, IConvertibleBetweenCriterionValue
	{
		public BetweenCriterionType Type { get; set; }

		public T LowValue { get; set; }

		public T HighValue { get; set; }

		public string LowTextValue { get; set; }

		public string HighTextValue { get; set; }

		public string TextValues { get; set; }

		public T[] Values { get; set; }

		/// <summary>
		/// The same range with its values converted to TTarget, or null where a value does not
		/// convert (no value, wrong kind, out of range).
		/// </summary>
		BetweenCriterionValue<TTarget> IConvertibleBetweenCriterionValue.ConvertTo<TTarget>()
		{
			try
			{
				return new BetweenCriterionValue<TTarget>
				{
					Type = Type,
					LowValue = ConvertValue<TTarget>(LowValue),
					HighValue = ConvertValue<TTarget>(HighValue),
					LowTextValue = LowTextValue,
					HighTextValue = HighTextValue,
					TextValues = TextValues,
					Values = Values == null ? null : Values.Select(ConvertValue<TTarget>).ToArray()
				};
			}
			catch (InvalidCastException)
			{
				return null;
			}
			catch (FormatException)
			{
				return null;
			}
			catch (OverflowException)
			{
				return null;
			}
		}

		private static TTarget ConvertValue<TTarget>(T value)
		{
			return (TTarget)Convert.ChangeType(value, typeof(TTarget), CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// A between value whose range can be taken over by a criterion of another value type.
	/// </summary>
	internal interface IConvertibleBetweenCriterionValue
	{
		BetweenCriterionValue<TTarget> ConvertTo<TTarget>();
	}

	/// <summary>
	/// A criterion that limits values of type T to a range. Its values are always ranges of T: a
	/// range of another type is converted, and one that cannot be is not taken.
	/// </summary>
	public abstract class BetweenCriterion<T> : IBetweenCriterion<T>
	{
		private object _value = new BetweenCriterionValue<T>();
		private object _defaultValue = new BetweenCriterionValue<T>();

		public string Name { get; set; }

		public CriterionState State { get; set; }

		public object Value
		{
			get { return _value; }
			set { _value = ToRange(value) ?? _value; }
		}

		public object DefaultValue
		{
			get { return _defaultValue; }
			set { _defaultValue = ToRange(value) ?? _defaultValue; }
		}

		public override string ToString()
		{
			return Name;
		}

		private static IBetweenCriterionValue<T> ToRange(object value)
		{
			var range = value as IBetweenCriterionValue<T>;
			if (range != null)
			{
				return range;
			}

			var convertible = value as IConvertibleBetweenCriterionValue;
			return convertible == null ? null : convertible.ConvertTo<T>();
		}
	}

	/// <summary>
	/// A range criterion over short values.
	/// </summary>
	public class ShortSelectBetweenCriterion : BetweenCriterion<short>
	{
	}
}
