/*
 * Exposes an employee's reference, names, NI number and non-UK worker flag as bindable properties
 * over an EmployeeNonUKWorkerDTO, with selection coming from the base wrapper. Each setter goes
 * through Set, which raises PropertyChanged only when the new value differs from the stored one.
 */
using Autoenrolment.AppServices.Interfaces.DTOs;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

namespace AECommon.Wrappers
{
    public class EmployeeNonUKWorkerWrapper : SelectableWrapperBase<EmployeeNonUKWorkerDTO>
    {
        /// <summary>
        /// These values are filled from the DTO passed in, and written back to it by Save.
        /// </summary>
        private int _reference;
        private string _surname;
        private string _forename;
        private string _niNumber;
        private bool _nonUKWorker;

        /// <summary>
        /// This constructor only passes the DTO to the base class and copies nothing into the
        /// backing fields itself.
        /// </summary>
        public EmployeeNonUKWorkerWrapper(EmployeeNonUKWorkerDTO employeeDTO) : base(employeeDTO) { }

        public int Reference
        {
            get => _reference;
            set => Set(() => Reference, ref _reference, value);
        }

        public string Surname
        {
            get => _surname;
            set => Set(() => Surname, ref _surname, value);
        }

        public string Forename
        {
            get => _forename;
            set => Set(() => Forename, ref _forename, value);
        }

        public string NINumber
        {
            get => _niNumber;
            set => Set(() => NINumber, ref _niNumber, value);
        }

        public bool NonUKWorker
        {
            get => _nonUKWorker;
            set => Set(() => NonUKWorker, ref _nonUKWorker, value);
        }
    }
}
