using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// Stores the P60s to be uploaded, split into new and updated ones.
    /// </summary>
    public class UploadP60State
    {
        public UploadP60State()
        {
            New = new List<OnlineP60>();
            Update = new List<OnlineP60>();      
        }

        /// <summary>
        /// Gets or sets the new P60s.
        /// </summary>
        /// <value>
        /// The new.
        /// </value>
        public List<OnlineP60> New { get; set; } 
    
        /// <summary>
        /// Gets or sets the updated P60s.
        /// </summary>
        /// <value>
        /// The update.
        /// </value>
        public List<OnlineP60> Update { get; set; }

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        public int Count
        {
            // This is the sum of both lists, so an item added to both is counted twice. A null
            // list assigned through a setter makes this getter throw.
            get { return New.Count + Update.Count; }
        }
    }
}
