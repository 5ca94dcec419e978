/*
 * Wraps a matchable payee as an employee candidate, with a match percentage shown as text and a
 * flag for whether it is available to match.
 */
using Druid.MVVM.WPF.Wrappers;
using Payments.AppServices.Interfaces;

namespace SPS.UI.Wrappers
{
    public class EmployeeWrapper : MatchablePayeeWrapper<MatchablePayeeDTO>
    {
        private decimal _matchPercentage;
        private bool _availableForMatch;

        public EmployeeWrapper(MatchablePayeeDTO dto) : base(dto)
        { }

        public decimal MatchPercentage
        {
            get { return _matchPercentage; }
            set
            {
                Set(() => MatchPercentage, ref _matchPercentage, value);
                // Raised on every set, even when the value is unchanged, so the Match text tracks
                // the percentage; 90 shows as "90%".
                RaisePropertyChanged(() => Match);
            }
        }

        public string Match
        {
            get { return $"{_matchPercentage}%"; }
        }

        public bool AvailableForMatch
        {
            get { return _availableForMatch; }
            set { Set(() => AvailableForMatch, ref _availableForMatch, value); }
        }
    }
}
