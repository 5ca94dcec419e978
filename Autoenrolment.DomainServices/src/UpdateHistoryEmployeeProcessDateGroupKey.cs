/*
 * Holds an integer reference and a process date together.
 */
using System;

namespace Autoenrolment.DomainServices
{
    internal class UpdateHistoryEmployeeProcessDateGroupKey
    {
        public int Ref { get; set; }
        public DateTime ProcessDate { get; set; }
    }
}
