using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblCriteriaQuery Entity in the DB
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblCriteriaQuery
    {
        /// <summary>
        /// The key here is named PrimaryKey, which is not Id or the class name plus Id, so it has
        /// to be configured explicitly in the model.
        /// </summary>
        public int PrimaryKey { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Holds query text stored as a string; nothing in this type checks its syntax.
        /// </summary>
        public string Query { get; set; }
    }
}
