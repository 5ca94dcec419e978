/*
 * Upserts the watermark employee records for a batch of successfully uploaded employees. Execute
 * returns 0 without opening the repository for an empty batch. Otherwise it loads all stored
 * employees and sanitises each upload's Id. Stored employees whose Uuid matches an upload get that
 * upload's WvOptIn flag and an MD5 hash from HashGenerator; uploads with no match become new
 * WatermarkEmployee rows. Both groups go to UpdateEmployees in one call, whose row count is
 * returned. Exceptions are logged by message only and give 0, and the repository is closed in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class PostEmployeeUploadCommand : WatermarkUseCase, IBaseCommand
    {
        private readonly HashGenerator _hashGenerator;
        private readonly ILogger _logger;

        public PostEmployeeUploadCommand(
            ISessionSettings settings,
            IWageVerificationWatermarkRepository watermarkRepository,
            HashGenerator hashGenerator,
            ILogger logger = null
        ) : base(
            settings,
            watermarkRepository
        )
        {
            _hashGenerator = hashGenerator;
            _logger = logger ?? NullLogger.Instance;
        }

        public virtual int Execute(List<ServiceEmployeeDetails> successfulUploads)
        {
            try
            {
                _logger.LogInformation($"{nameof(PostEmployeeUploadCommand)} - start");

                if (successfulUploads.Any())
                {
                    var wvRepo = OpenWatermarkRepository();

                    var employees = wvRepo.GetEmployees();

                    // The Select mutates each upload in place, so the caller's objects end up with
                    // sanitised Ids. ToList forces this to run before the matching below, which
                    // compares against the sanitised Ids.
                    var uploadedEmployees = successfulUploads
                        .Select(u =>
                        {
                            u.Id = u.Id.SanitiseId();

                            return u;
                        })
                        .ToList();

                    // Holds only the stored employees that appear in this upload; stored employees
                    // absent from the batch are not passed to the update.
                    var removedEmployeeUuids = employees.Where(e => uploadedEmployees.Exists(u => u.Id == e.Uuid))
                        .ToList();

                    var newEmployees = new List<WatermarkEmployee>();

                    foreach (var uploadedEmployee in uploadedEmployees)
                    {
                        var optedIn = uploadedEmployee.WvOptIn;

                        var hash = _hashGenerator.GenerateMD5Hash(uploadedEmployee);

                        var currentEmployee = removedEmployeeUuids.Find(e => e.Uuid == uploadedEmployee.Id);
                        if (currentEmployee != null)
                        {
                            currentEmployee.OptedIn = optedIn;
                            currentEmployee.Hash = hash;
                        }
                        else
                        {
                            newEmployees.Add(new WatermarkEmployee
                            {
                                Uuid = uploadedEmployee.Id,
                                Reference = Convert.ToInt32(uploadedEmployee.Reference),
                                OptedIn = optedIn,
                                Hash = hash
                            });
                        }
                    }

                    removedEmployeeUuids.AddRange(newEmployees);

                    var upsertRowsCount = wvRepo.UpdateEmployees(removedEmployeeUuids);

                    return upsertRowsCount;
                }

                return 0;
            }
            catch (Exception e)
            {
                _logger.LogError(e.Message);

                return 0;
            }
            finally
            {
                CloseWatermarkRepository();
            }
        }
    }
}
