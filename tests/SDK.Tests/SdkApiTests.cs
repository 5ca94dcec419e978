/*
 * Tests logins and an app service against a payroll company database built for each test.
 * CreateCompany writes an empty secure.mdw beside PAYROLL.MDB, creates the database from
 * ModelContext's model and adds one user, CLERK, with reference 7 and clearance 2. Two tests log
 * in through Api.GetOrCreateApi with a ClientLogin, with the stored password and with a wrong one.
 * The third resolves authentication from a NinjectAdapter container and has AppServiceProxyFactory
 * build UserAppService for the token. It then starts the service and reads the user back as a
 * UserDTO.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API;
using SDK.API.Interfaces;
using SDK.API.IoC;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Security;
using SDK.ExternalServices.Interfaces;
using SDK.Launcher;

namespace SDK.Tests
{
    /// <summary>
    /// Filled by UserAppService's mapping from UserName; the test reads Name, SecurityClearance and
    /// the Reference inside UID.
    /// </summary>
    public class UserDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        public string Name { get; set; }
        public int? SecurityClearance { get; set; }
    }

    /// <summary>
    /// An app service as the elements write them: made by the session's factory, reading through a
    /// query scope and handing DTOs back.
    /// </summary>
    public class UserAppService : BaseAppServices
    {
        public UserAppService(IMappingContainerAssembly mapperAssembly, IToken token, IRepositoryManager manager, IExternalServiceProvider serviceProvider,
                              IAuthorisation authorisationProvider, IPessimisticLockInternal lockProvider, IProfiler profiler, IAppServiceProxy proxy)
            : base(mapperAssembly, token, manager, serviceProvider, authorisationProvider, lockProvider, profiler, proxy)
        {
        }

        /// <summary>
        /// Reads every UserName through the repository for UserNameEntity inside a query scope and
        /// maps them to UserDTOs; Data is assigned only inside the callback, and failures are
        /// recorded in the Validation passed in.
        /// </summary>
        public IResult<ICollection<UserDTO>> Users()
        {
            var result = new Result<ICollection<UserDTO>>();
            Transaction.Query(result.Validation, scope =>
            {
                result.Data = DTOMapper.Map<UserName, UserDTO>(scope.Manager.GetRepository<UserNameEntity>().Read<UserName>());
            });
            return result;
        }

        /// <summary>
        /// These overrides offer no validators, templates or DTO names: empty lists and null.
        /// </summary>
        public override ICollection<IPropertyValidator> GetValidators<T>() => new List<IPropertyValidator>();
        public override ICollection<IPropertyValidator> GetValidators<T>(T data) => new List<IPropertyValidator>();
        public override T Template<T>() => null;
        public override ICollection<IPropertyValidator> GetValidators(string dtoName) => new List<IPropertyValidator>();
        public override ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data) => new List<IPropertyValidator>();
        public override object Template(string dtoName) => null;
        public override ICollection<string> DtoNames() => new List<string>();
        public override ICollection<IDtoDescriptor> DtoDescriptors() => new List<IDtoDescriptor>();
    }

    /// <summary>
    /// Logins and app services against a company database made from
    /// QuaviTia.Payroll.Persistence.Models' model, with one payroll user written by the test.
    /// </summary>
    [TestClass]
    public class SdkApiTests
    {
        private string _folder;
        private string _databaseFile;

        [TestInitialize]
        public void CreateCompany()
        {
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
            _databaseFile = Path.Combine(_folder, "PAYROLL.MDB");
            // The workgroup file the payroll installs beside its writable files.
            File.WriteAllText(Path.Combine(_folder, "secure.mdw"), string.Empty);

            // ModelContext takes the database path and the workgroup file; EnsureCreated builds
            // the schema from the model when the database does not exist yet.
            using (var context = new ModelContext(_databaseFile, Path.Combine(_folder, "secure.mdw")))
            {
                context.Database.EnsureCreated();
                // Reference 7 and clearance 2 are what the app service test expects back; the Uuid
                // is a GUID in braces.
                context.SgtblUserNames.Add(new SgtblUserNames { Reference = 7, UserName = "CLERK", Password = "letmein", SecurityClearance = 2, Uuid = Guid.NewGuid().ToString("B") });
                context.SaveChanges();
            }
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Builds a new ClientCompany on each access; DataFolder ends with the directory separator.
        /// </summary>
        private ClientCompany Company => new ClientCompany { DataFolder = _folder + Path.DirectorySeparatorChar, Path = _databaseFile, Name = "Test Company" };

        private ClientLogin Login(string password)
        {
            // PayrollMdwPath is the folder that holds secure.mdw, not the file itself.
            return new ClientLogin { Company = Company, UserName = "CLERK", Password = password, PayrollMdwPath = _folder };
        }

        [TestMethod]
        public void AUserOfTheCompanyLogsInThroughTheApi()
        {
            // Disposing the api ends the session opened by the login.
            using (var api = Api.GetOrCreateApi(Login("letmein")))
            {
                Assert.IsTrue(api.Connected());
            }
        }

        [TestMethod]
        public void AWrongPasswordIsRefused()
        {
            // A bad password makes GetOrCreateApi throw SecurityException instead of returning an
            // api.
            Assert.ThrowsException<SecurityException>(() => Api.GetOrCreateApi(Login("wrong")));
        }

        [TestMethod]
        public void AnAppServiceMadeByTheSessionFactoryReadsTheCompanyThroughADomainRepository()
        {
            // The container supplies IAuthentication and IAuthorisation and is disposed after the
            // service.
            using (var container = new NinjectAdapter())
            {
                // Company.Convert gives the company type BasicLogin takes, and the resulting token
                // is what the factory builds the service for.
                var token = container.Resolve<IAuthentication>().AuthenticateUser(new BasicLogin { Company = Company.Convert(), UserName = "CLERK", Password = "letmein", MdwPath = _folder });

                var service = new AppServiceProxyFactory(container).Create<UserAppService>(token, null, container.Resolve<IAuthorisation>());
                // Startup is called before any call on the service.
                service.Startup();

                var user = service.Users().Data.Single();
                Assert.AreEqual("CLERK", user.Name);
                Assert.AreEqual(2, user.SecurityClearance);
                // IdToEntity turns the client identifier back into the entity key, whose Reference
                // is the 7 written in CreateCompany.
                Assert.AreEqual(7, ((UserNameIdentifier)user.UID.IdToEntity()).Reference);
                service.Dispose();
            }
        }
    }
}
