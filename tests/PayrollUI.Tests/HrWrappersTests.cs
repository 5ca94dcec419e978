using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Employees.HR.Application;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;

namespace PayrollUI.Tests
{
    [TestClass]
    public class HrWrappersTests
    {
        /// <summary>
        /// The absence import's rows, over the checks the HR application runs on a cached absence:
        /// one with no end date has only that field's error and no generic error; one whose payroll
        /// employee cannot be found has the generic error, with its text.
        /// </summary>
        [TestMethod]
        public void AnAbsenceHasAGenericErrorOnlyWhenItsPayrollEmployeeIsNotFound()
        {
            var noEndDate = new ImportAbsenceWrapper(new CombinedEmployeeAbsenceDto
            {
                ValidationResults = ImportEmployeeAbsenceHelper.ValidateCacheEmployeeAbsenceAgainstRegex(new CacheEmployeeAbsence
                {
                    AbsenceType = "Holiday",
                    RequestType = "Full day",
                    Units = "1",
                    StartDate = new DateTime(2024, 4, 1)
                })
            });
            var noPayrollEmployee = new ImportAbsenceWrapper(new CombinedEmployeeAbsenceDto
            {
                ValidationResults = ImportEmployeeAbsenceHelper.ValidateCacheEmployeeAbsenceWithPayroll(Guid.NewGuid())
            });

            Assert.AreEqual("End Date", noEndDate.ValidationResults.Errors[0].PropertyName);
            Assert.IsFalse(noEndDate.HasGenericError);
            Assert.AreEqual(string.Empty, noEndDate.GenericErrorMessage);
            Assert.IsTrue(noPayrollEmployee.HasGenericError);
            Assert.AreEqual("A payroll record cannot be found for the employee with this absence notification.", noPayrollEmployee.GenericErrorMessage);
        }
    }
}
