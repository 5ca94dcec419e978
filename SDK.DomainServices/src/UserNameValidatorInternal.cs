using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Transactions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using LinqSpecs;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// Provides custom validation logic UserNameValidator business entity.
    /// </summary>
    public abstract class UserNameValidatorInternal
    {
        
        /// <summary>
        /// override this method to contribute to the validation of UserNameEntity business entity
        /// </summary>
        /// <param name="entity">UserNameEntity entity being validate</param>
        /// <returns>an enumerator containing zero or more validation result for this business entity</returns>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(UserNameEntity entity, IEntityValidationContext validationContext)
        {
            // No rules are defined for UserNameEntity by default. Override this to add any,
            // because Validate runs nothing else.
            yield break;
        }
        
        /// <summary>
        /// Validates supplied entity.
        /// </summary>
        /// <param name="entity">UserNameEntity entity being validate</param>
        /// <returns>an enumerator containing zero or more validation result for this business entity</returns>
        public IEnumerable<ValidationResult> Validate(UserNameEntity entity,
                                            IEntityValidationContext validationContext)
        {
            // The list forces the iterator to run at once, so the caller receives a complete
            // result. An empty list means no failures.
            List<ValidationResult> returnValue = new List<ValidationResult>();
            returnValue.AddRange(AdditionalValidation(entity, validationContext));
                
            return returnValue;
        }
    }
}
