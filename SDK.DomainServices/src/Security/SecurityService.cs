/*
 * Answers user lookups, access right checks and lock requests against the context given at
 * construction, for the user named in the token. A lock is an Activity record whose key holds lock
 * type, reference, token UID and escaped machine name. Lock adds these records, Unlock removes
 * only the caller's own, and Status reports them. Every identifier first passes through
 * TranslateToLockType, and results come back in an array parallel to the input. Lock and Unlock
 * only stage Add or Remove calls on the context, and use commitRequest to tell the caller whether
 * anything needs committing.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using LinqSpecs;
using System.Collections.Generic;
using System.Linq;
using System;

namespace SDK.DomainServices.Security
{
    public class SecurityService : BaseDomainService, IDomainServiceSecurity
    {
        public SecurityService(ICommonContext context, IToken token, IState state)
        {
            SecurityContext = context;
            Token = token;

            Initialise(state);
        }

        private ICommonContext SecurityContext { get; set; }
        private IToken Token { get; set; }

        #region Implementation of IDomainServiceSecurity

        public UserName FindUser(ILogin loginDetails)
        {
            // Finds the single user whose name and password match the login, using the rules in
            // UserNameSpecification.
            return SecurityContext.UserNames.FindOne<UserName>(new UserNameSpecification().WithLoginDetails(loginDetails));
        }

        public bool HasUserAllAccessRights(AccessRights[] accessRights)
        {
            // Counts the user's access right records whose right appears in the array and requires
            // the count to equal the array length. An empty array gives 0 == 0 and so true. A
            // repeated entry such as [X, X] against one record X gives 1 != 2, so false. User 1
            // gets no shortcut here.
            var relationships = SecurityContext.AccessRights.Find<AccessRight>(new UserAccessRightsSpecification().WithUserInfo(Token));
            var matches = relationships.Count(i => accessRights.Contains(i.TypedUID.AccessRightReference));

            return matches == accessRights.Length;
        }

        /// <summary>
        /// True as soon as at least one of the user's records is in the array. An empty array
        /// therefore gives false, except for user 1.
        /// </summary>
        public bool HasUserOneOrMoreAccessRights(CrossCutting.AccessRights[] accessRights)
        {
            if (Token.UserId == 1)  // SuperUser
                return true;

            var relationships = SecurityContext.AccessRights.Find<AccessRight>(new UserAccessRightsSpecification().WithUserInfo(Token));
            var matches = relationships.Count(i => accessRights.Contains(i.TypedUID.AccessRightReference));

            return matches > 0;
        }

        /// <summary>
        /// Read-only: looks up each identifier's lock record and reports it without staging any
        /// change. TranslateToLockType throws for identifiers that are neither employee nor
        /// company.
        /// </summary>
        public ILockResultInternal[] Status( IIdentifier[] identifiers)
        {
            LockResultInternal[] results = new LockResultInternal[identifiers.Length];
            for (var i = 0; i < identifiers.Length; i++)
            {
                var identifier = identifiers[i];
                var result = new LockResultInternal();

                var searchIdentifier = TranslateToLockType(identifier);
                if (searchIdentifier != null)
                {
                    Activity lockValue = SecurityContext.Activities.FindOne<Activity>(new LockSpecification().WithEmployeeLockType(searchIdentifier.Item2, searchIdentifier.Item1));

                    if (lockValue != null)
                    {
                        ActivityIdentifier uid = lockValue.TypedUID;
                        // EmployeeUID is set only for employee locks. A company lock reports its
                        // type and owner without it.
                        if (uid.ActivityType == CrossCutting.LockType.EmployeePessimistic)
                        {
                            result.EmployeeUID = identifier;
                        }
                        result.LockType = uid.ActivityType;
                        result.LockStatus = LockStatus.Locked;
                        result.Owner = new LockOwner() { MachineName = uid.MachineName, Username = uid.UserName };
                    }
                    else
                    {
                        result.LockStatus = LockStatus.Unlocked;
                    }
                }                

                results[i] = result;
            }

            return results;
        }

        /// <summary>
        /// Not strictly true security but it would have permission in most systems to request a lock
        /// plus there will also be a need to unlock anything to cleanup any locks where issues have arisen
        /// </summary>
        public ILockResultInternal[] Lock(IIdentifier[] identifiers, out bool commitRequest)
        {
            // commitRequest starts false and turns true once any new lock record is staged.
            commitRequest = false;
            LockResultInternal[] results = new LockResultInternal[identifiers.Length];
            for (var i = 0; i < identifiers.Length; i++)
            {
                var identifier = identifiers[i];
                var result = new LockResultInternal();

                // Single item Locking
                var searchIdentifier = TranslateToLockType(identifier);
                if (searchIdentifier != null)
                {
                    // An existing record of the same type and reference aborts the whole call with
                    // PessimisticLockException, even when the caller holds it. A throw part way
                    // through the array leaves records already added for earlier identifiers
                    // pending in the context.
                    var test = SecurityContext.Activities.FindOne<Activity>(new LockSpecification().WithEmployeeLockType(searchIdentifier.Item2, searchIdentifier.Item1));
                    if (test != null)
                    {
                        throw new PessimisticLockException();
                    }
                    else
                    {
                        Activity lockValue = new Activity(State);
                        // MachineName() is stored in its escaped form. Unlock compares against the
                        // same escaped form, so its owner check matches.
                        lockValue.UID = new ActivityIdentifier
                        {
                            ActivityType = searchIdentifier.Item1,
                            Reference = searchIdentifier.Item2,
                            MachineName = MachineName(),
                            UserName = Token.UID
                        };
                        SecurityContext.Activities.Add(lockValue);
                        commitRequest = true;

                        result.LockStatus = LockStatus.Locked;
                        if (searchIdentifier.Item1 == CrossCutting.LockType.EmployeePessimistic)
                        {
                            result.EmployeeUID = identifier;
                        }
                        result.LockType = searchIdentifier.Item1;
                        result.Owner = new LockOwner() { MachineName = MachineName(), Username = Token.UID };
                    }
                }
                else
                {
                    throw new PessimisticLockException();
                }

                results[i] = result;
            }
            return results; 
        }

        /// <summary>
        /// This will only unlock if your lock is present, as to do otherwise would potentially drop a currently held lock by someone else 
        /// </summary>
        public ILockResultInternal[] Unlock(IIdentifier[] identifiers, out bool commitRequest)
        {
            commitRequest = false;
            LockResultInternal[] results = new LockResultInternal[identifiers.Length];
            for (var i = 0; i < identifiers.Length; i++)
            {
                var identifier = identifiers[i];
                var result = new LockResultInternal();

                // Single item unlocking
                var searchIdentifier = TranslateToLockType(identifier);
                if (searchIdentifier != null)
                {
                    var test = SecurityContext.Activities.FindOne<Activity>(new LockSpecification().WithEmployeeLockType(searchIdentifier.Item2, searchIdentifier.Item1));
                    // The lock is removed only when both the user and the escaped machine name
                    // match, ignoring case. The same user on another machine cannot release it.
                    if (test != null && string.Equals(test.TypedUID.UserName, Token.UID, StringComparison.OrdinalIgnoreCase) && string.Equals(test.TypedUID.MachineName, MachineName(), StringComparison.OrdinalIgnoreCase))
                    {
                        commitRequest = true;
                        SecurityContext.Activities.Remove(test);
                        result.LockStatus = LockStatus.Unlocked;
                    }
                    else if (test != null)
                    {
                        // The lock is held by someone else, so it is left in place and its owner
                        // is reported instead.
                        result.LockStatus = LockStatus.Locked;
                        result.LockType = test.TypedUID.ActivityType;
                        result.Owner = new LockOwner() { MachineName = test.TypedUID.MachineName, Username = test.TypedUID.UserName };
                    }
                    else
                    {
                        // No record exists, so the identifier is reported unlocked and nothing is
                        // staged.
                        result.LockStatus = LockStatus.Unlocked;
                    }
                }
                else
                {
                    throw new PessimisticLockException();
                }

                results[i] = result;
            }
            return results;
        }

        private Tuple<LockType, int> TranslateToLockType(IIdentifier identifier)
        {
            if (identifier is EmployeeIdentifier)
            {
                // An employee maps to an employee pessimistic lock keyed by its Reference.
                return new Tuple<LockType, int>(LockType.EmployeePessimistic, ((EmployeeIdentifier)identifier).Reference);
            }
            else if (identifier is CompanyIdentifier)
            {
                // Every company identifier maps to the same Permanent lock with reference 0, so
                // there is a single company-wide lock record.
                return new Tuple<LockType, int>(LockType.Permanent, 0);
            }
            // A null identifier fails both type tests and then throws NullReferenceException at
            // GetType.
            throw new LockingException("A lock cannot be applied to type " + identifier.GetType() + ".\n\nPlease specifiy a company or employee identifier.");
        }
        /// <summary>
        /// Precaution in case any hackers use ' in machine names
        /// </summary>
        private string MachineName()
        {
            // Doubles each apostrophe in the machine name. After an insert, the search resumes two
            // places on to skip both quotes. For example, A'B becomes A''B.
            var machine = System.Environment.MachineName;
            var i = machine.IndexOf('\'');
            while (i > -1)
            {
                machine = machine.Insert(i, "'");
                i = machine.IndexOf('\'', i + 2);
            }
            return machine;
        }
        #endregion
    }

    #region LockResult

    /// <summary>
    /// Result for one identifier. Owner and LockType keep their defaults when unlocked, and
    /// EmployeeUID is filled only for employee locks.
    /// </summary>
    public class LockResultInternal : ILockResultInternal
    {
        public LockStatus LockStatus { get; set; }
        public LockType LockType { get; set; }
        public ILockOwnerInternal Owner { get; set; }
        public IIdentifier EmployeeUID { get; set; }
    }

    public class LockOwner : ILockOwnerInternal
    {
        public string Username { get; set; }
        public string MachineName { get; set; }
    }

    #endregion
}
