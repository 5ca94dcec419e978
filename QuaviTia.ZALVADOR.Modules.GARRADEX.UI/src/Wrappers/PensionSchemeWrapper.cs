namespace GARRADEX.UI.Wrappers
{
    #region Namespaces

    using GARRADEX.AppServices.Interfaces;
    using GARRADEX.AppServices.Interfaces.DTOs;
    using SDK.API.Interfaces.Enumerations;
    using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

    #endregion

    ///<Summary>
    /// Pension Scheme Wrapper.
    ///</Summary>
    public class PensionSchemeWrapper : SelectableWrapperBase<PensionSchemeDTO>
    {
        #region Fields

        /// <summary>
        /// Kept for the lifetime of the wrapper but never read by the members shown here; only the
        /// second constructor assigns it.
        /// </summary>
        private IAppServiceGARRADEX _garradexService;
        private int _reference;
        private string _pensionDescription;
        private PensionTypes _pensionType;
        private string _SCONReference;
        private string _providerName;

        /// <summary>
        /// Intended Close should be the same as IsSelected
        /// </summary>
        private bool _intendedClose;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PensionSchemeWrapper"/> class.
        /// </summary>
        /// <param name="pensionSchemeDTO">The pension scheme DTO.</param>
        public PensionSchemeWrapper(PensionSchemeDTO pensionSchemeDTO)
            : base(pensionSchemeDTO)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PensionSchemeWrapper"/> class.
        /// </summary>
        /// <param name="pensionSchemeDTO">The pension scheme DTO.</param>
        /// <param name="garradexService">GARRADEX app services</param>
        public PensionSchemeWrapper(PensionSchemeDTO pensionSchemeDTO, IAppServiceGARRADEX garradexService)
            : base(pensionSchemeDTO)
        {
            _garradexService = garradexService;
            // Runs before anything can set IntendedClose, so it reads the field's default (false)
            // and always clears IsSelected at construction.
            IsSelected = _intendedClose;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>
        /// The reference.
        /// </value>
        public int Reference
        {
            get { return _reference; }
            // Set raises PropertyChanged only when the value differs, so assigning the same
            // reference again does not notify bindings.
            set { Set(() => Reference, ref _reference, value); }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        ///
        /// <value>
        /// The description.
        /// </value>
        public string PensionDescription
        {
            get { return _pensionDescription; }
            set { Set(() => PensionDescription, ref _pensionDescription, value); }
        }

        /// <summary>
        /// Gets or sets the type of the pension.
        /// </summary>
        ///
        /// <value>
        /// The type of the pension.
        /// </value>
        public PensionTypes PensionType
        {
            get { return _pensionType; }
            set { Set(() => PensionType, ref _pensionType, value); }
        }

        /// <summary>
        /// Gets or sets the SCON reference.
        /// </summary>
        ///
        /// <value>
        /// The SCON reference.
        /// </value>
        public string SCONReference
        {
            get { return _SCONReference; }
            set { Set(() => SCONReference, ref _SCONReference, value); }
        }

        /// <summary>
        /// Gets or sets the name of the provider.
        /// </summary>
        ///
        /// <value>
        /// The name of the provider.
        /// </value>
        public string ProviderName
        {
            get { return _providerName; }
            set { Set(() => ProviderName, ref _providerName, value); }
        }

        /// <summary>
        /// Gets or sets the IntendedClose (user is in the closing mode)
        /// </summary>
        public bool IntendedClose
        {
            get { return _intendedClose; }
            // Not kept in step with IsSelected by this class; setting IntendedClose leaves
            // IsSelected untouched.
            set { Set(() => IntendedClose, ref _intendedClose, value); }
        }

        #endregion
    }
}
