using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// This wraps a DataAnnotations ValidationResult. ErrorMessage and MemberNames come from the
    /// Result held at the time they are read.
    /// </summary>
    public interface IValidationResultHolder
    {
        /// <summary>
        /// Gets the result of a validation attempt.
        /// </summary>
        ValidationResult Result { get; set; }

        /// <summary>
        /// Gets the error message associated with the validation attempt.
        /// </summary>
        string ErrorMessage { get; }

        /// <summary>
        /// Gets the list of member names affected by the validation attempt.
        /// </summary>
        IEnumerable<string> MemberNames { get; }
        
        /// <summary>
        /// Returns s <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>s <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.</returns>
        string ToString();
    }
}
