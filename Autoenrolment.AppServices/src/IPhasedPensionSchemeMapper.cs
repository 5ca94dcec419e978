using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using System;
using System.Collections.Generic;

namespace Autoenrolment.AppServices
{
    /// <summary>
    ///     Maps phased pension schemes
    /// </summary>
    public interface IPhasedPensionSchemeMapper
    {
        /// <summary>
        ///     Map the supplied scheme
        /// </summary>
        PhasedPensionSchemeDTO Map(PensionScheme scheme, DateTime endOfTaxYear);

        /// <summary>
        ///     Map the supplied phased scheme DTO
        /// </summary>
        PensionScheme Map(PhasedPensionSchemeDTO schemeDTO, ICommonContext context = null);

        /// <summary>
        ///     Map a collection of schemes
        /// </summary>
        ICollection<PhasedPensionSchemeDTO> Map(ICollection<PensionScheme> schemeCollection, DateTime endOfTaxYear);
    }
}
