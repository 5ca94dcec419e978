/*
 * Wraps an array of employer items with a total, and validates itself only by passing validation
 * down to each item.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Online.Documents {
    public class EmployerList : Rapid.IResponse, IValidatableObject {
        public EmployerList_items_[] items { get; set; }

        public double total { get; set; }

        /// <summary>
        /// A null or empty items array yields nothing. Results are yielded lazily in array order,
        /// and each element must be non-null since its Validate is called directly.
        /// </summary>
        public IEnumerable<ValidationResult> Validate (ValidationContext validationContext) {
            // Loop through items
            if (items != null) {
                for (var i = 0; (i < items.Length); i++) {
                    // Validate Child itemsChild
                    var itemsChildResults = items[i].Validate (validationContext);
                    foreach (var validationResult in itemsChildResults) {
                        yield return validationResult;
                    }
                }
            }
        }
    }
}
