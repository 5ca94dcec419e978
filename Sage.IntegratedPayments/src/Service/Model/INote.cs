namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// Note Interface
    /// </summary>
    public interface INote : IResourceObject
    {
        ///<summary>
        /// The note text
        /// </summary>
        string Text { get; set; }

        ///<summary>
        /// GUID of parent resource this exists within
        ///</summary>
        Guid ParentID { get; set; }
    }
}
