/*
 * Whether a module is licensed, with a list of its infringement details.
 */
using System.Collections.Generic;

namespace Common.UI.Interfaces
{
    public interface IModuleLicenceInformation
    {
        bool HasModule { get; set; }
        List<IInfringementInformation> Infringements { get; set; }
    }
}
