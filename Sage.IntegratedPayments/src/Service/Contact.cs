namespace Sage.IntegratedPayments.Service
{
    using System.Runtime.Serialization;
    using Sage.IntegratedPayments.Service.Model;

    /// <summary>
    /// Contact details contract; no property is marked Hashable, so nothing here adds to a
    /// checksum.
    /// </summary>
    [DataContract]
    public class Contact : IContact
    {   
        /// <summary>
        /// Gets or sets the title
        /// </summary>
         [DataMember]
        public string Title
        { get; set; }


        /// <summary>
        /// Gets or sets the first name
        /// </summary>
        [DataMember]
        public string FirstName
        { get; set; }

        /// <summary>
        /// Gets or sets the middle name
        /// </summary>
        [DataMember]
        public string MiddleName
        { get; set; }

        /// <summary>
        /// Gets or sets the family name (surname)
        /// </summary>
        [DataMember]
        public string FamilyName
        { get; set; }

        /// <summary>
        /// Gets or sets the suffix.This is a single segment, such as ‘Jr’, ‘Sr’, 
        /// ‘III’.
        /// </summary>
        
        [DataMember]
        public string Suffix
        { get; set; }

        /// <summary>
        /// Gets or sets the job title
        /// </summary>
        
        [DataMember]
        public string JobTitle
        { get; set; }

        
        /// <summary>
        /// Gets or sets the telephone 
        /// </summary>
        
        [DataMember]
        public string Telephone
        { get; set; }

        
        /// <summary>
        /// Gets or sets the mobile phone
        /// </summary>
        
        [DataMember]
        public string Mobile
        { get; set; }

        
        /// <summary>
        /// Gets or sets the telephone 2
        /// </summary>
        
        [DataMember]
        public string Telephone2
        { get; set; }

        
        /// <summary>
        /// Gets or sets the e-mail address
        /// </summary>
        
        [DataMember]
        public string EMail
        { get; set; }

        
        /// <summary>
        /// Gets or sets the description of the Contact.
        /// </summary>
        [DataMember]
        public string Description
        { get; set; }
    }
}
