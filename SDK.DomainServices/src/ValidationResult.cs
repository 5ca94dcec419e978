/*
 * Holds one validation finding: a numeric id, a message, a result type, and the identifiers and
 * property names it concerns. Each constructor fills Id, Description, ResultType, UID and
 * ParentUID. When no id is given, Id is -1, and every constructor but one sets ResultType to
 * Error. EntityName, ObjectType, DebugInformation and Link are never set by a constructor, so
 * callers assign them through the setters.
 */
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace SDK.DomainServices
{
    public class ValidationResult : IValidationResult
    {
        public ValidationResult(int id, string message, IIdentifier uid = null, IParentIdentifier parentUid = null)
        {
            this.Id = id;
            this.Description = message;
            this.ResultType = ValidationResultType.Error;

            this.UID = uid;
            this.ParentUID = parentUid;
        }

        /// <summary>
        /// Id -1 marks a result that has no rule id of its own.
        /// </summary>
        public ValidationResult(string message, IIdentifier uid = null, IParentIdentifier parentUid = null)
        {
            this.Id = -1;
            this.Description = message;
            this.ResultType = ValidationResultType.Error;

            this.UID = uid;
            this.ParentUID = parentUid;
        }

        /// <summary>
        /// A null memberNames leaves PropertyNames null rather than empty, so readers must check
        /// for null. ToList makes a new list, so later changes to the array do not reach this
        /// result.
        /// </summary>
        public ValidationResult(int id, string message, string[] memberNames, IIdentifier uid = null, IParentIdentifier parentUid = null)
        {
            this.Id = id;
            this.Description = message;
            if (memberNames != null)
            {
                this.PropertyNames = memberNames.ToList();
            }
            this.ResultType = ValidationResultType.Error;

            this.UID = uid;
            this.ParentUID = parentUid;
        }

        public ValidationResult(string message, string[] memberNames, IIdentifier uid = null, IParentIdentifier parentUid = null)
            : this(-1, message, memberNames, uid, parentUid)
        {
        }

        /// <summary>
        /// Always builds a one-element collection, even when memberName is null, so PropertyNames
        /// is never null here.
        /// </summary>
        public ValidationResult(string message, string memberName, IIdentifier uid = null, IParentIdentifier parentUid = null)
        {
            this.Id = -1;
            this.Description = message;
            this.PropertyNames = new Collection<string> { memberName };
            this.ResultType = ValidationResultType.Error;

            this.UID = uid;
            this.ParentUID = parentUid;
        }

        /// <summary>
        /// The only constructor that lets the caller choose ResultType, for example to record a
        /// non-error result. PropertyNames stays null.
        /// </summary>
        public ValidationResult(int id, string message, ValidationResultType resultType, IIdentifier uid = null, IParentIdentifier parentUid = null)
        {
            this.Id = id;
            this.Description = message;
            this.ResultType = resultType;

            this.UID = uid;
            this.ParentUID = parentUid;
        }

        #region Implementation of IValidationResult


        public ValidationResultType ResultType { get; set; }
        public ValidationObjectType ObjectType { get; set; }

        public IIdentifier UID { get; set; }
        public IIdentifier ParentUID { get; set; }

        public String EntityName { get; set; }
        public ICollection<String> PropertyNames { get; set; }

        public String Description { get; set; }
        public String DebugInformation { get; set; }

        public int Id { get; set; }

        public Uri Link { get; set; }

        #endregion
    }        
}
