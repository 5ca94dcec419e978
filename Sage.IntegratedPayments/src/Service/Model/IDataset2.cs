namespace Sage.IntegratedPayments.Service.Model
{
    /// <summary>
    /// Datasets are used to group information according to the purpose it is
    /// being used for by an integrator, such as client A, client B.
    /// They help to keep data apart and reveal what data belongs to whom if they
    /// have passwords that encrypt the data with it. Without the correct password for
    /// the dataset, data can only be read using the specific owner key.
    /// </summary>
    public interface IDataset2 : IDataset
    {
        /// <summary>
        /// diasgnostic tags
        /// </summary>
        string Tags { get; set; }
    }
}
