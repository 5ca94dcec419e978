/*
 * Gathers a company's groups per portal application into six nested collections: payslips,
 * timesheets, documents, HR, core, and starters-and-leavers. Json.NET fills it from a payload
 * using the DataMember key names and builds each nested collection from its own contract. ToJson
 * writes the whole tree back as indented JSON and leaves out any application whose collection is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The groups of each portal application of a company.
    /// </summary>
    [DataContract]
    public class CompanyGroupsResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompanyGroupsResponse" /> class.
        /// </summary>
        public CompanyGroupsResponse(PayslipGroupsCollection payslips = default(PayslipGroupsCollection), TimesheetGroupsCollection timesheets = default(TimesheetGroupsCollection), DocumentGroupsCollection documents = default(DocumentGroupsCollection), HrGroupsCollection hr = default(HrGroupsCollection), CoreGroupsCollection core = default(CoreGroupsCollection), StartersLeaversGroupsCollection startersLeavers = default(StartersLeaversGroupsCollection))
        {
            // Any collection left out of this call stays null, just as it does when a deserialised
            // payload lacks that key.
            this.Payslips = payslips;
            this.Timesheets = timesheets;
            this.Documents = documents;
            this.Hr = hr;
            this.Core = core;
            this.StartersLeavers = startersLeavers;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public CompanyGroupsResponse()
        {
        }

        /// <summary>
        /// Callers must null-check each collection before reading its lists, since a payload that
        /// omits, say, "hr" sets nothing here and Hr stays null.
        /// </summary>
        [DataMember(Name = "payslips", EmitDefaultValue = false)]
        public PayslipGroupsCollection Payslips { get; set; }

        [DataMember(Name = "timesheets", EmitDefaultValue = false)]
        public TimesheetGroupsCollection Timesheets { get; set; }

        [DataMember(Name = "documents", EmitDefaultValue = false)]
        public DocumentGroupsCollection Documents { get; set; }

        [DataMember(Name = "hr", EmitDefaultValue = false)]
        public HrGroupsCollection Hr { get; set; }

        [DataMember(Name = "core", EmitDefaultValue = false)]
        public CoreGroupsCollection Core { get; set; }

        [DataMember(Name = "startersLeavers", EmitDefaultValue = false)]
        public StartersLeaversGroupsCollection StartersLeavers { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // The nested collection objects are written inside this one at deeper indentation, so
            // the output is a single JSON tree.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
