using System.Collections.Generic;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.Common.ViewModels;

namespace QuaviTia.Payroll.UI.Common.ValidationPayloads
{
    /// <summary>
    /// The response payload to send back the validation results to the view model
    /// </summary>
    public class PersonValidationResponsePayLoad
    {
        /// <summary>
        /// Validation results associated with the PersonDto 
        /// </summary>
        public ICollection<IValidationResultHolder> PersonValidationResults { get; set; }
        /// <summary>
        /// Purpose of this response
        /// </summary>
        public RequestPurpose Purpose { get; set; }
        /// <summary>
        /// The object where the orginal request was sent from
        /// </summary>
        public object RequestingObject { get; set; }
        /// <summary>
        /// The PersonDto that was requested for validation
        /// </summary>
        public PersonDto Person { get; set; }
        /// <summary>
        /// The property name that was validated
        /// If property name is empty, then it was a PersonDto wide request
        /// </summary>
        public string PropertyName { get; set; }
        /// <summary>
        /// The selected property information
        /// </summary>
        public SelectedEmployeeProperty Property { get; set; }
    }
}
