/*
 * Result of a module licence check: whether the module is present and which infringements were
 * found.
 */
using System.Collections.Generic;
using Common.UI.Interfaces;

namespace Common.UI.Services
{
    public class ModuleLicenceInformation : IModuleLicenceInformation
    {
        private List<IInfringementInformation> _infringements;

        public bool HasModule { get; set; }

        public List<IInfringementInformation> Infringements
        {
            // Never returns null. A list that is missing or was set to null is replaced by a new
            // empty one on read.
            get
            {
                if (_infringements == null)
                {
                    _infringements = new List<IInfringementInformation>();
                }
                return _infringements;
            }

            set { _infringements = value; }
        }
    }
}
