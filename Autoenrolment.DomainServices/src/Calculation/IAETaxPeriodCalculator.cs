/*
 * Finds the start and end of a tax period for a pay frequency and process date, returning success
 * and writing both dates through ref parameters.
 */
using System;

namespace Autoenrolment.DomainServices.Calculation
{
	public interface IAETaxPeriodCalculator
	{
		bool FindTaxPeriod(QualifyingEarningsPeriod frequency, DateTime processDate, ref DateTime startOfPeriod, ref DateTime endOfPeriod);

		bool FindFutureTaxPeriod(QualifyingEarningsPeriod frequency, DateTime processDate, int futureInstanceCount, ref DateTime startOfPeriod, ref DateTime endOfPeriod);
	}
}
