/*
 * Collects validation results in a list and reports success when none of them is an error.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using SDK.API.Interfaces;

namespace SDK.AppServices
{
    public class CommandResults : List<IValidationResult>, IValidationCollection
    {
        public CommandResults()
        {
        }

        public CommandResults(IEnumerable<IValidationResult> init)
        {
            this.AddRange(init);
        }

        /// <summary>
        /// Scans the whole list on every read and counts only results typed Error.
        /// </summary>
        public int ErrorCount => this.Count(x => x.ResultType == ValidationResultType.Error);

        public void AddRange(IValidationCollection collection)
        {
            foreach (IValidationResult r in collection)
            {
                this.Add(r);
            }
        }

        /// <summary>
        /// An empty collection succeeds, since zero errors are counted.
        /// </summary>
        public bool Succeeded => ErrorCount == 0;
    }
}
