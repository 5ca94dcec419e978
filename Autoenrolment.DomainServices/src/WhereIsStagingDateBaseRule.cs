/*
 * Base for rules placing the staging date relative to today, sharing the 42-day threshold used by
 * the six-week rules.
 */
using System;
using SDK.DomainServices.Interfaces;


namespace Autoenrolment.DomainServices
{
    class WhereIsStagingDateBaseRule : IRule
    {
        protected const int TimeThresholdDays = 42;

        private DateTime? _systemDate;

        public DateTime SystemDate
        {
            get {
                // Today's date is captured on first read and reused, so every comparison in one
                // instance sees the same day, even across midnight.
                if (!_systemDate.HasValue)
                    _systemDate = DateTime.Now.Date;
                
                return _systemDate.Value;
            }
        }

        public  DateTime? StagingDate { get; set; }
        
        /// <summary>
        /// Returns false; subclasses call it first and then apply their own test.
        /// </summary>
        public virtual bool SatisfiesRule()
        {
            return false;
        }
    }
}
