/*
 * Registers the payroll company with the auth service as a chain of steps. An organisation is
 * posted against the pending id, and its token becomes the API signing key. A company named from
 * the company address is then posted, with the request's Uuid as its external id. Finally the
 * organisation id, company id and token are stored locally. A null or false result at any step
 * returns failure with a message. Any exception becomes a failed response carrying its message.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Sage.AuthService.Client.Library.Common;
using Sage.AuthService.Client.Library.Common.Interfaces;
using Sage.AuthService.Client.Library.Common.Models;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Domain;
using Company = Sage.AuthService.Client.Library.Common.Models.Company;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class RegisterOrganisationHandler : IRequestHandler<RegisterOrganisationRequest, RegisterOrganisationResponse>
    {
        private readonly IApiWrapper _api;
        private readonly ISessionSettings _settings;
        private readonly GetCompanyAddressQuery _companyAddressQuery;
        private readonly SetCompanyStsDetailsCommand _setCompanyStsDetailsCommand;

        public RegisterOrganisationHandler(ApiWrapperFactory authService,
                                          ISessionSettings settings,
                                           GetCompanyAddressQuery companyAddressQuery,
                                           SetCompanyStsDetailsCommand setCompanyStsDetailsCommand)
        {
            // Both headers are set on the factory before the wrapper is created from it.
            authService.SetProductHeader("quavitiai.50.payroll");
            authService.SetProviderHeader("sls.uk");
            _api = authService.CreateApiWrapper();
            _settings = settings;
            _companyAddressQuery = companyAddressQuery;
            _setCompanyStsDetailsCommand = setCompanyStsDetailsCommand;
        }

        public async Task<RegisterOrganisationResponse> Handle(RegisterOrganisationRequest request, CancellationToken cancellationToken)
        {
            // The organisation carries a fixed admin email, country GBR and language EN; its CRM
            // id is the session's account number, not the request's.
            var o = new Organisation
            {
                adminEmail = "ignoreme@mailbox.example",
                sageCRMId = _settings.AccountInfo.AccountNumber,
                primaryCountry = "GBR",
                defaultLanguage = "EN"
            };

            var response = new RegisterOrganisationResponse();

            // Add organisation to auth service

            try
            {
                // A null result means no organisation was created, and nothing further is
                // attempted.
                var newOrganisation = await _api.PostOrganisationAndWaitForResultAsync(request.PendingOrgId, o);

                if (newOrganisation == null)
                {
                    response.Succeeded = false;
                    response.Messages.Add("No auth service organisation created");
                    return response;
                }

                // The organisation's token is set as the signing key before the company post, and
                // the same token is stored below.
                _api.ApiSigningKey = newOrganisation.token;

                // Add company to org

                var companyAddress = _companyAddressQuery.Execute();

                var c = new Company
                {
                    name = companyAddress.Name,
                    externalId = request.CompanyUuid
                };

                // The company is attached to the new organisation through its organisationId.
                var newCompany = await _api.PostCompaniesAsync(newOrganisation.organisationId, c);

                if (newCompany == null)
                {
                    response.Succeeded = false;
                    response.Messages.Add("No auth service company created");
                    return response;
                }

                // Store wv company details into database

                if (!_setCompanyStsDetailsCommand.Execute(newOrganisation.organisationId, newCompany.companyId, newOrganisation.token))
                {
                    // Reached after both auth service records were created; this handler makes no
                    // call to remove them.
                    response.Succeeded = false;
                    response.Messages.Add("Could not update auth service details in db");
                    return response;
                }

                response.Succeeded = true;
            }
            catch (Exception e)
            {
                // Exceptions from any step, including the address query, are turned into a failed
                // response instead of propagating.
                response.Succeeded = false;
                response.Messages.Add(e.Message);
            }

            return response;
        }
    }
}
