/*
 * Empty metadata class that declares no property annotations.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class ViewDeductionAnalysisEntityMetadata
    {
    }
}
