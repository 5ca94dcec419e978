/*
 * Extension methods that map companies between the client-facing IClientCompany and the internal
 * ICompany, plus a lookup for the internal company that matches a client one. Each Convert builds
 * a new object and copies fields one by one.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.CrossCutting;

namespace SDK.AppServices
{
    public static class CompanyMapper
    {
        public static ICompany Find(this IEnumerable<ICompany> companies, IClientCompany company)
        {
            foreach (var c in companies)
            {
                // Matches on the three identifying fields with ordinal string equality and ignores
                // Name and TaxDistRef; the first match wins.
                if (company.CompanyId == c.CompanyId && company.UniqueId == c.UniqueId && company.Path == c.Path)
                {
                    return c;
                }
            }
            return null;
        }

        public static ICompany Convert(this ClientCompany company)
        {
            // The cast makes the call bind to the interface overload below instead of calling this
            // method again.
            return Convert((IClientCompany)company);
        }

        public static ICompany Convert(this IClientCompany company)
        {
            // ThrowIfFileMissing is carried over; Synchronised is not, so the new company starts
            // as false.
            return new InternalCompany {
                DataFolder = company.DataFolder,
                UniqueId = company.UniqueId,
                CompanyId = company.CompanyId,
                Name = company.Name,
                Path = company.Path,
                TaxDistRef = company.TaxDistRef,
                ThrowIfFileMissing = company.ThrowIfFileMissing


            };
        }

        public static IClientCompany Convert(this InternalCompany company)
        {
            return Convert((ICompany)company);
        }

        public static IClientCompany Convert(this ICompany company)
        {
            // ThrowIfFileMissing is not copied, so the result keeps the constructor's true
            // whatever the source holds; Synchronised also starts as false.
            return new AppServices.ClientCompany {
                DataFolder = company.DataFolder,
                UniqueId = company.UniqueId,
                CompanyId = company.CompanyId,
                Name = company.Name,
                Path = company.Path,
                TaxDistRef = company.TaxDistRef
            };
        }
    }
}
