/*
 * Compares two PersonDto objects, one passed as the payroll person and one as the cache person,
 * and returns KellermanSoftware Difference records for the members that disagree. Each public
 * Compare method fixes a person property name and, for nested data, a list of member names, then
 * hands off to CompareObject for single values, CompareTopLevelDto for one nested object or
 * CompareDtoList for lists; ParameterMap exposes all of them keyed by that property name. Values
 * are read by name through reflection, and HasDifference routes nested members by runtime type
 * name to helpers that compare one level deeper. The null checks report a value missing on the
 * payroll side but present in the cache, never the reverse. Lists are matched by position, and
 * only cache items beyond the payroll count are reported as extra.
 */
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Holds no instance state: every comparison works only on its two arguments and the static
    /// member-name lists, so one instance can serve any number of comparisons.
    /// </summary>
    public class EmployeeComparer : IEmployeeComparer
    {
        /// <summary>
        /// Member names compared on each telephone number. Shared by CompareTelephoneNumbers and
        /// the telephone list inside a bank, so editing it changes both comparisons.
        /// </summary>
        private static readonly List<string> TelephoneNumberDtoPropertyList = new List<string>
        {
            "Name",
            "Value",
        };

        /// <summary>
        /// Member names compared on each pension, shared by ComparePensions and
        /// GetPensionDtoDifferences; GetPensionDtoArrayDifferences builds its own identical list,
        /// so an edit here has to be repeated there.
        /// </summary>
        private static readonly List<string> PensionDtoPropertyList = new List<string>
        {
            "Description",
            "StartDate",
            "EndDate",
        };

        /// <summary>
        /// Looks up a public instance property by name through reflection. An unknown name yields
        /// null instead of throwing, and every caller treats null on both sides as nothing to
        /// report, so a misspelt name produces no differences. A null obj throws from GetType.
        /// </summary>
        public static object ObtainProperty(object obj, string propertyName)
        {
            return obj.GetType().GetProperty(propertyName)?.GetValue(obj);
        }

        /// <summary>
        /// The names mirror those in CompareAddress; each payroll address is paired with the cache
        /// address at the same index.
        /// </summary>
        public List<Difference> CompareAddresses(PersonDto payrollPerson, PersonDto cachePerson)
        {
            var propertyList = new List<string>
                {
                    "Country",
                    "CountryCode",
                    "Line1",
                    "Line2",
                    "Line3",
                    "Line4",
                    "Line5",
                    "Postcode",
                };

            return CompareDtoList<AddressDto>(payrollPerson, cachePerson, "Addresses", propertyList);
        }

        public List<Difference> CompareTelephoneNumbers(PersonDto payrollPerson, PersonDto cachePerson)
        {
            var list = CompareDtoList<TelephoneNumberDto>(payrollPerson, cachePerson, "TelephoneNumbers", TelephoneNumberDtoPropertyList);
            return list;
        }

        /// <summary>
        /// Mixes plain members, compared with Equals, and nested ones that HasDifference routes by
        /// runtime type: Department, Salary, StarterChecklist and P45 go to their own helpers, and
        /// Pensions goes to the pension-array helper when it holds a PensionDto array.
        /// </summary>
        public List<Difference> CompareEmployments(PersonDto payrollPerson, PersonDto cachePerson)
        {
            var propertyList = new List<string>
            {
                "Pensions",
                "Department",
                "Salary",
                "AssessedMinimumWage",
                "AssessedRightToWork",
                "EndDate",
                "IsCurrent",
                "IsOnHold",
                "JobTitle",
                "PaymentFrequency",
                "PaymentMethod",
                "RightToWork",
                "DirectorshipStartDate",
                "DirectorStatus",
                "HasServices",
                "RtiId",
                "Sensitivity",
                "StartDate",
                "Status",
                "StudentLoan",
                "Tax",
                "Week1Basis",
                "WelfareToWork",
                "WorksNumber",
                "StarterChecklist",
                "P45",
            };

            return CompareDtoList<EmploymentDto>(payrollPerson, cachePerson, "Employments", propertyList);
        }

        /// <summary>
        /// Bank is listed so that HasDifference sends each account's nested BankDto to
        /// GetBankDtoDifferences; the other names are compared directly with Equals.
        /// </summary>
        public List<Difference> CompareBankAccounts(PersonDto payrollPerson, PersonDto cachePerson)
        {
            var propertyList = new List<string>
                {
                    "Bank",
                    "AccountType",
                    "Name",
                    "InternationalBankAccountNumber",
                    "SortCode",
                    "AccountNumber",
                    "RollNumber",
                    "BacsReference",
                };

            return CompareDtoList<BankAccountDto>(payrollPerson, cachePerson, "BankAccounts", propertyList);
        }

        public List<Difference> CompareEmailAddresses(PersonDto payrollPerson, PersonDto cachePerson)
        {
            var propertyList = new List<string>
                {
                    "Name",
                    "Value",
                };

            return CompareDtoList<EmailAddressDto>(payrollPerson, cachePerson, "EmailAddresses", propertyList);
        }

        public List<Difference> ComparePensions(PersonDto payrollPerson, PersonDto cachePerson)
        {
            var list = CompareDtoList<PensionDto>(payrollPerson, cachePerson, "Pensions", PensionDtoPropertyList);
            return list;
        }

        /// <summary>
        /// A single nested object rather than a list: CompareTopLevelDto reports it as one
        /// difference when only the cache has it, and otherwise compares these members with Equals.
        /// </summary>
        public List<Difference> ComparePostGraduateLoan(PersonDto payrollPerson, PersonDto cachePerson)
        {
            var propertyList = new List<string>
                {
                    "StartDate",
                    "EndDate",
                    "Priority",
                    "ProtectedEarnings",
                };

            return CompareTopLevelDto<PostGraduateLoanDto>(payrollPerson, cachePerson, "PostGraduateLoan", propertyList);
        }

        /// <summary>
        /// PlanTypes, if it holds a List&lt;string&gt;, is compared as an unordered set through
        /// HasDifferenceListBased rather than by Equals.
        /// </summary>
        public List<Difference> CompareStudentLoan(PersonDto payrollPerson, PersonDto cachePerson)
        {
            var propertyList = new List<string>
                {
                    "StartDate",
                    "EndDate",
                    "Priority",
                    "ProtectedEarnings",
                    "PlanTypes",
                };

            return CompareTopLevelDto<StudentLoanDto>(payrollPerson, cachePerson, "StudentLoan", propertyList);
        }

        public List<Difference> CompareApprenticeship(PersonDto payrollPerson, PersonDto cachePerson)
        {
            var propertyList = new List<string>
                {
                    "StartDate",
                    "EndDate",
                };

            return CompareTopLevelDto<ApprenticeshipDto>(payrollPerson, cachePerson, "Apprenticeship", propertyList);
        }

        public List<Difference> CompareVeteran(PersonDto payrollPerson, PersonDto cachePerson)
        {
            var propertyList = new List<string>
                {
                    "FirstDayOfCivilianEmployment",
                };

            return CompareTopLevelDto<VeteranDto>(payrollPerson, cachePerson, "Veteran", propertyList);
        }

        public List<Difference> CompareDisability(PersonDto payrollPerson, PersonDto cachePerson)
        {
            var propertyList = new List<string>
                {
                    "DisabilityRegistrationNumber",
                };

            return CompareTopLevelDto<DisabilityDto>(payrollPerson, cachePerson, "Disability", propertyList);
        }

        /// <summary>
        /// Gender and MaritalStatus are the only names for which CompareObject has an extra guard
        /// on the cache person's value.
        /// </summary>
        public List<Difference> CompareGender(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<Gender>(payrollPerson, cachePerson, nameof(Gender));
        }

        public List<Difference> CompareMaritalStatus(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<MaritalStatus>(payrollPerson, cachePerson, nameof(MaritalStatus));
        }

        public List<Difference> CompareEthnicOrigin(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "EthnicOrigin");
        }

        public List<Difference> CompareDateOfBirth(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<DateTime>(payrollPerson, cachePerson, "DateOfBirth");
        }

        public List<Difference> CompareLastUpdated(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<DateTime>(payrollPerson, cachePerson, "LastUpdated");
        }

        public List<Difference> CompareForename(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "Forename");
        }

        public List<Difference> CompareInitials(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "Initials");
        }

        public List<Difference> CompareNationality(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "Nationality");
        }

        public List<Difference> CompareNiCategory(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<NiCategory>(payrollPerson, cachePerson, nameof(NiCategory));
        }

        public List<Difference> CompareNiNumber(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "NiNumber");
        }

        public List<Difference> ComparePreviousSurname(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "PreviousSurname");
        }

        public List<Difference> CompareSurname(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "Surname");
        }

        public List<Difference> CompareTitle(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "Title");
        }

        public List<Difference> CompareHasDisability(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<bool>(payrollPerson, cachePerson, "HasDisability");
        }

        public List<Difference> CompareHasApprenticeship(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<bool>(payrollPerson, cachePerson, "HasApprenticeship");
        }

        public List<Difference> CompareHasVeteran(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<bool>(payrollPerson, cachePerson, "HasVeteran");
        }

        public List<Difference> CompareHasStudentLoan(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<bool>(payrollPerson, cachePerson, "HasStudentLoan");
        }

        public List<Difference> CompareHasPostgraduateLoan(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return CompareObject<bool>(payrollPerson, cachePerson, "HasPostgraduateLoan");
        }

        /// <summary>
        /// Builds a fresh dictionary on each call, with all 29 public Compare methods keyed by the
        /// same property names they read through reflection. Keys use the default case-sensitive
        /// comparer, so callers must match casing exactly, e.g. PostGraduateLoan here but
        /// HasPostgraduateLoan. Each method group returns List&lt;Difference&gt; yet fits the Func
        /// because return types convert covariantly to IEnumerable&lt;Difference&gt;.
        /// </summary>
        public Dictionary<string, Func<PersonDto, PersonDto, IEnumerable<Difference>>> ParameterMap()
        {
            var dictionary = new Dictionary<string, Func<PersonDto, PersonDto, IEnumerable<Difference>>>
            {
                { "Addresses", CompareAddresses },
                { "TelephoneNumbers", CompareTelephoneNumbers },
                { "EmailAddresses", CompareEmailAddresses },
                { "Employments", CompareEmployments },
                { "BankAccounts", CompareBankAccounts },
                { "Apprenticeship", CompareApprenticeship },
                { "StudentLoan", CompareStudentLoan },
                { "PostGraduateLoan", ComparePostGraduateLoan },
                { "Pensions", ComparePensions },
                { "Veteran", CompareVeteran },
                { "DateOfBirth", CompareDateOfBirth },
                { "LastUpdated", CompareLastUpdated },
                { "Disability", CompareDisability },
                { "Gender", CompareGender },
                { "MaritalStatus", CompareMaritalStatus },
                { "EthnicOrigin", CompareEthnicOrigin },
                { "Forename", CompareForename },
                { "Initials", CompareInitials },
                { "Nationality", CompareNationality },
                { "NiCategory", CompareNiCategory },
                { "NiNumber", CompareNiNumber },
                { "PreviousSurname", ComparePreviousSurname },
                { "Title", CompareTitle },
                { "Surname", CompareSurname },
                { "HasDisability", CompareHasDisability },
                { "HasApprenticeship", CompareHasApprenticeship },
                { "HasVeteran", CompareHasVeteran },
                { "HasPostgraduateLoan", CompareHasPostgraduateLoan },
                { "HasStudentLoan", CompareHasStudentLoan },
            };
            return dictionary;
        }

        /// <summary>
        /// Compares a list-valued person property in three steps: a list present only in the cache
        /// returns one whole-list difference, a null list on either remaining side returns nothing,
        /// and otherwise the two lists go to the index-based comparison.
        /// </summary>
        private static List<Difference> CompareDtoList<T>(PersonDto payrollPerson, PersonDto cachePerson, string propertyName, List<string> dtoPropertyList)
        {
            // A non-empty result is the single difference whose Object2 is the whole cache list.
            var topLevelDifferences = CheckNullDifferences(payrollPerson, cachePerson, propertyName);

            if (topLevelDifferences.Count > 0)
            {
                return topLevelDifferences;
            }

            // The casts require the property to hold a List<T> or null; any other runtime type
            // throws InvalidCastException.
            var payrollList = (List<T>)ObtainProperty(payrollPerson, propertyName);
            var cacheList = (List<T>)ObtainProperty(cachePerson, propertyName);

            var topLevelDifferenceList = new List<Difference>();

            // Reached when the payroll list exists but the cache list is null, or both are null;
            // neither case is reported.
            if (payrollList is null || cacheList is null)
            {
                return topLevelDifferenceList;
            }

            var diff = HasDifferenceListBased(payrollList, cacheList, dtoPropertyList, propertyName);

            if (diff.Count > 0)
            {
                topLevelDifferenceList.AddRange(diff);
            }

            return topLevelDifferenceList;
        }

        /// <summary>
        /// Core list comparison used for person lists, bank telephone lists, pension arrays and,
        /// with propertyList null, lists of strings or ServiceType. It runs up to three passes: a
        /// set comparison for simple lists, a report of cache items beyond the payroll count, and a
        /// per-index member comparison.
        /// </summary>
        private static List<Difference> HasDifferenceListBased<T>(List<T> payrollList, List<T> cacheList, List<string> propertyList, string propertyName)
        {
            var differenceList = new List<Difference>();

            // Handle lists of simple types by comparing their contents.
            if (propertyList is null && cacheList is not null)
            {
                // Except uses the default equality comparer and yields distinct items, so order
                // and duplicates are ignored here: payroll [A,B] against cache [B,A] finds
                // nothing.
                var payrollDiff = payrollList.Except(cacheList).ToList();
                var cacheDiff = cacheList.Except(payrollList).ToList();

                // One difference carries both whole lists joined with commas, e.g. "A,B" against
                // "A,C", and returning straight away skips the length and per-index passes.
                if (payrollDiff.Any() || cacheDiff.Any())
                {
                    var difference = new Difference
                    {
                        PropertyName = propertyName,
                        Object1Value = string.Join(",", payrollList),
                        Object2Value = string.Join(",", cacheList),
                        Object1 = null,
                        Object2 = null,
                        Object1TypeName = typeof(T).ToString(),
                        Object2TypeName = typeof(T).ToString(),
                        ParentObject1 = payrollList,
                        ParentObject2 = cacheList,
                    };

                    differenceList.Add(difference);
                    return differenceList;
                }
            }

            // A null list counts as zero length.
            var payrollLength = payrollList?.Count ?? 0;
            var cacheLength = cacheList?.Count ?? 0;

            var diffLength = Math.Abs(payrollLength - cacheLength);
            // Positive only when the cache list is longer; extra payroll items are never reported
            // or visited. E.g. payroll 2 items and cache 4 gives 2, so cache items at index 2 and
            // 3 are each reported against "null". For simple lists that passed the set check this
            // is the only pass that can fire, e.g. payroll [A] against cache [A,A] reports the
            // second A.
            var needToReCheck = cacheLength - payrollLength;

            if (diffLength > 0 && payrollList is not null && needToReCheck > 0)
            {
                for (var i = 0; i < needToReCheck; i++)
                {
                    // Indexes start after the last payroll position, so they stay inside the cache
                    // list.
                    var value = cacheList[payrollLength + i];
                    // Object1TypeName is the literal text "null", matching what TypeName returns
                    // for a missing value.
                    var difference = new Difference
                    {
                        PropertyName = propertyName,
                        Object1Value = "null",
                        Object2Value = StringValue(value),
                        Object1 = null,
                        Object2 = value,
                        Object1TypeName = "null",
                        Object2TypeName = typeof(T).ToString(),
                        ParentObject1 = payrollList,
                        ParentObject2 = cacheList,
                    };

                    differenceList.Add(difference);
                }
            }

            // Skipped for simple lists. Only the first Math.Min of the two counts is compared,
            // pairing items by index, so inserting an item at the front of one list shows up as
            // differences at every later position.
            if (propertyList is not null && payrollList is not null && cacheList is not null)
            {
                var checkLength = Math.Min(payrollList.Count, cacheList.Count);

                for (var count = 0; count < checkLength; count++)
                {
                    // An element that is null on either side produces nothing, because
                    // HasDifference returns an empty list for it.
                    var diff = HasDifference<T>(payrollList[count], cacheList[count], propertyList, propertyName);
                    differenceList.AddRange(diff);
                }
            }

            return differenceList;
        }

        /// <summary>
        /// Bank addresses go through HasDifference, so each difference carries the plain member
        /// name, e.g. Line1, with "Address" as its ChildPropertyName rather than a dotted name.
        /// </summary>
        private static IEnumerable<Difference> CompareAddress(AddressDto payrollAddressDto, AddressDto cacheAddressDto)
        {
            var propertyList = new List<string>
                {
                    nameof(AddressDto.Country),
                    nameof(AddressDto.CountryCode),
                    nameof(AddressDto.Line1),
                    nameof(AddressDto.Line2),
                    nameof(AddressDto.Line3),
                    nameof(AddressDto.Line4),
                    nameof(AddressDto.Line5),
                    nameof(AddressDto.Postcode),
                };

            return HasDifference(payrollAddressDto, cacheAddressDto, propertyList, "Address");
        }

        /// <summary>
        /// Compares the named members of two objects of the same type. Members equal by Equals are
        /// skipped, a member null only on the payroll side becomes a null difference, nested DTOs
        /// are routed by runtime type name to a helper, and anything else becomes one difference
        /// whose ChildPropertyName is the caller's propertyName.
        /// </summary>
        private static List<Difference> HasDifference<T>(T payrollValue, T cacheValue, IEnumerable<string> propertyList, string propertyName)
        {
            var differenceList = new List<Difference>();

            // Either object being null ends the comparison with nothing; callers such as
            // CompareTopLevelDto report the cache-only case themselves before calling.
            if (payrollValue is null || cacheValue is null)
            {
                return differenceList;
            }

            foreach (var propName in propertyList)
            {
                var propertyValue1 = ObtainProperty(payrollValue, propName);
                var propertyValue2 = ObtainProperty(cacheValue, propName);

                // Both null counts as equal. A List member does not override Equals, so two lists
                // are equal here only when they are the same reference, which is why lists fall
                // through to the list branches below.
                if (AreEqual(propertyValue1, propertyValue2))
                {
                    continue;
                }

                // Reports a member null on the payroll side but set on the cache side; a member
                // set only on the payroll side passes through with an empty result.
                var differenceNullTypeNameList = CheckNullDto(propertyValue1, propertyValue2, propName);

                if (differenceNullTypeNameList.Count > 0)
                {
                    differenceList.AddRange(differenceNullTypeNameList);
                    continue;
                }

                // propertyValue1 cannot be null here: both-null was equal above and payroll-null
                // was handled just before. The dispatch compares the short type name, without
                // namespace, of the payroll value only.
                var propertyValueTypeName = propertyValue1.GetType().Name;

                // Check if the property is a list of strings
                if (propertyValue1 is IEnumerable<string> || propertyValue2 is IEnumerable<string>)
                {
                    // as gives null for any IEnumerable<string> that is not a List<string>. When
                    // the cache member is null, list2 is null and HasDifferenceListBased reports
                    // nothing.
                    var list1 = propertyValue1 as List<string>;
                    var list2 = propertyValue2 as List<string>;

                    var diff = HasDifferenceListBased(list1, list2, null, propName);
                    differenceList.AddRange(diff);
                }

                // Check if the property is a list of ServiceType
                else if (propertyValue1 is IEnumerable<ServiceType> || propertyValue2 is IEnumerable<ServiceType>)
                {
                    // Same set-based handling as for strings, with Except relying on ServiceType's
                    // own Equals and GetHashCode.
                    var list1 = propertyValue1 as List<ServiceType>;
                    var list2 = propertyValue2 as List<ServiceType>;

                    var diff = HasDifferenceListBased(list1, list2, propertyList: null, propName);
                    differenceList.AddRange(diff);
                }

                // Check if the property is a Pension
                else if (propertyValueTypeName == typeof(PensionDto).Name)
                {
                    // GetPensionDtoDifferences returns nothing when the cache pension is null, so
                    // a pension set only on the payroll side is not reported.
                    var roleDifference = GetPensionDtoDifferences((PensionDto)propertyValue1, (PensionDto)propertyValue2, propName);
                    differenceList.AddRange(roleDifference);
                }

                // Check if the property is a BankAccount
                else if (propertyValueTypeName == typeof(BankAccountDto).Name)
                {
                    // The account's own members come back named propName dotted with the member,
                    // but its bank comes back under the fixed name Bank, whatever propName is.
                    var roleDifference = GetBankAccountDtoDifferences((BankAccountDto)propertyValue1, (BankAccountDto)propertyValue2, propName);
                    differenceList.AddRange(roleDifference);
                }

                // Check if the property is a Bank
                else if (propertyValueTypeName == typeof(BankDto).Name)
                {
                    // Bank members come back as propName.Name and propName.BankIdentifierCode,
                    // followed by the bank's address and telephone differences.
                    var roleDifference = GetBankDtoDifferences((BankDto)propertyValue1, (BankDto)propertyValue2, propName);
                    differenceList.AddRange(roleDifference);
                }

                // Check if the property is a SalaryDto
                else if (propertyValueTypeName == typeof(SalaryDto).Name)
                {
                    // Salary members come back dotted, e.g. Salary.Basic when the employment
                    // member is named Salary.
                    var roleDifference = GetSalaryDtoDifferences((SalaryDto)propertyValue1, (SalaryDto)propertyValue2, propName);
                    differenceList.AddRange(roleDifference);
                }

                // Check if the property is a StarterChecklistDto
                else if (propertyValueTypeName == typeof(StarterChecklistDto).Name)
                {
                    var roleDifference = GetStarterChecklistDtoDifferences((StarterChecklistDto)propertyValue1, (StarterChecklistDto)propertyValue2, propName);
                    differenceList.AddRange(roleDifference);
                }

                // Check if the property is a P45Dto
                else if (propertyValueTypeName == typeof(P45Dto).Name)
                {
                    var roleDifference = GetP45DtoDifferences((P45Dto)propertyValue1, (P45Dto)propertyValue2, propName);
                    differenceList.AddRange(roleDifference);
                }

                // Check if the property is a DepartmentDto
                else if (propertyValueTypeName == typeof(DepartmentDto).Name)
                {
                    var roleDifference = GetDepartmentDtoDifferences((DepartmentDto)propertyValue1, (DepartmentDto)propertyValue2, propName);
                    differenceList.AddRange(roleDifference);
                }

                // Check if the property is a PensionDto array
                else if (propertyValueTypeName == typeof(PensionDto[]).Name)
                {
                    // Type.Name for an array ends in brackets, e.g. PensionDto[]. The arrays are
                    // compared by index, and a null cache array reports nothing.
                    var diff = GetPensionDtoArrayDifferences((PensionDto[])propertyValue1, (PensionDto[])propertyValue2, propName);
                    differenceList.AddRange(diff);
                }
                else
                {
                    // The property is a simple type
                    var difference = new Difference
                    {
                        PropertyName = propName,
                        Object1Value = StringValue(propertyValue1),
                        Object2Value = StringValue(propertyValue2),
                        Object1 = propertyValue1,
                        Object2 = propertyValue2,
                        Object1TypeName = TypeName(propertyValue1),
                        Object2TypeName = TypeName(propertyValue2),
                        ParentObject1 = payrollValue,
                        ParentObject2 = cacheValue,
                        ChildPropertyName = propertyName,
                    };

                    // ParentObject values are the objects that own the member, so for a list
                    // element they are that element, not the list.
                    differenceList.Add(difference);
                }
            }

            return differenceList;
        }

        /// <summary>
        /// Reads and casts both values before the null gate. The gate reports a value present only
        /// in the cache; HasDifference then compares members only when both sides are set, so a
        /// payroll value against a null cache value yields nothing.
        /// </summary>
        private static List<Difference> CompareTopLevelDto<T>(PersonDto payrollPerson, PersonDto cachePerson, string propertyName, IEnumerable<string> dtoPropertyList)
        {
            var payrollTopLevelDto = (T)ObtainProperty(payrollPerson, propertyName);
            var cacheTopLevelDto = (T)ObtainProperty(cachePerson, propertyName);

            var topLevelDifferences = CheckNullDifferences(payrollPerson, cachePerson, propertyName);

            if (topLevelDifferences.Count > 0)
            {
                return topLevelDifferences;
            }

            var differenceList = HasDifference(payrollTopLevelDto, cacheTopLevelDto, dtoPropertyList, propertyName);
            return differenceList;
        }

        /// <summary>
        /// Each nested helper names its members and hands off to GetDtoDifference, which prefixes
        /// each name with the parent member, e.g. Salary.ContractedHours.
        /// </summary>
        private static IEnumerable<Difference> GetSalaryDtoDifferences(SalaryDto payrollSalary, SalaryDto cacheSalary, string propertyName)
        {
            var propertyList = new List<string>
            {
                nameof(SalaryDto.Basic),
                nameof(SalaryDto.ContractedHours),
                nameof(SalaryDto.ContractedHoursFrequency),
                nameof(SalaryDto.Frequency),
            };

            return GetDtoDifference(payrollSalary, cacheSalary, propertyList, propertyName);
        }

        private static IEnumerable<Difference> GetDepartmentDtoDifferences(DepartmentDto payrollDepartment, DepartmentDto cacheDepartment, string propertyName)
        {
            var propertyList = new List<string>
            {
                nameof(DepartmentDto.Reference),
                nameof(DepartmentDto.DepartmentReference),
                nameof(DepartmentDto.DepartmentName),
            };

            return GetDtoDifference(payrollDepartment, cacheDepartment, propertyList, propertyName);
        }

        private static IEnumerable<Difference> GetStarterChecklistDtoDifferences(StarterChecklistDto payrollStarterChecklist, StarterChecklistDto cacheStarterChecklist, string propertyName)
        {
            var propertyList = new List<string>
            {
                nameof(StarterChecklistDto.HasStudentLoan),
                nameof(StarterChecklistDto.HasPostgraduateLoan),
                nameof(StarterChecklistDto.NewEmploymentStartDate),
                nameof(StarterChecklistDto.Statement),
                nameof(StarterChecklistDto.StudentLoanPlanType),
            };

            return GetDtoDifference(payrollStarterChecklist, cacheStarterChecklist, propertyList, propertyName);
        }

        private static IEnumerable<Difference> GetP45DtoDifferences(P45Dto payrollP45, P45Dto cacheP45, string propertyName)
        {
            var propertyList = new List<string>
            {
                nameof(P45Dto.HasStudentLoan),
                nameof(P45Dto.StudentLoanPlanType),
                nameof(P45Dto.HasPostgraduateLoan),
                nameof(P45Dto.NewEmploymentStartDate),
                nameof(P45Dto.Statement),
                nameof(P45Dto.P45Gross),
                nameof(P45Dto.P45Tax),
                nameof(P45Dto.PreviousEmploymentEndDate),
                nameof(P45Dto.PreviousEmploymentTaxCode),
                nameof(P45Dto.PreviousEmploymentTaxDistrict),
                nameof(P45Dto.PreviousEmploymentTaxReference),
                nameof(P45Dto.PreviousEmploymentWeek1Basis),
            };

            return GetDtoDifference(payrollP45, cacheP45, propertyList, propertyName);
        }

        private static IEnumerable<Difference> GetPensionDtoDifferences(PensionDto payrollPension, PensionDto cachePension, string propertyName)
        {
            return GetDtoDifference(payrollPension, cachePension, PensionDtoPropertyList, propertyName);
        }

        /// <summary>
        /// Bank is left out of this list so that GetDtoDifference does not compare it by Equals; it
        /// is handled afterwards under the fixed name Bank rather than the caller's propertyName.
        /// </summary>
        private static IEnumerable<Difference> GetBankAccountDtoDifferences(BankAccountDto payrollBankAccount, BankAccountDto cacheBankAccount, string propertyName)
        {
            var propertyList = new List<string>
                {
                    nameof(BankAccountDto.AccountType),
                    nameof(BankAccountDto.Name),
                    nameof(BankAccountDto.InternationalBankAccountNumber),
                    nameof(BankAccountDto.SortCode),
                    nameof(BankAccountDto.AccountNumber),
                    nameof(BankAccountDto.RollNumber),
                    nameof(BankAccountDto.BacsReference),
                };

            var returnBankAccountDifferences = GetDtoDifference(payrollBankAccount, cacheBankAccount, propertyList, propertyName);

            // A bank present only in the cache becomes one whole-bank difference; otherwise the
            // two banks are compared in depth.
            var differenceBankDtoNullTypeNameList = CheckNullDto(payrollBankAccount.Bank, cacheBankAccount.Bank, nameof(BankAccountDto.Bank));

            if (differenceBankDtoNullTypeNameList.Count > 0)
            {
                returnBankAccountDifferences.AddRange(differenceBankDtoNullTypeNameList);
            }
            else
            {
                var returnBankDifferences = GetBankDtoDifferences(payrollBankAccount.Bank, cacheBankAccount.Bank, nameof(BankAccountDto.Bank));
                returnBankAccountDifferences.AddRange(returnBankDifferences);
            }

            return returnBankAccountDifferences;
        }

        /// <summary>
        /// Compares name and identifier code, then the bank's address and telephone numbers.
        /// </summary>
        private static IEnumerable<Difference> GetBankDtoDifferences(BankDto payrollBank, BankDto cacheBank, string propertyName)
        {
            var propertyList = new List<string>
                {
                    nameof(BankDto.Name),
                    nameof(BankDto.BankIdentifierCode),
                };

            var returnBankDifferences = GetDtoDifference(payrollBank, cacheBank, propertyList, propertyName);

            // With no cache bank there is nothing more to compare, and returning here keeps the
            // Address and TelephoneNumbers reads below from touching a null cacheBank. Both
            // callers pass a non-null payroll bank whenever the cache bank is set.
            if (cacheBank is null)
            {
                return returnBankDifferences;
            }

            var differenceAddressDtoNullTypeNameList = CheckNullDto(payrollBank.Address, cacheBank.Address, nameof(BankDto.Address));

            if (differenceAddressDtoNullTypeNameList.Count > 0)
            {
                returnBankDifferences.AddRange(differenceAddressDtoNullTypeNameList);
            }
            else
            {
                var returnAddressDifferences = CompareAddress(payrollBank.Address, cacheBank.Address);
                returnBankDifferences.AddRange(returnAddressDifferences);
            }

            // Missing telephone lists become empty lists so the list comparison always gets two
            // lists: payroll null and cache [T1] reports T1 as extra, while payroll [T1] and cache
            // null reports nothing.
            var payrollTelephoneNumbers = payrollBank.TelephoneNumbers == null ? new() : payrollBank.TelephoneNumbers.ToList();
            var cacheTelephoneNumbers = cacheBank.TelephoneNumbers == null ? new() : cacheBank.TelephoneNumbers.ToList();

            // The bank's propertyName is passed, so surplus telephone entries are named after the
            // bank and per-index ones are named Name or Value with the bank as ChildPropertyName.
            var differenceList = HasDifferenceListBased(payrollTelephoneNumbers, cacheTelephoneNumbers, TelephoneNumberDtoPropertyList, propertyName);

            returnBankDifferences.AddRange(differenceList);

            return returnBankDifferences;
        }

        /// <summary>
        /// Turns the pension arrays into lists for the index-based comparison; a null cache array
        /// becomes a null list, which produces no differences.
        /// </summary>
        private static IEnumerable<Difference> GetPensionDtoArrayDifferences(IEnumerable<PensionDto> payrollPensions, IEnumerable<PensionDto> cachePensions, string propertyName)
        {
            var propertyList = new List<string>
            {
                nameof(PensionDto.Description),
                nameof(PensionDto.StartDate),
                nameof(PensionDto.EndDate),
            };

            var payrollList = payrollPensions.ToList();
            var cacheList = cachePensions?.ToList();
            return HasDifferenceListBased(payrollList, cacheList, propertyList, propertyName);
        }

        /// <summary>
        /// Shared by the nested-DTO helpers. A null cache value returns nothing; payroll null with
        /// cache set returns one difference for the whole object; otherwise each listed member is
        /// compared with Equals, one level deep only, and each mismatch is named parent.member,
        /// e.g. Department.DepartmentName, with no ChildPropertyName.
        /// </summary>
        private static List<Difference> GetDtoDifference<T>(T payrollValue, T cacheValue, IEnumerable<string> propertyList, string propertyName)
        {
            var differences = new List<Difference>();

            if (cacheValue is null)
            {
                return differences;
            }

            var differenceDtoNullTypeNameList = CheckNullDto(payrollValue, cacheValue, propertyName);

            if (differenceDtoNullTypeNameList.Count > 0)
            {
                differences.AddRange(differenceDtoNullTypeNameList);
                return differences;
            }

            // The chained anonymous types only carry the name and its two values forward:
            // d.d.d.propName is the member name, d.d.propertyValues the payroll value and
            // d.propertyValue2 the cache value.
            differences.AddRange(propertyList
            .Select(propName => new { propName })
            .Select(d => new { d, propertyValues = ObtainProperty(payrollValue, d.propName) })
            .Select(d => new { d, propertyValue2 = ObtainProperty(cacheValue, d.d.propName) })
            .Where(d => !AreEqual(d.d.propertyValues, d.propertyValue2))
            .Select(d => new Difference
            {
                PropertyName = $"{propertyName}.{d.d.d.propName}",
                Object1Value = StringValue(d.d.propertyValues),
                Object2Value = StringValue(d.propertyValue2),
                Object1 = d.d.propertyValues,
                Object2 = d.propertyValue2,
                Object1TypeName = TypeName(d.d.propertyValues),
                Object2TypeName = TypeName(d.propertyValue2),
                ParentObject1 = payrollValue,
                ParentObject2 = cacheValue,
            }));

            return differences;
        }

        /// <summary>
        /// Gives the text "null" for a missing value, otherwise the value's own ToString, so dates
        /// and numbers follow the current culture's formatting.
        /// </summary>
        private static string StringValue(object obj)
        {
            return obj == null ? "null" : obj.ToString();
        }

        /// <summary>
        /// Short runtime type name, e.g. String or Int32, unlike CompareObject, which records
        /// typeof(T).ToString(), e.g. System.String.
        /// </summary>
        private static string TypeName(object obj)
        {
            return obj == null ? "null" : obj.GetType().Name;
        }

        /// <summary>
        /// Gates every top-level comparison: the result is non-empty only when the person property
        /// is null for payroll and set for cache. Callers return that single difference at once and
        /// otherwise go on to compare contents.
        /// </summary>
        private static List<Difference> CheckNullDifferences(PersonDto payrollPerson, PersonDto cachePerson, string propertyName)
        {
            var returnDifferences = new List<Difference>();

            var payrollValue = ObtainProperty(payrollPerson, propertyName);
            var cacheValue = ObtainProperty(cachePerson, propertyName);

            if (cacheValue is null)
            {
                return returnDifferences;
            }

            var differenceDtoNullTypeNameList = CheckNullDto(payrollValue, cacheValue, propertyName);

            if (differenceDtoNullTypeNameList.Count > 0)
            {
                returnDifferences.AddRange(differenceDtoNullTypeNameList);
            }

            return returnDifferences;
        }

        /// <summary>
        /// Detects one case only, payroll null with cache set. Payroll set with cache null, both
        /// null and both set all give an empty list, so a value missing from the cache is not
        /// reported by this check.
        /// </summary>
        private static List<Difference> CheckNullDto<T>(T payrollValue, T cacheValue, string propertyName)
        {
            var differenceList = new List<Difference>();

            if (cacheValue is null || payrollValue != null)
            {
                return differenceList;
            }

            // ParentObject1 and ParentObject2 stay null here, unlike the member-level differences,
            // which carry their owning objects.
            var difference = new Difference
            {
                PropertyName = propertyName,
                Object1Value = StringValue(null),
                Object2Value = StringValue(cacheValue),
                Object1 = null,
                Object2 = cacheValue,
                Object1TypeName = TypeName(null),
                Object2TypeName = TypeName(cacheValue),
                ParentObject1 = null,
                ParentObject2 = null,
            };

            differenceList.Add(difference);

            return differenceList;
        }

        /// <summary>
        /// Equals is called on the first argument, so the payroll value's type decides equality.
        /// Boxed values compare by value: two boxed 5s are different references, fail the == test,
        /// and are then equal through Equals.
        /// </summary>
        private static bool AreEqual(object obj1, object obj2)
        {
            // If both arguments are the same object reference, return true.
            if (obj1 == obj2)
            {
                return true;
            }

            // If one of the objects is null, return false.
            if (obj1 == null || obj2 == null)
            {
                return false;
            }

            // Otherwise use the object's own equality.
            return obj1.Equals(obj2);
        }

        /// <summary>
        /// Compares one scalar person property. After the null gate, a missing cache Gender or
        /// MaritalStatus returns nothing, and for reference types a missing value on either side
        /// returns nothing. For a value type T, a null read becomes default(T), which is never
        /// null, so a payroll date against a missing cache date is compared with DateTime.MinValue.
        /// </summary>
        private static List<Difference> CompareObject<T>(PersonDto payrollPerson, PersonDto cachePerson, string propertyName)
        {
            var differences = new List<Difference>();

            var topLevelDifferences = CheckNullDifferences(payrollPerson, cachePerson, propertyName);

            if (topLevelDifferences.Count > 0)
            {
                return topLevelDifferences;
            }

            var value1 = ObtainProperty(payrollPerson, propertyName);

            // The cast unboxes or converts the stored value and throws if its runtime type does
            // not match T.
            var propertyValue1 = value1 is null ? default(T) : (T)value1;

            // If Gender is held in a nullable value-type property, default(T) would otherwise
            // stand in for the missing cache value; this guard returns no difference instead, and
            // the MaritalStatus guard below does the same.
            if (cachePerson.Gender == null && propertyName == "Gender")
            {
                return new List<Difference>();
            }

            if (cachePerson.MaritalStatus == null && propertyName == "MaritalStatus")
            {
                return new List<Difference>();
            }

            var value2 = ObtainProperty(cachePerson, propertyName);

            var propertyValue2 = value2 is null ? default(T) : (T)value2;

            // dont want to add a difference as its a null entry
            if (propertyValue1 is null || propertyValue2 is null)
            {
                return differences;
            }

            if (AreEqual(propertyValue1, propertyValue2))
            {
                return differences;
            }

            // The declared T, not the runtime type, names both sides, in full form such as
            // System.DateTime.
            var propertyValueTypeName = typeof(T).ToString();

            // ParentObject values are the two whole persons, not a nested object.
            var difference = new Difference
            {
                PropertyName = propertyName,
                Object1Value = StringValue(propertyValue1),
                Object2Value = StringValue(propertyValue2),
                Object1 = propertyValue1,
                Object2 = propertyValue2,
                Object1TypeName = propertyValueTypeName,
                Object2TypeName = propertyValueTypeName,
                ParentObject1 = payrollPerson,
                ParentObject2 = cachePerson,
            };

            differences.Add(difference);

            return differences;
        }
    }
}
