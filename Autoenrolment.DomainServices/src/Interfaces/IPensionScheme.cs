namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// The value pension scheme contract
    /// </summary>
    public interface IPensionScheme
    {
        /// <summary>
        /// Gets or sets a value indicating whether [contract based].
        /// </summary>
        /// <value>
        /// <c>true</c> if [contract based]; otherwise, <c>false</c>.
        /// </value>
        bool ContractBased { get; set; }
    }
}
