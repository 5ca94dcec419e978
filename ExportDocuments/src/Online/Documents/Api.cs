/*
 * Groups the online documents endpoints under one API object. The constructor fixes the base path
 * and name passed to Rapid.BaseApi, and each factory method builds one request object bound to
 * this instance. AllRequests enumerates the same request types, so a caller can walk every
 * endpoint without naming each one. Api itself declares no fields; any state lives in the base
 * class or in the request objects it creates.
 */
namespace Online.Documents {
    public class Api : Rapid.BaseApi {
        /// <summary>
        /// The base path is the caller's prefix followed by the fixed segment, so the default empty
        /// prefix gives "/online-docs/api/v1" and a prefix of "/gateway" gives
        /// "/gateway/online-docs/api/v1". An empty dictionary and the fixed name "Online.Documents"
        /// are passed as the other base arguments.
        /// </summary>
        public Api (string prefix = "") : base(prefix + "/online-docs/api/v1", new System.Collections.Generic.Dictionary<string, string> { }, "Online.Documents") { }

        /// <summary>
        /// Reports a fixed version string of "1.0", whatever prefix was given.
        /// </summary>
        public override string Version { get { return "1.0"; } }

        /// <summary>
        /// Each factory call returns a fresh request object that holds this Api; nothing is cached,
        /// so two calls give two separate instances.
        /// </summary>
        public GetClaimsHttpGetBasic GetClaimsHttpGetBasic () {
            return new GetClaimsHttpGetBasic (this);
        }
        public GetClaimsHttpGetSolviVan GetClaimsHttpGetSolviVan () {
            return new GetClaimsHttpGetSolviVan (this);
        }
        public GetCompaniesHttpGet GetCompaniesHttpGet () {
            return new GetCompaniesHttpGet (this);
        }
        public GetEmployeeCompaniesHttpGet GetEmployeeCompaniesHttpGet () {
            return new GetEmployeeCompaniesHttpGet (this);
        }
        public PostCompanyDocumentPublishedHttp PostCompanyDocumentPublishedHttp () {
            return new PostCompanyDocumentPublishedHttp (this);
        }
        public PostDocumentNoteApprovedHttp PostDocumentNoteApprovedHttp () {
            return new PostDocumentNoteApprovedHttp (this);
        }
        public PostDocumentNoteRejectedHttp PostDocumentNoteRejectedHttp () {
            return new PostDocumentNoteRejectedHttp (this);
        }
        public PostEmployeeDocumentPublishedHttp PostEmployeeDocumentPublishedHttp () {
            return new PostEmployeeDocumentPublishedHttp (this);
        }
        public GetEmployeeViewHttpGet GetEmployeeViewHttpGet () {
            return new GetEmployeeViewHttpGet (this);
        }
        public PostEmployeesHttpPost PostEmployeesHttpPost () {
            return new PostEmployeesHttpPost (this);
        }
        public GetEmployeesHttpGet GetEmployeesHttpGet () {
            return new GetEmployeesHttpGet (this);
        }
        public PatchEmployeesHttpPatch PatchEmployeesHttpPatch () {
            return new PatchEmployeesHttpPatch (this);
        }
        public GetRestrictedEmployeesHttpGet GetRestrictedEmployeesHttpGet () {
            return new GetRestrictedEmployeesHttpGet (this);
        }
        public GetUserHttpGet GetUserHttpGet () {
            return new GetUserHttpGet (this);
        }
        public PatchUserHttpPatch PatchUserHttpPatch () {
            return new PatchUserHttpPatch (this);
        }
        public DeleteUserHttpDelete DeleteUserHttpDelete () {
            return new DeleteUserHttpDelete (this);
        }
        public PostUserHttpPost PostUserHttpPost () {
            return new PostUserHttpPost (this);
        }
        public GetUsersHttpGet GetUsersHttpGet () {
            return new GetUsersHttpGet (this);
        }
        public PostEmployersHttpPost PostEmployersHttpPost () {
            return new PostEmployersHttpPost (this);
        }
        public GetEmployerSettingsHttpGet GetEmployerSettingsHttpGet () {
            return new GetEmployerSettingsHttpGet (this);
        }
        public PatchEmployerSettingsHttpPatch PatchEmployerSettingsHttpPatch () {
            return new PatchEmployerSettingsHttpPatch (this);
        }

        /// <summary>
        /// Yields a new instance of each of the 21 request types, in the same order as the factory
        /// methods above. Because this is an iterator, objects are created only as the caller
        /// enumerates, and each new enumeration creates a new set.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Rapid.Request> AllRequests () {
            yield return new GetClaimsHttpGetBasic (this);
            yield return new GetClaimsHttpGetSolviVan (this);
            yield return new GetCompaniesHttpGet (this);
            yield return new GetEmployeeCompaniesHttpGet (this);
            yield return new PostCompanyDocumentPublishedHttp (this);
            yield return new PostDocumentNoteApprovedHttp (this);
            yield return new PostDocumentNoteRejectedHttp (this);
            yield return new PostEmployeeDocumentPublishedHttp (this);
            yield return new GetEmployeeViewHttpGet (this);
            yield return new PostEmployeesHttpPost (this);
            yield return new GetEmployeesHttpGet (this);
            yield return new PatchEmployeesHttpPatch (this);
            yield return new GetRestrictedEmployeesHttpGet (this);
            yield return new GetUserHttpGet (this);
            yield return new PatchUserHttpPatch (this);
            yield return new DeleteUserHttpDelete (this);
            yield return new PostUserHttpPost (this);
            yield return new GetUsersHttpGet (this);
            yield return new PostEmployersHttpPost (this);
            yield return new GetEmployerSettingsHttpGet (this);
            yield return new PatchEmployerSettingsHttpPatch (this);
        }
    }
}
