/*
 * Wraps a pension scheme DTO for selection and editing. The full constructor asks the AE service
 * for the scheme's employee count and for the default pension scheme, turns off editing of the
 * provider's reference when a PDX scheme shares this scheme's Reference, and preselects the
 * matching provider entry. QualifyingScheme drives the dependent flags: clearing it clears
 * UseQualifyingEarnings and the default flag. Validation is switched on in Initialise, but
 * IsPropertyValid accepts every property.
 */
using System.Windows;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using PensionProviders.AppServices.Interfaces.Providers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace AECommon.Wrappers
{
    public class PensionSchemeWrapper : SelectableWrapperBase<PensionSchemeDTO>
    {
        private readonly Autoenrolment.AppServices.Interfaces.IAppServiceAE _aeService;

        private bool _qualifyingScheme;

        private EnumInfo<AEProvider> _selectedAEProvider;

        private ObservableCollection<EnumInfo<AEProvider>> _aeProviders;

        private string _providersReference;

        private bool _defaultAutoEnrolmentSheme;

        private bool _canEditProvidersReference = true;

        public PensionSchemeWrapper(PensionSchemeDTO dto) : base(dto)
        {
        }

        /// <summary>
        /// The body reads QualifyingScheme, Reference and AEProvider, so it sees whatever the base
        /// constructor left in them; this overload needs a non-null aeService.
        /// </summary>
        public PensionSchemeWrapper(PensionSchemeDTO dto, Autoenrolment.AppServices.Interfaces.IAppServiceAE aeService, ICollection<PDXSchemeDTO> pdxSchemes) : base(dto)
        {
            _aeService = aeService;

            EmployeeCount = _aeService.PensionSchemeOperations.GetNumberOfEmployeesOnScheme(DTO.UID).Data;

            var defaultAutoEnrolmentScheme = _aeService.SettingsOperations.GetDefaultPensionScheme().Data;
            // True only when a default scheme exists, its UID value equals this scheme's, and this
            // scheme is qualifying; a matching but non-qualifying scheme stays false.
            DefaultAutoEnrolmentScheme = defaultAutoEnrolmentScheme != null && defaultAutoEnrolmentScheme.UID.Value == dto.UID.Value && QualifyingScheme;

            // With no PDX list CanEditProvidersReference keeps its default of true; with a list it
            // becomes false only when some entry's PensionReference equals Reference.
            if (pdxSchemes != null)
            {
                var pdxScheme = pdxSchemes.FirstOrDefault(pdx => pdx.PensionReference == Reference);
                CanEditProvidersReference = pdxScheme == null;
            }

            // A missing value or Unknown leaves SelectedAEProvider unset; a value with no entry in
            // AEProviders yields null, which the setter ignores.
            if (AEProvider.HasValue)
            {
                if (AEProvider != SDK.API.Interfaces.Enumerations.AEProvider.Unknown)
                {
                    SelectedAEProvider = AEProviders.FirstOrDefault(p => p.Value == AEProvider.Value);
                }
            }
        }

        public override void Initialise(IView view)
        {
            EnableValidation(true);
            base.Initialise(view);
        }

        public string PensionDescription { get; set; }

        public PensionTypes PensionType { get; set; }

        public bool UseQualifyingEarnings { get; set; }

        public string ProviderName { get; set; }

        public string SchemeReference { get; set; }

        public int Reference { get; set; }

        public bool QualifyingScheme
        {
            get { return _qualifyingScheme; }
            set
            {
                // Dependent notifications are raised on every change of this flag, but only
                // switching it off clears the two flags; UseQualifyingEarnings needs the explicit
                // notification because it is a plain property.
                if (Set(() => QualifyingScheme, ref _qualifyingScheme, value))
                {
                    if (!value)
                    {
                        UseQualifyingEarnings = false;
                        DefaultAutoEnrolmentScheme = false;
                    }
                    RaisePropertyChanged(() => UseQualifyingEarnings);
                    RaisePropertyChanged(() => DefaultAutoEnrolmentScheme);
                    RaisePropertyChanged(() => CanBeDefaultScheme);
                }
            }
        }

        public bool CanBeDefaultScheme
        {
            get
            {
                // Third-party schemes can never be the default, and neither can non-qualifying
                // ones.
                return PensionType != PensionTypes.ThirdParty && QualifyingScheme;
            }
        }

        public AEProvider? AEProvider { get; set; }

        public EnumInfo<AEProvider> SelectedAEProvider
        {
            get { return _selectedAEProvider; }
            set
            {
                // Null is ignored, so a chosen provider cannot be cleared through this property; a
                // real change copies the enum value into AEProvider and revalidates.
                if (value != null && Set(() => SelectedAEProvider, ref _selectedAEProvider, value))
                {
                    if (SelectedAEProvider != null)
                    {
                        AEProvider = SelectedAEProvider.Value;
                    }

                    Validate(false);
                }
            }
        }

        public ObservableCollection<EnumInfo<AEProvider>> AEProviders
        {
            get
            {
                if (_aeProviders == null)
                {
                    // Built once, on first read, from every AEProvider value except Unknown, then
                    // None is moved to the end; e.g. enum entries Unknown, None, P1, P2 give P1,
                    // P2, None.
                    _aeProviders = new ObservableCollection<EnumInfo<AEProvider>>(Druid.MVVM.WPF.Helpers.EnumHelper.GetEnumInfo<AEProvider>().Where(a => a.Value != SDK.API.Interfaces.Enumerations.AEProvider.Unknown));

                    var unknown = _aeProviders.FirstOrDefault(p => p.Value == SDK.API.Interfaces.Enumerations.AEProvider.None);
                    if (unknown != null)
                    {
                        _aeProviders.Remove(unknown);
                        _aeProviders.Add(unknown);
                    }
                }

                return _aeProviders;
            }
        }

        public bool CanEditProvidersReference
        {
            get { return _canEditProvidersReference; }
            set { Set(() => CanEditProvidersReference, ref _canEditProvidersReference, value); }
        }
        [MethodValidation]
        public string ProvidersReference
        {
            get { return _providersReference; }
            set { Set(() => ProvidersReference, ref _providersReference, value); }
        }

        public int EmployeeCount { get; set; }

        [MethodValidation]
        public bool DefaultAutoEnrolmentScheme
        {
            get { return _defaultAutoEnrolmentSheme; }
            set { Set(() => DefaultAutoEnrolmentScheme, ref _defaultAutoEnrolmentSheme, value); }
        }

        public IClientIdentifier UID { get; set; }

        public IClientIdentifier Parent { get; set; }

        public override string ToString()
        {
            return PensionDescription;
        }

        /// <summary>
        /// Accepts every property, so the MethodValidation attributes here never report an error.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            return string.Empty;
        }
    }
}
