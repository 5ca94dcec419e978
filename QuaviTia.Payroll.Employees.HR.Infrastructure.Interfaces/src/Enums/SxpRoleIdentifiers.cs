/*
 * Fixed lookup of three roles, each mapped to a role name string and a role Guid, plus a flat list
 * of the same three Guids. Both public properties build a new object on every read, so callers
 * never hold the private collections themselves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums
{
    public static class SxpRoleIdentifiers
    {
        /// <summary>
        /// Each read wraps the same private dictionary in a new ReadOnlyDictionary. Callers cannot
        /// add or remove entries through it, and an unknown key throws KeyNotFoundException.
        /// </summary>
        public static IReadOnlyDictionary<SxpRoles, KeyValuePair<string, Guid>> SxpRoleValues => new ReadOnlyDictionary<SxpRoles, KeyValuePair<string, Guid>>(SxpRoleValuesDictionary); 
        /// <summary>
        /// Each read copies the list, so changing the returned list leaves the stored one
        /// untouched. The order is payroll admin, business admin, then HR admin.
        /// </summary>
        public static IReadOnlyList<Guid> SxpRoleIds       => new List<Guid>(SxpRoleIdsList);

        /// <summary>
        /// Static initialisers run in textual order, so these Guids must stay above the dictionary
        /// and list that use them, or those would capture unset values.
        /// </summary>
        private static readonly Guid _payrollAdminGuid      = new Guid ("2b50c66d-9025-2f9c-c86e-0de6c81465e7");
        private static readonly Guid _businessAdminGuid     = new Guid ("85a714de-23a6-1993-0d0d-49e786f5cca5");
        private static readonly Guid _hrAdminGuid           = new Guid ("a591ba48-e896-48b4-914d-b09b2d7dbbd7");

        private static readonly Dictionary<SxpRoles, KeyValuePair<string, Guid>> SxpRoleValuesDictionary = new Dictionary<SxpRoles, KeyValuePair<string, Guid>>()
        {
            { SxpRoles.PayrollAdmin,         new KeyValuePair<string, Guid>("Sage50UKPayroll_Payroll_Admin",               _payrollAdminGuid)  },
            { SxpRoles.BusinessAdmin,        new KeyValuePair<string, Guid>("Business Administrator",                      _businessAdminGuid) },
            { SxpRoles.HRAdmin,              new KeyValuePair<string, Guid>("sbc_sagehr_Administrator",                    _hrAdminGuid)       },
        };

        private static readonly List<Guid> SxpRoleIdsList   = new List<Guid>()
        {
            _payrollAdminGuid,
            _businessAdminGuid,
            _hrAdminGuid
        }; 
    }
}
