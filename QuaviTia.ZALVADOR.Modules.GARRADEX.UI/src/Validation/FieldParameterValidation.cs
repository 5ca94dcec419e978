/*
 * Builds validation results for one property from configured field parameters, emitting one
 * ValidationResult per rule in the entry whose Name matches the property. Each rule's own
 * IsSatisfied is taken as given, but failing range rules get a second check by reading the
 * property through reflection. Failing rules get either the rule's Error text or a default message
 * chosen by rule type. Null parameters or no matching entry yield an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common.UI.Validation;
using GARRADEX.AppServices.Interfaces;
using UK.Payroll.Common.Theme;

namespace GARRADEX.UI.Validation
{
	public class FieldParameterValidation
	{
		public static IEnumerable<ValidationResult> Validate<T>(T itemToValidate,IEnumerable<FieldParameters> fieldParameters,string propertyName) where T : class
		{
			var result = new List<ValidationResult>();
			if (fieldParameters != null)
			{
                // The comparison is ordinal and case-sensitive, and only the first matching entry
                // is used.
                var valParam = fieldParameters.FirstOrDefault(f => string.CompareOrdinal(f.Name, propertyName) == 0);
				if (valParam!=null)
				{
					foreach (var fieldValidation in valParam.Parameters)
					{
						// Rules that already report satisfied pass with no error.
						var loopResult = new ValidationResult{IsSatisfied = true,PropertyName = propertyName}; 
						
						if (!fieldValidation.IsSatisfied)
						{
							loopResult.IsSatisfied = false;
                            if (fieldValidation is FieldValidationRange)
                            {
                                FieldValidationRange fieldValidationRange = fieldValidation as FieldValidationRange;
                                PropertyInfo prop = itemToValidate.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
                                double rangeMin;
                                double rangeMax;
                                double currentValue;
                                object propertyValue = prop != null ? prop.GetValue(itemToValidate, null) : null;
                                // The second check applies only when the property is public,
                                // instance, writable and non-null, and the min, max and current
                                // value all parse as double; otherwise the rule stays failed.
                                if (prop != null && prop.CanWrite && double.TryParse(fieldValidationRange.MinValue.ToString(), out rangeMin) && double.TryParse(fieldValidationRange.MaxValue.ToString(), out rangeMax) && propertyValue != null && double.TryParse(propertyValue.ToString(), out currentValue))
                                    if (currentValue > rangeMax)
                                    {
                                        // Values above the maximum are clamped by writing MaxValue
                                        // back into the property, but the result still counts as
                                        // failed. For example, with a range of 0 to 100, 150
                                        // becomes 100 and is still reported.
                                        prop.SetValue(itemToValidate, fieldValidationRange.MaxValue, null);
                                    }
                                    else if (currentValue >= rangeMin)
                                    {
                                        // A value within range passes, such as 50 for 0 to 100; a
                                        // value below the minimum, such as -5, stays failed.
                                        loopResult.IsSatisfied = true;
                                    }
                            }

                            if (loopResult.IsSatisfied == false)
                            {
                                // A non-empty Error on the rule overrides the defaults below.
                                // Other rule types that have no Error get no message.
                                if (string.IsNullOrEmpty(fieldValidation.Error))
                                {
                                    if (fieldValidation is FieldValidationRequired)
                                    {
                                        // Looks up a resource named after the property and falls
                                        // back to the raw name, so Surname with no resource gives
                                        // "You must enter the employee's Surname."
                                        string fieldResource = ResourceHelper.GetString(string.Format("{0}_Property", propertyName));
                                        loopResult.Error = string.Format("You must enter the employee's {0}.", string.IsNullOrEmpty(fieldResource) ? propertyName : fieldResource);
                                    }
                                    else if (fieldValidation is FieldValidationRange)
                                    {
                                        FieldValidationRange range = fieldValidation as FieldValidationRange;
                                        loopResult.Error = string.Format("Value should be between {0} and {1}", range.MinValue,range.MaxValue);
                                    }
                                    else if (fieldValidation is FieldValidationLength)
                                    {
                                        FieldValidationLength length = fieldValidation as FieldValidationLength;
                                        // Equal bounds mean a fixed length; for example, 10 and 10
                                        // give "Length must be 10".
                                        if (length.MaxLength == length.MinLength)
                                        {
                                            loopResult.Error = string.Format("Length must be {0}", length.MaxLength);
                                        }
                                        else
                                        {
                                            loopResult.Error = string.Format("Length should be between {0} and {1}", length.MinLength, length.MaxLength);
                                        }      
                                    }
                                }
                                else
                                {
                                    loopResult.Error = fieldValidation.Error;
                                }
                            }
						}

						result.Add(loopResult);
					}
				}
			}
			return result;
		}
	}
}
