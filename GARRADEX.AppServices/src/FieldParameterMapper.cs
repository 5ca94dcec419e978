/*
 * Converts domain field metadata into field parameters, copying each field's flags and translating
 * its validation rules into their field-validation equivalents. Map walks the metadata list and
 * passes each field's validation list to MapDynamicFieldParameters, which picks the output rule by
 * the rule's runtime type. A null list at either level produces an empty list, so callers get an
 * empty list rather than null.
 */
using GARRADEX.AppServices.Interfaces;
using System;
using System.Collections.Generic;

namespace GARRADEX.AppServices
{
    /// <summary>
    /// Maps field metadata to field parameters. 
    /// </summary>
    public class FieldParameterMapper : IFieldParameterMapper
    {
        /// <summary>Maps the field metadata.</summary>
        /// <param name="dynamicFieldParameterList">The field metadata.</param>
        /// <returns>A list of field parameters.</returns>
        public List<FieldParameters> Map(List<DomainServices.FieldMetadata> dynamicFieldParameterList)
        {
            List<FieldParameters> fieldParameterList = new List<FieldParameters>();

            if (dynamicFieldParameterList != null)
            {
                foreach (DomainServices.FieldMetadata rule in dynamicFieldParameterList)
                {
                    FieldParameters fieldParameters = new FieldParameters()
                    {
                        Mandatory = rule.Mandatory,
                        Name = rule.Name,
                        NotApplicable = rule.NotApplicable,
                        Readonly = rule.Readonly,
                        Parameters = this.MapDynamicFieldParameters(rule.Validation)
                    };

                    fieldParameterList.Add(fieldParameters);
                }
            }

            // Output order follows input order, with exactly one entry per metadata item.
            return fieldParameterList;
        }

        /// <summary>
        /// Matching compares exact runtime types rather than using is-checks, so an instance of a
        /// class derived from a known rule type matches no branch and is dropped.
        /// </summary>
        private List<IFieldValidation> MapDynamicFieldParameters(List<DomainServices.IDynamicFieldValidation> dynamicFieldParameterList)
        {
            List<IFieldValidation> fieldParameterList = new List<IFieldValidation>();

            if (dynamicFieldParameterList != null)
            {
                foreach (DomainServices.IDynamicFieldValidation rule in dynamicFieldParameterList)
                {
                    Type type = rule.GetType();

                    IFieldValidation fieldParameter = null;

                    if (type == typeof(DomainServices.DynamicFieldValidationRequired))
                    {
                        fieldParameter = new FieldValidationRequired();
                    }
                    else if (type == typeof(DomainServices.DynamicFieldValidationLength))
                    {
                        fieldParameter = new FieldValidationLength()
                        {
                            MinLength = (rule as DomainServices.DynamicFieldValidationLength).MinLength,
                            MaxLength = (rule as DomainServices.DynamicFieldValidationLength).MaxLength
                        };
                    }
                    else if (type == typeof(DomainServices.DynamicFieldValidationRange))
                    {
                        fieldParameter = new FieldValidationRange()
                        {
                            MinValue = (rule as DomainServices.DynamicFieldValidationRange).MinValue,
                            MaxValue = (rule as DomainServices.DynamicFieldValidationRange).MaxValue
                        };
                    }

                    // Rules of any other type leave fieldParameter null and are skipped, so the
                    // output can be shorter than the input. The shared IsSatisfied and Error
                    // values are copied only for the recognised rules.
                    if (fieldParameter != null)
                    {
                        fieldParameter.IsSatisfied = rule.IsSatisfied;
                        fieldParameter.Error = rule.Error;

                        fieldParameterList.Add(fieldParameter);
                    }
                }
            }

            return fieldParameterList;
        }
    }
}
