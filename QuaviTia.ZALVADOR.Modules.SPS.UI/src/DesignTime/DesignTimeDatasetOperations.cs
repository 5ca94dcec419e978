/*
 * Produces ten sample datasets, numbered 0 to 9, for design-time views and wraps them in a
 * DesignTimeResult.
 */
using System;
using System.Collections.Generic;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;

namespace SPS.UI.DesignTime
{
    public class DesignTimeDatasetOperations : IDatasetOperations
    {
        public IResult<ICollection<DatasetDTO>> ReadDatasets()
        {
            var result = new List<DatasetDTO>();
            // For i = 3 the entry reads "Test Dataset 3" and "Company Name 3" with UID value "3".
            // The Guid is new on every call, so identifiers differ between reads.
            for (int i = 0; i < 10; i++)
            {
                result.Add(new DatasetDTO()
                {
                    AccountName = string.Format("Test Dataset {0}", i),
                    DatasetIdentifier = Guid.NewGuid(),
                    DebtorName = string.Format("Company Name {0}", i),
                    UID = new DesignTimeUID() { Value = i.ToString() }
                });
            }

            return new DesignTimeResult<ICollection<DatasetDTO>>()
            {
                Data = result
            };
        }
    }
}
