/*
 * Persistent dataset exposed through the SData collection datasets, linking a dataset name to a
 * debtor by name and id, with tags. Explicit interface members forward the inherited ETag,
 * Updated, Published and UUID.
 */
namespace Sage.IntegratedPayments.Service {

    using Framework;
    using Framework.SData;
    using Model;
    using Sage.IntegratedPayments.Model;
    using System;
    using System.Runtime.Serialization;

    [SMECollection ( "datasets" )]
	[DataContract]
	public class Dataset
		: PersistentObject, IDataset2 {

		[DataMember]
		public string DatasetName { get; set; }

		[DataMember]
		public string DebtorName { get; set; }

		[DataMember]
		public Guid DebtorId { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so it is left out of data contract serialisation.
        /// </summary>
        public string AssociatedApplication { get; set; }

        [DataMember]
		public string Tags { get; set; }

		string IResourceObject.ETag {
			get {
				return ETag;
			}
		}

		DateTime IResourceObject.Updated {
			get {
				return Updated;
			}
		}

		DateTime IResourceObject.Published {
			get {
				return Published;
			}
		}

		Guid IUniqueObject.UUID {
			get {
				return UUID;
			}
		}
	}
}
