/*
 * Describes one field's state by name: the mandatory, read-only and not-applicable flags plus its
 * validation rules. RecalculateGARRADEXData returns a collection of these.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace GARRADEX.AppServices.Interfaces
{
    public class FieldParameters
    {
        public string Name { get; set; }
        public bool Mandatory { get; set; }
        public bool Readonly { get; set; }
        public bool NotApplicable { get; set; }
        public List<IFieldValidation> Parameters { get; set; }
    }
}
