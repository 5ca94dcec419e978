/*
 * Declares a mapper that turns a list of FieldMetadata entries into a list of FieldParameters,
 * using concrete List types for input and output.
 */
using System.Collections.Generic;
using GARRADEX.AppServices.Interfaces;
using GARRADEX.DomainServices;
using SDK.CrossCutting;
using SDK.CrossCutting.Attribute;

namespace GARRADEX.AppServices
{
    public interface IFieldParameterMapper
    {
        [Dependency(DependencyStrategy.Recursive)]
        List<FieldParameters> Map(List<FieldMetadata> dynamicFieldParameterList);
    }
}
