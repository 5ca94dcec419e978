/*
 * Stores watermark records for a company, its employees and their pay periods in a database
 * located from a folder path. That path is given to Open, GetFullDbPath and DeleteDb. Employee
 * periods can be read all at once, by employee Uuid within a date range, or by period Uuids. They
 * can be removed by Uuids, by employee, all together or when older than a cutoff date.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.WageVerification.Domain
{
	public interface IWageVerificationWatermarkRepository
	{
        void Open(string dbFolderPath);

        void Close();

		WatermarkCompany GetCompany();

        WatermarkCompany GetOrCreateCompany(string companyId);

        bool UpdateCompany(WatermarkCompany company);

        List<WatermarkEmployee> GetEmployees();

        int UpdateEmployees(List<WatermarkEmployee> employees);

		List<WatermarkEmployeePeriod> GetEmployeePeriods();

		List<WatermarkEmployeePeriod> GetEmployeePeriods(string employeeUuid, DateTime startDate, DateTime endDate);

		List<WatermarkEmployeePeriod> GetEmployeePeriods(IEnumerable<string> uuids);

		int UpdateEmployeePeriods(IEnumerable<WatermarkEmployeePeriod> employeePeriods);

		int DeleteEmployeePeriods(IEnumerable<string> uuids);

		int DeleteEmployeePeriods(string employeeUuid);

		int DeleteAllEmployeePeriods();

		int DeleteOldPeriods(DateTime cutoffDate);

        void DeleteDb(string dbFolderPath);

        string GetFullDbPath(string dbFolderPath);
	}
}
