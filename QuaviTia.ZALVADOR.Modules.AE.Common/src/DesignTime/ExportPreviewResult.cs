/*
 * Supplies a fixed export preview of twenty employee records with identical values, built on the
 * first read of Data and kept on the instance. The setters discard their values, and DataProvider
 * and Validation always read as null.
 */
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.DesignTime
{
    public class ExportPreviewResult : IEmployeeExportPreviewResult
    {

        private List<EmployeeDTO> _data;
        public ICollection<EmployeeDTO> Data
        {
            get
            {
                if (_data == null)
                {
                    // All twenty employees point to this one scheme object, so a change made to it
                    // through any employee shows on every one.
                    var pensionScheme = new PensionSchemeDTO() { ProviderName = "NEST", PensionDescription = "Nest 1A" };

                    _data = new List<EmployeeDTO>();

                    // Each pass creates a separate EmployeeDTO with the same values, including the
                    // same reference number, so rows cannot be told apart by reference.
                    for (int i = 0; i < 20; i++)
                    {
                        var employee = new EmployeeDTO { Forename = "Jack", Surname = "Douglas", Reference = 123, NINumber = "ABC123ABC", PaymentPeriod = EmployeePaymentPeriod.Monthly, PeriodStartDate = new System.DateTime(2002, 2, 12), PensionScheme = pensionScheme, AEStatus = AutoEnrolmentStatus.Opted_In, ExportAction = ExportType.AddEmployer, PensionTotal = 123.45d };
                        _data.Add(employee);
                    }
                }

                return _data;
            }
            set { }
        }

        public object DataProvider { get { return null; } }

        public IValidationCollection Validation
        {
            get { return null; }
            set { }
        }
    }
}
