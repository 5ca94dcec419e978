namespace Sage.Reporting.Model
{
	/// <summary>
	/// How a range criterion limits its values.
	/// </summary>
	public enum BetweenCriterionType
	{
		None,
		Between,
		BetweenIncIncValues,
		AmountEquals,
		AmountInclusiveEndDate
	}

	/// <summary>
	/// A criterion that limits values of type T to a range.
	/// </summary>
	public interface IBetweenCriterion<T> : ICriterion
	{
	}

	/// <summary>
	/// The range of a between criterion, with the text each bound was given as.
	/// </summary>
	public interface IBetweenCriterionValue<T>
	{
		BetweenCriterionType Type { get; set; }

		T LowValue { get; set; }

		T HighValue { get; set; }

		string LowTextValue { get; set; }

		string HighTextValue { get; set; }

		string TextValues { get; set; }
	}
}
