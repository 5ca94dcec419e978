/*
 * Maps each import type to the handler that processes that import's rows for a command operation
 * and returns its result.
 */
using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.AppServices
{
    public class ImportMethodDictionary : Dictionary<ImportType,Func<CommandOperation, IEnumerable<ImportMethodData>, IResult>>
    {
    }
}
