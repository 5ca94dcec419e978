/*
 * Builds the request objects of the Employee.Self.Service client. The constructor hands the base
 * class the caller's path prefix, a new empty string dictionary and the service name. Every
 * factory method then returns a new request that receives this Api instance itself. AllRequests
 * yields one new instance of each of the same seventeen request types, in the same order as the
 * factory methods. Nothing is cached, so each call or enumeration produces independent objects.
 */
using System.Collections.Generic;
using Rapid;

namespace Employee.Self.Service
{
    public class Api : BaseApi
    {
        /// <summary>
        /// The prefix defaults to the empty string. A fresh dictionary is allocated per Api, so two
        /// Api instances never hold the same dictionary object. The third argument equals this
        /// class's namespace name, as the Online.Documents requests pass their own namespace name
        /// to Initialise.
        /// </summary>
        public Api(string prefix = "") : base(prefix, new Dictionary<string, string>(), "Employee.Self.Service") {}

        /// <summary>
        /// A fixed literal that is independent of the prefix or any request state.
        /// </summary>
        public override string Version => "1.0.0";

        /// <summary>
        /// Each factory below follows this shape: a new request bound to this Api per call. Calling
        /// the same factory twice gives two separate objects, so configuring one never affects the
        /// other.
        /// </summary>
        public PostOrganisationsCompaniesGroups PostOrganisationsCompaniesGroups()
        {
            return new PostOrganisationsCompaniesGroups(this);
        }

        public GetOrganisationsCompaniesGroups GetOrganisationsCompaniesGroups()
        {
            return new GetOrganisationsCompaniesGroups(this);
        }

        public GetOrganisationsCompaniesGroupsPrev GetOrganisationsCompaniesGroupsPrev()
        {
            return new GetOrganisationsCompaniesGroupsPrev(this);
        }

        public DeleteOrganisationsCompaniesGroups DeleteOrganisationsCompaniesGroups()
        {
            return new DeleteOrganisationsCompaniesGroups(this);
        }

        public PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders()
        {
            return new PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders(this);
        }

        public GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders()
        {
            return new GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders(this);
        }

        public GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername()
        {
            return new GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername(this);
        }

        public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername()
        {
            return new DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername(this);
        }

        /// <summary>
        /// This is the one factory whose type name has Employees instead of Groups. It sits between
        /// the group folder requests and the group file requests, and AllRequests keeps that same
        /// position.
        /// </summary>
        public GetOrganisationsCompaniesEmployeesDriveParentfolderpath GetOrganisationsCompaniesEmployeesDriveParentfolderpath()
        {
            return new GetOrganisationsCompaniesEmployeesDriveParentfolderpath(this);
        }

        public PostOrganisationsCompaniesGroupsDriveParentfolderpath PostOrganisationsCompaniesGroupsDriveParentfolderpath()
        {
            return new PostOrganisationsCompaniesGroupsDriveParentfolderpath(this);
        }

        public GetOrganisationsCompaniesGroupsDriveParentfolderpath GetOrganisationsCompaniesGroupsDriveParentfolderpath()
        {
            return new GetOrganisationsCompaniesGroupsDriveParentfolderpath(this);
        }

        public GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename()
        {
            return new GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename(this);
        }

        public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename()
        {
            return new DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename(this);
        }

        /// <summary>
        /// This and the next three factories create the Service operations on a single file. They
        /// appear in the same order in AllRequests.
        /// </summary>
        public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload()
        {
            return new PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload(this);
        }

        public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload()
        {
            return new HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload(this);
        }

        public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload()
        {
            return new PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload(this);
        }

        public PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove()
        {
            return new PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove(this);
        }

        /// <summary>
        /// Written as an iterator, so each request is constructed only when the caller advances the
        /// enumeration. If the caller stops early, the later objects are never built, and every new
        /// enumeration builds a new set. A request type added to this class needs both a factory
        /// method and a yield line here, or enumerating AllRequests will not include it.
        /// </summary>
        public override IEnumerable<Request> AllRequests()
        {
            yield return new PostOrganisationsCompaniesGroups(this);
            yield return new GetOrganisationsCompaniesGroups(this);
            yield return new GetOrganisationsCompaniesGroupsPrev(this);
            yield return new DeleteOrganisationsCompaniesGroups(this);
            yield return new PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders(this);
            yield return new GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders(this);
            yield return new GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername(this);
            yield return new DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername(this);
            yield return new GetOrganisationsCompaniesEmployeesDriveParentfolderpath(this);
            yield return new PostOrganisationsCompaniesGroupsDriveParentfolderpath(this);
            yield return new GetOrganisationsCompaniesGroupsDriveParentfolderpath(this);
            yield return new GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename(this);
            yield return new DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename(this);
            yield return new PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload(this);
            yield return new HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload(this);
            yield return new PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload(this);
            yield return new PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove(this);
        }
    }
}
