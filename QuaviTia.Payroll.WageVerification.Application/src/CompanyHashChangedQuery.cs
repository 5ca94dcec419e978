/*
 * Reports whether the company registration differs from what the company watermark last recorded.
 * It compares the watermark's Hash with an MD5 hash that the hash generator builds from the given
 * registration. Any exception while reading the watermark or hashing returns false, so a failure
 * counts as no change.
 */
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

    public class CompanyHashChangedQuery : IBaseQuery
    {
        private readonly GetWatermarkCompanyQuery     _getWatermarkCompanyQuery;
        private readonly HashGenerator                _hashGenerator;

        public CompanyHashChangedQuery(GetWatermarkCompanyQuery getWatermarkCompanyQuery, HashGenerator hashGenerator)
        {
            _getWatermarkCompanyQuery = getWatermarkCompanyQuery;
            _hashGenerator            = hashGenerator;
        }

        public virtual bool Execute(CompanyRegistration companyDetails)
        {
            try
            {
                var hash  = _getWatermarkCompanyQuery.Execute().Hash;

                var hash2 = _hashGenerator.GenerateMD5Hash(companyDetails);

                return hash != hash2;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
