using SDK.DomainServices.Interfaces;

namespace SDK.Persistence
{
    /// <summary>
    /// Class used for storing the details of a status message.
    /// </summary>
    public class AuditDetails : IAuditDetails
    {
        /// <summary>
        /// Area of the application that the event occured. (E.g. Leavers Maintenance, or a description of a certificate)
        /// </summary>
        public AuditAreas EArea { get; set; }

        /// <summary>
        /// Area of the application that the event occured. (E.g. Leavers Maintenance, or a description of a certificate)
        /// </summary>
        public string Area { get; set; }

        /// <summary>
        /// The field that has been changed
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// values that the field has been changed to
        /// </summary>
        public string NewValue { get; set; }

        /// <summary>
        /// The user logged in at the time of the event
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Event name from options
        /// </summary>
        public string Event { get; set; }

        /// <summary>
        /// original value of the field before being updated
        /// </summary>
        public string OldValue { get; set; }

        /// <summary>
        /// Process Date 
        /// </summary>
        public string ProcessDate { get; set; }
        
        /// <summary>
        /// "N/A" defaults keep unused columns filled for summary entries that have no field change.
        /// </summary>
        public AuditDetails()
        {
            OldValue = "N/A";
            NewValue = "N/A";
            Field = "N/A";
        }

        /// <summary>
        /// EArea is stored alongside the string Area but is not used when the entry is written to
        /// the log.
        /// </summary>
        public AuditDetails(AuditAreas eArea) : this()
        {
            EArea = eArea;
        }
    }
}
