/*
 * Loads embedded JSON resources as mock data, builds the management console launch URI after
 * registering, and reports current settings and whether data services are set up. LaunchUri
 * collects every error in result.Validation and checks result.Fail() after each step, stopping at
 * the first failure. Those steps are DTO and company validation, the dataset ID lookup and the
 * RegistrationCommand. With a null dto it skips them all and browses to the console URL without a
 * token.
 */
using System;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using PensionProviders.AppServices.Interfaces.Providers.Uris;
using PensionProviders.AppServices.Persistence;
using PensionProviders.AppServices.Providers.Request_Commands;
using PensionProviders.DomainServices;
using PensionProviders.DomainServices.Projections;
using SDK.AppServices;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System.IO;
using System.Reflection;
using Common.Services;
using Common.Services.Extensions;
using Common.Services.Serialisation;
using Convert = Common.Services.Convert;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;

namespace PensionProviders.AppServices
{
    public partial class AppServiceProviders : BaseAppServices, IAppServiceProviders
    {
        private string GetResource(string name)
        {
            try
            {
                var asm = Assembly.GetExecutingAssembly();
                // For example, name "x.json" becomes
                // "PensionProviders.AppServices.Resources.x.json", so resources must sit under
                // that folder namespace.
                var resourceName = "PensionProviders.AppServices.Resources." + name;

                // A missing resource gives a null stream, so the StreamReader constructor throws;
                // the catch then turns that into an empty string.
                using (var stream = asm.GetManifestResourceStream(resourceName))
                {
                    using (var reader = new StreamReader(stream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }

        private T MockData<T>(string name, out string json) where T : class, new()
        {
            json = string.Empty;

            try
            {
                // If deserialisation throws, json still holds the resource text, so callers can
                // inspect it even when the method returns null.
                json = GetResource(name);
                return Convert.FromJson<T>(json, false);
            }
            catch (Exception)
            {
            }

            return null;
        }

        private T MockData<T>(string name) where T : class, new()
        {
            var str = string.Empty;
            // Overload for callers that only need the object; the raw JSON is discarded.
            return MockData<T>(name, out str);
        }

        public IResult LaunchUri(RegistrationDTO dto)
        {
            var result = new Result();
            var uri = new ManagementConsoleUri()
            {
                url = RuntimeSettings.Instance.ManagementConsoleUrl
            };

            if (dto != null)
            {
                Validate.Dto(dto, result.Validation);

                // The company name is checked here because the registration below depends on the
                // token's company.
                if (this.Token == null || this.Token.Company == null || string.IsNullOrEmpty(this.Token.Company.Name))
                {
                    result.Validation.Add(new ValidationResultClientImpl { Description = "Company settings error" });
                }

                if (result.Fail())
                {
                    return result;
                }
                
                // GetDatasetId reports its own errors into result.Validation, so the following
                // Fail() check catches them and adds a registration-level message.
                dto.DatasetID = this.GetDatasetId(result.Validation).ToString();
                if (result.Fail())
                {
                    result.Validation.Add(new ValidationResultClientImpl { Id = (int)ErrorCode.RegistrationFail, Description = "Failed to retrieve Dataset ID" });
                    return result;
                }

                var cmd = new RegistrationCommand(result.Validation, Token, dto, RuntimeSettings.Instance.ManagementConsoleUrl, Profiler);
                cmd.Execute();
                if (result.Fail())
                {
                    return result;
                }
                // The token ID from a successful registration goes into the URI so the console can
                // identify the session.
                uri.tokenId = cmd.TokenId;
            }

            // Failures here are recorded under the RegistrationFail code in the same validation
            // list.
            BrowseTo(uri, result.Validation, ErrorCode.RegistrationFail);

            return result;
        }

        public IResult<CurrentSettingsDTO> GetCurrentSettings()
        {
            // Both addresses are read from the RuntimeSettings singleton at call time.
            var result = new Result<CurrentSettingsDTO>()
            {
                Data = new CurrentSettingsDTO()
                {
                    BaseAddress = RuntimeSettings.Instance.serviceurl,
                    BaseManagementConsoleAddress = RuntimeSettings.Instance.ManagementConsoleUrl
                }
            };

            return result;
        }

        public IResult<bool> IsDataServicesConfigured()
        {
            var result = new Result<bool>();
            var pdxSchemeResult = this.GetSyncedPDXSchemes();
            // True only when the synced scheme list is present and has at least one item; a null
            // list or an empty list gives false.
            if (pdxSchemeResult.Data != null && pdxSchemeResult.Data.Count > 0)
            {
                result.Data = true;
            }
            else
            {
                result.Data = false;
            }
            return result;
        }
    }
}
