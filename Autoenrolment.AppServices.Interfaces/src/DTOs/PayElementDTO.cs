using System;
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Reference is marked Obsolete and must not be used as a key in import feeds or templates. Use
    /// the unique Description instead.
    /// </summary>
    public class PayElementDTO : IDTO
    {
        /// <summary>
        /// The internal DB Id for the pay element.
        /// </summary>
        [Obsolete("This reference key is no-longer applicable to be used as a reference for Pay Elements in Import Feeds or Templates.  This functionality will be removed in the future.")]
        public int Reference { get; set; }

        /// <summary>
        /// The Description given to this pay element, which is unique for each Pay Element.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// A flag to indicate whether this pay element is used in a pension qualifying earnings calculation.
        /// </summary>
        public bool QualifyingEarnings { get; set; }

        /// <summary>
        /// The Seperation of what type of Pay Element this Element belongs to,
        /// so the UI can determine how to react depending on a selection criteria.
        /// </summary>
        public AppServicePayElementTypes PayElementType { get; set; }

        /// <summary>
        /// The BackOffice's discreation on how to calculated the Tax part of the Pay Element.  <see cref="AppServicePayElementCalculationType"/>
        /// </summary>
        public AppServicePayElementCalculationType TaxCalculation { get; set; }

        /// <summary>
        /// The BackOffice's discreation on how to calculated the National Insurance part of the Pay Element.  <see cref="AppServicePayElementCalculationType"/>
        /// </summary>
        public AppServicePayElementCalculationType NICalculation { get; set; }

        /// <summary>
        /// If the BIKFlag is enabled, the 'BIK' Pay Element will be pushed to our expected tax values in the Import Spreadsheets.
        /// </summary>
        public bool BIKFlag { get; set; }

        /// <summary>
        /// TRUE if the Qualifying Earnings flag is applicable to the current Pay Element.
        /// If the flag is false, then the Qualifying Earnings Checkbox will remain hidden.
        /// </summary>
        public bool SupportsQualifyingEarnings { get; set; }

        #region IDTO Implementation
        /// <summary>
        /// Client identifier.
        /// </summary>
        public IClientIdentifier UID { get; set; }

        /// <summary>
        /// Client identifier for the parent DTO (null if the DTO does not have a parent).
        /// </summary>
        public IClientIdentifier Parent { get; set; }

        /// <summary>
        /// Validates the DTO.
        /// </summary>
        public ICollection<IPropertyValidator> Validators { get; set; }
        #endregion
    }
}
