namespace Sage.IntegratedPayments.Service.Model
{
    using System; 
    /// <summary>
    /// Datasets are used to group information according to the purpose it is
    /// being used for by an integrator, such as client A, client B.
    /// They help to keep data apart and reveal what data belongs to whom if they
    /// have passwords that encrypt the data with it. Without the correct password for
    /// the dataset, data can only be read using the specific owner key.
    /// </summary>
    public interface IDataset : IResourceObject
    {
        /// <summary>
        /// Name of dataset
        /// </summary>
        string DatasetName { get; set; }

        /// <summary>
        /// name of debtor. readonly
        /// </summary>
        string DebtorName { get; }

        /// <summary>
        /// Id of debtor. only set after creation
        /// </summary>
        Guid DebtorId { get; set; }

        /// <summary>
        /// name of associated app e.g. Quantum, Integrated Client
        /// </summary>
        string AssociatedApplication { get; set; }
    }
}
