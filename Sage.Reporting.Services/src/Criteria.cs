using System;
using Sage.Query.Engine.Model;
using Sage.Reporting.Model;

namespace Sage.Reporting.Services
{
	/// <summary>
	/// Turns a report's criteria into the filter of its query, and sets their first values.
	/// </summary>
	public interface ICustomCriteriaProcessor
	{
		/// <summary>
		/// Returns whether the query may run.
		/// </summary>
		bool ApplyCriteriaToQuery(IReport report, IQuery query);

		void SetDefaultCriteriaValues(IReport report);
	}

	/// <summary>
	/// Named date ranges ("this financial year") offered for a date criterion.
	/// </summary>
	public interface IDateRangeConfiguration
	{
		IDateRange[] GetNamedDateRanges(ICriterion criterion);

		void SetDefaultCriteriaValues(IReport report);
	}

	public interface IDateRange
	{
		DateTime LowValue { get; }

		DateTime HighValue { get; }

		string Name { get; }
	}

	/// <summary>
	/// The currencies that currency properties are shown in.
	/// </summary>
	public interface ICurrencyProvider
	{
		ICurrency GetCurrencyDetails(object currencyId);

		ICurrency GetDefaultCurrency();
	}

	public interface ICurrency
	{
		string Symbol { get; }

		string MajorUnitName { get; }

		string MinorUnitName { get; }

		/// <summary>
		/// As <see cref="System.Globalization.NumberFormatInfo.CurrencyPositivePattern"/>.
		/// </summary>
		byte PositiveNumberPattern { get; }

		/// <summary>
		/// As <see cref="System.Globalization.NumberFormatInfo.CurrencyNegativePattern"/>.
		/// </summary>
		byte NegativeNumberPattern { get; }
	}

	/// <summary>
	/// The engine's menus a data provider may add items to.
	/// </summary>
	public enum MenuType
	{
		Help
	}

	public interface IMenuConfiguration
	{
		IMenuItem[] GetAdditionalMenuItems(MenuType menu);
	}

	public interface IMenuItem
	{
		System.Drawing.Icon Icon { get; }

		System.Drawing.Image Image { get; }

		string Text { get; }

		void Click();
	}
}
