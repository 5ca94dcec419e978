/*
 * Two handlers share the same kind of settings repository. One loads the stored submission
 * settings and reports whether SubmissionSettingsValidator accepts them. The other returns the
 * settings as loaded. Both catch any exception from loading or validating and turn it into
 * Succeeded false with the exception text.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    public class AreSubmissionsSettingsValidHandler : IRequestHandler<AreSubmissionsSettingsValidRequest, AreSubmissionsSettingsValidResponse>
    {
        private readonly ISubmissionSettingsRepository _submissionSettingsRepository;

        public AreSubmissionsSettingsValidHandler(ISubmissionSettingsRepository submissionSettingsRepository)
        {
            _submissionSettingsRepository = submissionSettingsRepository;
        }

        public async Task<AreSubmissionsSettingsValidResponse> Handle(AreSubmissionsSettingsValidRequest request, CancellationToken cancellationToken)
        {
            var response = new AreSubmissionsSettingsValidResponse();

            try
            {
                // Settings are read afresh on each request, and the handler caches nothing.
                var settings = _submissionSettingsRepository.Get();
                var validator = new SubmissionSettingsValidator();
                var validationResults = validator.Validate(settings);
                // Invalid settings still give Succeeded true. Succeeded only reports that the
                // check ran, and AreValid holds its outcome.
                response.AreValid = validationResults.IsValid;
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Because of the null-conditional call, the exception text is dropped when
                // Messages is null.
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }

    public class GetSubmissionSettingsHandler : IRequestHandler<GetSubmissionSettingsRequest, GetSubmissionSettingsResponse>
    {
        private readonly ISubmissionSettingsRepository _submissionSettingsRepository;

        public GetSubmissionSettingsHandler(ISubmissionSettingsRepository submissionSettingsRepository)
        {
            _submissionSettingsRepository = submissionSettingsRepository;
        }

        public async Task<GetSubmissionSettingsResponse> Handle(GetSubmissionSettingsRequest request, CancellationToken cancellationToken)
        {
            var response = new GetSubmissionSettingsResponse();

            try
            {
                var settings = _submissionSettingsRepository.Get();
               
                // Settings are returned as the repository gives them, without validation.
                // AreSubmissionsSettingsValidHandler is the handler that runs that check.
                response.Settings = settings;
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
