using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <summary>
    /// Encapsulates a <see cref="System.ComponentModel.DataAnnotations.ValidationResult"/> and provides a user friendly interface for retrieving options validation information for this result
    /// </summary>
    public struct ValidationResultHolder : IValidationResultHolder
    {
        /// <summary>
        /// The result may be null. ErrorMessage handles null, but MemberNames, the string
        /// conversion and ToString all throw NullReferenceException when it is.
        /// </summary>
        public ValidationResultHolder(ValidationResult result)
        {
            Result = result;
        }

        /// <summary>
        /// The <see cref="ValidationResult"/> this object will present the data for
        /// </summary>
        public ValidationResult Result { get; set; }

        /// <summary>
        /// Gets the ErrorMessage in the <see cref="ValidationResult"/> if it exists, otherwise null
        /// </summary>
        public string ErrorMessage => Result?.ErrorMessage;

        /// <summary>
        /// Gets the IEnumerable of Names of the members that caused this validation error
        /// </summary>
        public IEnumerable<string> MemberNames => Result.MemberNames;

        /// <summary>
        /// Implicit conversion operator from <see cref="ValidationResultHolder"/> to <see cref="String"/>
        /// </summary>
        /// <param name="holder"><see cref="ValidationResultHolder"/></param>
        /// <returns><see cref="string"/>A string representation of the validation result</returns>
        public static implicit operator string(ValidationResultHolder holder)
        {
            // A default(ValidationResultHolder) has a null Result, so converting it to a string
            // throws here.
            return holder.Result.ToString();
        }

        /// <summary>
        /// Gets The validationresult member-wise
        /// </summary>
        /// <returns>Description of validation result, field that caused, etc</returns>
        public override string ToString()
        {
            return Result.ToString();
        }
    }
}
