using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class CommandResults : List<IValidationResult>, IValidationCollection
    {
        /// <summary>
        /// Recounted on every read, and only Error results are counted.
        /// </summary>
        public int ErrorCount => this.Count(x => x.ResultType == ValidationResultType.Error);
        /// <summary>
        /// An empty collection counts as succeeded.
        /// </summary>
        public bool Succeeded => ErrorCount == 0;
        //
        // Summary:
        //     Initializes a new instance of the CommandResults
        //     class that is empty and has the default initial capacity.
        public CommandResults()
        {
        }
        //
        // Summary:
        //     Initializes a new instance of the CommandResults
        //     class that contains elements copied from the specified collection.
        //
        // Parameters:
        //   init:
        //     The collection whose elements are copied to the new list.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     init is null.
        public CommandResults(IEnumerable<IValidationResult> init) : base(init)
        {

        }

        /// <summary>
        /// Adds every result of the given collection to this collection.
        /// </summary>
        public void AddRange(IValidationCollection collection)
        {
            // Adds items one at a time in the other collection's order. Passing this same
            // collection throws, because the list changes while it is being enumerated. A null
            // collection also throws.
            foreach (var item in collection) this.Add(item);            
        }
    }
}
