/*
 * Keeps product settings in one lazily created shared instance whose four properties each accept
 * only their first assignment, so whichever caller sets a value first fixes it. Later sets are
 * silently ignored until Dispose drops the instance.
 */
using SDK.API.Interfaces.Enumerations;

namespace Common.UI.Helpers
{
    public class ProductIdentifier
    {
        /// <summary>
        /// Created on the first read of Instance, not when the type loads.
        /// </summary>
        private static ProductIdentifier _instance;
        /// <summary>
        /// Each _canSet flag starts true and is cleared by the first set of its property, which
        /// makes that property write-once per instance.
        /// </summary>
        private bool _canSetProgramId = true;
        private bool _canSetAccesToPdx = true;
        private bool _canSetCakeHRLicenced = true;
        private bool _canSetStartersAvailable = true;
        private ProgramIdentifier _programId;
        /// <summary>
        /// Reads true until set, while the other booleans read false and ProgramId reads the enum's
        /// default value.
        /// </summary>
        private bool _accessToPDX = true;
        private bool _cakeHRLicensed;
        private bool _startersAvailable;
        public static ProductIdentifier Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ProductIdentifier();
                }

                return _instance;
            }
        }

        public ProgramIdentifier ProgramId
        {
            get
            {
                return _programId;
            }
            set
            {
                if (_canSetProgramId)
                {
                    _programId = value;
                    _canSetProgramId = false;
                }
            }
        }

        public bool AccessToPDX
        {
            get
            {
                return _accessToPDX;
            }
            set
            {
                // A later set does nothing, so setting false and then true leaves the value false.
                if (_canSetAccesToPdx)
                {
                    _accessToPDX = value;
                    _canSetAccesToPdx = false;
                }
            }
        }

        public bool CakeHRLicensed
        {
            get
            {
                return _cakeHRLicensed;
            }

            set
            {
                if (_canSetCakeHRLicenced)
                {
                    _cakeHRLicensed = value;
                    _canSetCakeHRLicenced = false;
                }
            }
        }

        public bool StartersAvailable
        {
            get
            {
                return _startersAvailable;
            }
            set
            {
                if (_canSetStartersAvailable)
                {
                    _startersAvailable = value;
                    _canSetStartersAvailable = false;
                }
            }
        }

        /// <summary>
        /// Clears only the static reference. Code still holding the old object keeps its values,
        /// and the next Instance read builds a new object with every property settable again.
        /// </summary>
        public void Dispose()
        {
            if (_instance != null)
            {
                _instance = null;
            }
        }
    }
}
