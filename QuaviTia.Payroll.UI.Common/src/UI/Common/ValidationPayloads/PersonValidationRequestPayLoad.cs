using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.Common.ViewModels;

namespace QuaviTia.Payroll.UI.Common.ValidationPayloads
{
    /// <summary>
    /// Payload to be used when requesting validation to be done via the code behind
    /// </summary>
    public class PersonValidationRequestPayLoad
    {
        /// <summary>
        /// The PersonDto object that is to be validated
        /// </summary>
        public PersonDto Person { get; set; }
        /// <summary>
        /// Purpose of the request, usually where the request came from
        /// </summary>
        public RequestPurpose Purpose { get; set; }
        /// <summary>
        /// The original object that is requesting the validation
        /// </summary>
        public object RequestingObject { get; set; }
        /// <summary>
        /// The property name of the property that is being validate only
        /// </summary>
        public string PropertyName { get; set; }
        /// <summary>
        /// The selected property information
        /// </summary>
        public SelectedEmployeeProperty Property { get; set; }
    }
}
