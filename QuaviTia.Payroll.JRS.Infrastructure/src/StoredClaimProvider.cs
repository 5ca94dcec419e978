/*
 * Keeps claims in a password-protected LiteDB file, JRSData.db, inside the given folder, and
 * offers list, fetch-current, upsert and delete operations. The database opens on first use with a
 * mapper whose converters map six interface types to their concrete classes, so interface-typed
 * claim members round-trip. Every public operation catches exceptions and reports them as an Error
 * entry in its result instead of throwing. UpsertClaim closes all stored claims before saving.
 * GetCurrentClaim first removes open claims stamped by another build.
 */
using LiteDB;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class StoredClaimProvider : IStoredClaimProvider, IDisposable
    {
        private readonly string _folderPath;

        private struct Collections
        {
            internal static readonly string Claims = "claims";
        }

        public StoredClaimProvider(string folderPath)
        {
            // An empty path is rejected too, with the same ArgumentNullException.
            if (string.IsNullOrEmpty(folderPath))
            {
                throw new ArgumentNullException("folderPath", "The database folder path cannot be null.");
            }

            // Only the folder is created here; Database opens or creates the file lazily on first
            // access.
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            _folderPath = folderPath;
        }

        private void SetupBsonSerialisation(BsonMapper mapper)
        {
            // Each registration writes an interface value by copying it into its concrete class,
            // and reads any document back as that class. It returns null when the stored value is
            // null or is not a document. Without these, LiteDB cannot create instances for
            // interface-typed members.
            mapper.RegisterType(
                typeof(IFurloughEmployee),
                x => mapper.ToDocument<FurloughEmployee>(new FurloughEmployee(x as IFurloughEmployee)),
                x => (x != null && x.IsDocument) ? mapper.ToObject<FurloughEmployee>(x.AsDocument) : null); ;

            mapper.RegisterType(
                typeof(IFurloughPayElement),
                x => mapper.ToDocument<FurloughPayElement>(new FurloughPayElement(x as IFurloughPayElement)),
                x => (x != null && x.IsDocument) ? mapper.ToObject<FurloughPayElement>(x.AsDocument) : null); ;

            mapper.RegisterType(
                typeof(IExtraPay),
                x => mapper.ToDocument<ExtraPay>(new ExtraPay(x as IExtraPay)),
                x => (x != null && x.IsDocument) ? mapper.ToObject<ExtraPay>(x.AsDocument) : null); ;

            mapper.RegisterType(
                typeof(ITaxPeriodEntry),
                x => mapper.ToDocument<TaxPeriodEntry>(new TaxPeriodEntry(x as ITaxPeriodEntry)),
                x => (x != null && x.IsDocument) ? mapper.ToObject<TaxPeriodEntry>(x.AsDocument) : null); ;

            mapper.RegisterType(
                typeof(IAssessmentPay),
                x => mapper.ToDocument<AssessmentPay>(new AssessmentPay(x as IAssessmentPay)),
                x => (x != null && x.IsDocument) ? mapper.ToObject<AssessmentPay>(x.AsDocument) : null); ;

            mapper.RegisterType(
                typeof(IEmploymentAllowanceClaim),
                x => mapper.ToDocument<EmploymentAllowanceClaim>(new EmploymentAllowanceClaim(x as IEmploymentAllowanceClaim)),
                x => (x != null && x.IsDocument) ? mapper.ToObject<EmploymentAllowanceClaim>(x.AsDocument) : null); ;
        }

        internal string GenerateConnectionString(string folderPath)
        {
            var databasePath = Path.Combine(folderPath, "JRSData.db");
            // Upgrade=true lets LiteDB convert an older file format on open. Connection=Shared
            // opens the file per operation, so several providers or processes can share it.
            return $@"Filename={databasePath};Password={Password};Upgrade=true;Connection=Shared";
        }

        internal LiteDatabase Database
        {
            get
            {
                // The mapper must be configured before LiteDatabase is built, because the database
                // takes it at construction. The instance is then reused until Dispose.
                if (_database == null)
                {
                    var mapper = new BsonMapper(null, new JrsTypeNameBinder());
                    SetupBsonSerialisation(mapper);
                    _database = new LiteDatabase(GenerateConnectionString(_folderPath), mapper);
                }
                return _database;
            }
        }

        private LiteDatabase _database;

        private bool _disposedValue;

        internal string Password
        {
            get
            {
                // The data file is protected with this value, so changing it leaves an existing
                // JRSData.db unopenable.
                return "DATABASE_PASSWORD_PLACEHOLDER";
            }
        }

        internal SecureString StringToSecureString(string value)
        {
            // Null or empty input yields an empty SecureString; otherwise each character is
            // appended in order. The caller owns the result.
            var secureString = new SecureString();
            if (!string.IsNullOrEmpty(value))
            {
                foreach (char c in value)
                {
                    secureString.AppendChar(c);
                }
            }
            return secureString;
        }

        internal ILiteCollection<StoredClaim> Claims
        {
            get { return Database.GetCollection<StoredClaim>(Collections.Claims, BsonAutoId.ObjectId); }
        }

        /// <summary>
        /// Returns a list of claims
        /// </summary>
        /// <returns><see cref="System.Collections.Generic.IList{IStoredClaim}"/></returns>
        public IResult<IList<IStoredClaim>> GetClaims()
        {
            // On failure Data stays null. Closed claims are included, and no obsolete claims are
            // removed first.
            var result = new Result<IList<IStoredClaim>>();
            try
            {
                var collection = Claims;
                result.Data = new List<IStoredClaim>(collection.FindAll());
            }
            catch (Exception ex)
            {
                result.Validation.Add(new ValidationResultClientImpl() { ResultType = ValidationResultType.Error, Description = ex.Message });
            }
            return result;
        }

        public IResult<IStoredClaim> GetCurrentClaim()
        {
            var result = new Result<IStoredClaim>();
            try
            {
                //delete any obsolete claims
                DeleteObsoleteClaims();

                // If the cleanup above throws, this lookup is skipped and Data stays null with an
                // Error entry. Otherwise FindOne returns the first open claim, or null if none is
                // open.
                var collection = Claims;
                result.Data = collection.FindOne(x => x.OpenClaim);
            }
            catch (Exception ex)
            {
                result.Validation.Add(new ValidationResultClientImpl() { ResultType = ValidationResultType.Error, Description = ex.Message });
            }
            return result;
        }

        public IResult UpsertClaim(IStoredClaim claim)
        {
            var result = new Result<Boolean>();

            try
            {
                // Closing every stored claim before the save leaves the saved claim as the only
                // one that can be open. Doing it after the save would close that claim too. The
                // writes are separate, so if the second throws, the closing stays stored.
                var claimsToClose = Claims;
                var claims = claimsToClose.FindAll().ToList();
                claims.ForEach(c => c.OpenClaim = false);
                claimsToClose.Upsert(claims);

                // Each StoredClaim property is listed explicitly, so a new property is not saved
                // until it is added here. VersionStamp is reset to the running build, which keeps
                // GetCurrentClaim from deleting this claim. An empty _id gets a new hyphenated
                // GUID, which is not written back to the caller's claim.
                var collection = Claims;

                // The Result is returned with Data left false even on success.
                collection.Upsert(new StoredClaim()
                {
                    ClaimSubmitted = claim.ClaimSubmitted,
                    JrsPhase = claim.JrsPhase,
                    DateFrom = claim.DateFrom,
                    DateTo = claim.DateTo,
                    Description = claim.Description,
                    Employees = claim.Employees,
                    OpenClaim = claim.OpenClaim,
                    HasSavedDeductions = claim.HasSavedDeductions,
                    HasSavedAssessment = claim.HasSavedAssessment,
                    PayElements = claim.PayElements,
                    TotalClaimable = claim.TotalClaimable,
                    FurloughEarnings = claim.FurloughEarnings,
                    EmployersPension = claim.EmployersPension,
                    EmployersNI = claim.EmployersNI,
                    EmployersNIPriorEA = claim.EmployersNIPriorEA,
                    ContactNumber = claim.ContactNumber,
                    ContactName = claim.ContactName,
                    SubmissionID = claim.SubmissionID,
                    EmploymentAllowance = claim.EmploymentAllowance,
                    VersionStamp = GetVersionStamp(),
                    PaymentPeriod = claim.PaymentPeriod,
                    IsFirstClaim = claim.IsFirstClaim,
                    EmployeesLastPaidDate = claim.EmployeesLastPaidDate,
                    _id = (!String.IsNullOrEmpty(claim._id)) ? claim._id : System.Guid.NewGuid().ToString("D")
                }); 
            }
            catch (Exception ex)
            {
                result.Validation.Add(new ValidationResultClientImpl() { ResultType = ValidationResultType.Error, Description = ex.Message });
            }

            return result;
        }

        public IResult<bool> DeleteClaim(IStoredClaim claim)
        {
            var result = new Result<Boolean>();

            try
            {
                var collection = Claims;
                // Ids are compared ignoring case, and Data is true only when exactly one document
                // is removed. Example: no match gives 0 and false, while two ids differing only in
                // case are both deleted and still give false.
                result.Data = collection.DeleteMany(d => string.Compare(d._id, claim._id, StringComparison.OrdinalIgnoreCase) == 0) == 1;
            }
            catch (Exception ex)
            {
                result.Validation.Add(new ValidationResultClientImpl() { ResultType = ValidationResultType.Error, Description = ex.Message });
            }

            return result;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Later calls do nothing, and a database that was never opened is not created just to
            // be disposed.
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _database?.Dispose();
                }

                _disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #region PRIVATE METHODS

        private void DeleteObsoleteClaims()
        {
            var collection = Claims;
            // Only open claims with a different stamp are selected; closed claims of any version
            // are kept.
            var obsoleteClaims = collection.Find(e => e.OpenClaim && e.VersionStamp != GetVersionStamp());

            foreach (StoredClaim obsoleteClaim in obsoleteClaims)
            {
                // DeleteClaim catches its own errors and its result is discarded here, so a failed
                // delete does not stop the loop or GetCurrentClaim.
                DeleteClaim(obsoleteClaim);
            }
        }

        private string GetVersionStamp()
        {
            // Uses the runtime type, so a subclass declared in another assembly stamps claims with
            // that assembly's version.
            var type = this.GetType();
            var assembly = type.Assembly;
            var name = assembly.GetName();
            var version = name.Version;

            return version.ToString();
        }
        #endregion
    }
}
