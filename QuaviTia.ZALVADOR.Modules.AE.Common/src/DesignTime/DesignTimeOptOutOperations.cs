/*
 * Accepts batches of opt-outs by returning the shared DesignTimeResult.Instance without reading
 * the collection, so null or empty input makes no difference.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace AECommon.DesignTime
{
    public class DesignTimeOptOutOperations : IOptOutOperations
    {
        public IResult OptOutEmployees(CommandOperation operation, ICollection<OptOutDTO> optOuts)
        {
            return DesignTimeResult.Instance;
        }

        public event EventHandler<OptOutProcessedEventArgs> OptOutProcessed;
    }
}
