using System;
using System.Collections.Generic;
using System.Linq;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Compares two representations of a single employee.
    /// </summary>
    public class EmployeeComparer : IEmployeeComparer
    {
        /// <summary>
        /// Utility method to obtain a property from an object, where the property name
        /// is specified as a string.
        /// </summary>
        /// <param name="obj">The object to obtain the property from.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The property value.</returns>
        public static object ObtainProperty(object obj, string propertyName)
        {
            // This returns null when the type has no public instance property with that name, so a
            // misspelt name in a property list silently compares as null against null and is
            // treated as equal.
            return obj.GetType().GetProperty(propertyName)?.GetValue(obj);
        }

        /// <summary>
        /// Gets the differences betweent the addresses.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareAddresses(Person payrollPerson, Person cachePerson)
        {
            // These names must match the public property names of Address exactly, because they
            // are read by reflection.
            List<string> propertyList = new List<string>
            {
                "Country",
                "CountryCode",
                "Line1",
                "Line2",
                "Line3",
                "Line4",
                "Line5",
                "Postcode"
            };
            return CompareDtoList<Address>(payrollPerson, cachePerson, "Addresses", propertyList);
        }

        /// <summary>
        /// Gets the differences between the telephone numbers.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareTelephoneNumbers(Person payrollPerson, Person cachePerson)
        {
            return CompareDtoList<TelephoneNumber>(
                payrollPerson,
                cachePerson,
                "TelephoneNumbers",
                TelephoneNumberDtoPropertyList);
        }

        /// <summary>
        /// Gets the differences between the employments.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareEmployments(Person payrollPerson, Person cachePerson)
        {
            // The order of these names sets the order of the differences returned. Nested types
            // such as Salary, Department, StarterChecklist and P45 are expanded by type name
            // inside HasDifference.
            List<string> propertyList = new List<string>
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
                "P45"
            };
            return CompareDtoList<Employment>(payrollPerson, cachePerson, "Employments", propertyList);
        }

        /// <summary>
        /// Gets the differences between the employee's bank accounts.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareBankAccounts(Person payrollPerson, Person cachePerson)
        {
            List<string> propertyList = new List<string>
            {
                "Bank",
                "AccountType",
                "Name",
                "InternationalBankAccountNumber",
                "SortCode",
                "AccountNumber",
                "RollNumber",
                "BacsReference"
            };
            return CompareDtoList<BankAccount>(payrollPerson, cachePerson, "BankAccounts", propertyList);
        }

        /// <summary>
        /// Gets the differences between the employee's email addresses.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareEmailAddresses(Person payrollPerson, Person cachePerson)
        {
            List<string> propertyList = new List<string>
            {
                "Name",
                "Value"
            };
            return CompareDtoList<EmailAddress>(payrollPerson, cachePerson, "EmailAddresses", propertyList);
        }

        /// <summary>
        /// Gets the differences between the employee's pensions.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> ComparePensions(Person payrollPerson, Person cachePerson)
        {
            return CompareDtoList<Pension>(payrollPerson, cachePerson, "Pensions", PensionPropertyList);
        }

        /// <summary>
        /// Gets the differences between the employee's postgraduate loan.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> ComparePostGraduateLoan(Person payrollPerson, Person cachePerson)
        {
            List<string> propertyList = new List<string>
            {
                "StartDate",
                "EndDate",
                "Priority",
                "ProtectedEarnings"
            };
            return CompareTopLevelDto<PostGraduateLoan>(payrollPerson, cachePerson, "PostGraduateLoan", propertyList);
        }

        /// <summary>
        /// Gets the differences between the employees student loan.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareStudentLoan(Person payrollPerson, Person cachePerson)
        {
            List<string> propertyList = new List<string>
            {
                "StartDate",
                "EndDate",
                "Priority",
                "ProtectedEarnings",
                "PlanTypes"
            };
            return CompareTopLevelDto<StudentLoan>(payrollPerson, cachePerson, "StudentLoan", propertyList);
        }

        /// <summary>
        /// Gets the differences between the employee's apprenticeship.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareApprenticeship(Person payrollPerson, Person cachePerson)
        {
            List<string> propertyList = new List<string>
            {
                "StartDate",
                "EndDate"
            };
            return CompareTopLevelDto<Apprenticeship>(payrollPerson, cachePerson, "Apprenticeship", propertyList);
        }

        /// <summary>
        /// Gets the differences between the employee's veteran details.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareVeteran(Person payrollPerson, Person cachePerson)
        {
            List<string> propertyList = new List<string>
            {
                "FirstDayOfCivilianEmployment"
            };
            return CompareTopLevelDto<Veteran>(payrollPerson, cachePerson, "Veteran", propertyList);
        }

        /// <summary>
        /// Gets the differences between the disabilities.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareDisability(Person payrollPerson, Person cachePerson)
        {
            List<string> propertyList = new List<string>
            {
                "DisabilityRegistrationNumber"
            };

            return CompareTopLevelDto<Disability>(payrollPerson, cachePerson, "Disability", propertyList);
        }

        /// <summary>
        /// Gets the difference between the genders.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareGender(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<Common.Gender>(payrollPerson, cachePerson, "Gender");
        }

        /// <summary>
        /// Gets the difference between the marital status.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareMaritalStatus(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<Common.MaritalStatus>(payrollPerson, cachePerson, "MaritalStatus");
        }

        /// <summary>
        /// Gets the differences between the employee's ethnic origin.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareEthnicOrigin(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "EthnicOrigin");
        }

        /// <summary>
        /// Gets the difference between the Date of Birth.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareDateOfBirth(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<DateTime>(payrollPerson, cachePerson, "DateOfBirth");
        }

        /// <summary>
        /// Gets the difference between the Last Update dates.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareLastUpdated(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<DateTime>(payrollPerson, cachePerson, "LastUpdated");
        }

        /// <summary>
        /// Gets the difference between the employees forenames.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareForename(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "Forename");
        }

        /// <summary>
        /// Gets the difference between the employee's initials.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareInitials(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "Initials");
        }

        /// <summary>
        /// Gets the difference between the employee's nationalities.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareNationality(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "Nationality");
        }

        /// <summary>
        /// Gets the difference between the employee's NI categories.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareNiCategory(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<Common.NiCategory>(payrollPerson, cachePerson, "NiCategory");
        }

        /// <summary>
        /// Gets the difference between the employee's NI numbers.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareNiNumber(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "NiNumber");
        }

        /// <summary>
        /// Gets the difference between the employee's previous surnames.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> ComparePreviousSurname(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "PreviousSurname");
        }

        /// <summary>
        /// Gets the difference between the employee's surnames.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareSurname(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "Surname");
        }

        /// <summary>
        /// Gets the difference between the employee's titles.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareTitle(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<string>(payrollPerson, cachePerson, "Title");
        }

        /// <summary>
        /// Gets the difference between the employee's Has Disability status.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareHasDisability(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<bool>(payrollPerson, cachePerson, "HasDisability");
        }

        /// <summary>
        /// Gets the difference between the employee's Has Apprenticeship status.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareHasApprenticeship(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<bool>(payrollPerson, cachePerson, "HasApprenticeship");
        }

        /// <summary>
        /// Gets the difference between the employee's Has Veteran status.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareHasVeteran(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<bool>(payrollPerson, cachePerson, "HasVeteran");
        }

        /// <summary>
        /// Gets the difference between the employee's Has Student Loan status.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareHasStudentLoan(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<bool>(payrollPerson, cachePerson, "HasStudentLoan");
        }

        /// <summary>
        /// Gets the difference between the employee's Has Postgraduate Loan status.
        /// </summary>
        /// <param name="payrollPerson">The payroll person.</param>
        /// <param name="cachePerson">The cache person.</param>
        /// <returns>A list of differences.</returns>
        public List<Difference> CompareHasPostgraduateLoan(Person payrollPerson, Person cachePerson)
        {
            return CompareObject<bool>(payrollPerson, cachePerson, "HasPostgraduateLoan");
        }

        /// <summary>
        /// Parameter map for get person compare values.
        /// </summary>
        /// <returns>a map of all person compare methods.</returns>
        public Dictionary<string, Func<Person, Person, IEnumerable<Difference>>> ParameterMap()
        {
            // The keys are the Person property names each comparer reads. A new comparer is
            // reachable through this map only once it has been added here.
            return new Dictionary<string, Func<Person, Person, IEnumerable<Difference>>>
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
                { "HasStudentLoan", CompareHasStudentLoan }
            };
        }

        private static readonly List<string> TelephoneNumberDtoPropertyList = new List<string>
        {
            "Name",
            "Value"
        };

        /// <summary>
        /// This list is shared by the top-level Pensions comparison and the single-Pension
        /// comparison nested inside employments.
        /// </summary>
        private static readonly List<string> PensionPropertyList = new List<string>
        {
            "Description",
            "StartDate",
            "EndDate"
        };

        private static List<Difference> CompareDtoList<T>(
            Person payrollPerson,
            Person cachePerson,
            string propertyName,
            List<string> dtoPropertyList)
        {
            // This stops early only when the payroll list is null and the cached list is not. In
            // that case a single difference for the whole collection is returned.
            List<Difference> differences = CheckNullDifferences(payrollPerson, cachePerson, propertyName);
            if (differences.Count > 0)
            {
                return differences;
            }

            List<Difference> differenceList = new List<Difference>();
            var payrollList = (IEnumerable<T>)ObtainProperty(payrollPerson, propertyName);
            var cacheList = (IEnumerable<T>)ObtainProperty(cachePerson, propertyName);
            // A null cached list, or a null payroll list that was not already caught above,
            // produces no differences.
            if (payrollList == null || cacheList == null)
            {
                return differenceList;
            }

            // The lists are copied so that items can be reached by index for positional pairing.
            List<T> payrollDtoList = new List<T>(payrollList);
            List<T> cacheDtoList = new List<T>(cacheList);
            List<Difference> differ = HasDifferenceListBased(
                payrollDtoList,
                cacheDtoList,
                dtoPropertyList,
                propertyName);
            if (differ.Count > 0)
            {
                differenceList.AddRange(differ);
            }

            return differenceList;
        }

        private static List<Difference> HasDifferenceListBased<T>(
            List<T> payrollList,
            List<T> cacheList,
            List<string> propertyList,
            string propertyName)
        {
            List<Difference> differences = new List<Difference>();

            // A null property list marks a list of simple values, such as strings or service
            // types. These are compared as sets: order and duplicates are ignored. For example,
            // [A,B] against [B,A,A] gives no difference. When they do differ, one difference is
            // reported that holds the whole lists joined with commas.
            if (propertyList == null && cacheList != null)
            {
                var payrollValues = payrollList.Except(cacheList).ToList();
                var cacheValues = cacheList.Except(payrollList).ToList();
                if (payrollValues.Any() || cacheValues.Any())
                {
                    Difference difference = new Difference
                    {
                        PropertyName = propertyName,
                        Object1Value = string.Join(",", payrollList),
                        Object2Value = string.Join(",", cacheList),
                        Object1 = null,
                        Object2 = null,
                        Object1TypeName = typeof(T).ToString(),
                        Object2TypeName = typeof(T).ToString(),
                        ParentObject1 = payrollList,
                        ParentObject2 = cacheList
                    };
                    differences.Add(difference);
                    return differences;
                }
            }

            int payrollLongCount = payrollList?.Count ?? 0;
            int cacheLongCount = cacheList?.Count ?? 0;

            int diff = Math.Abs(payrollLongCount - cacheLongCount);
            // Extra items are reported only when the cache list is longer than the payroll list.
            // Each cached item beyond the payroll count becomes its own "null vs value"
            // difference. For example, with payroll 2 and cache 5, the cached items at indexes 2,
            // 3 and 4 are reported. Extra payroll items are not reported here.
            int length = cacheLongCount - payrollLongCount;
            if (diff > 0 && payrollList != null &&
                length > 0)
            {
                for (int i = 0; i < length; i++)
                {
                    var value = cacheList[payrollLongCount + i];
                    Difference difference = new Difference
                    {
                        PropertyName = propertyName,
                        Object1Value = "null",
                        Object2Value = StringValue(value),
                        Object1 = null,
                        Object2 = value,
                        Object1TypeName = "null",
                        Object2TypeName = typeof(T).ToString(),
                        ParentObject1 = payrollList,
                        ParentObject2 = cacheList
                    };
                    differences.Add(difference);
                }
            }

            if (propertyList != null && payrollList != null && cacheList != null)
            {
                // Items are paired by position, not by any key, so reordering either list reports
                // field differences between unrelated items. Only the first min(count) pairs are
                // compared. For example, with counts 3 and 5, indexes 0 to 2 are compared.
                var minCount = Math.Min(payrollList.Count, cacheList.Count);
                for (int i = 0; i < minCount; i++)
                {
                    List<Difference> differenceList = HasDifference(
                        payrollList[i],
                        cacheList[i],
                        propertyList,
                        propertyName);
                    differences.AddRange(differenceList);
                }
            }

            return differences;
        }

        private static IEnumerable<Difference> CompareAddress(Address payrollAddress, Address cacheAddress)
        {
            List<string> propertyList = new List<string>
            {
                "Country",
                "CountryCode",
                "Line1",
                "Line2",
                "Line3",
                "Line4",
                "Line5",
                "Postcode"
            };

            return HasDifference(payrollAddress, cacheAddress, propertyList, "Address");
        }

        private static List<Difference> HasDifference<T>(
            T payrollValue,
            T cacheValue,
            IEnumerable<string> propertyList,
            string propertyName)
        {
            List<Difference> differences = new List<Difference>();
            // When either DTO is null there is nothing to compare field by field. A null on the
            // payroll side alone is reported by the caller through CheckNullDto.
            if (payrollValue == null || cacheValue == null)
            {
                return differences;
            }

            foreach (string property in propertyList)
            {
                object propertyValue1 = ObtainProperty(payrollValue, property);
                object propertyValue2 = ObtainProperty(cacheValue, property);
                if (AreEqual(propertyValue1, propertyValue2))
                {
                    continue;
                }

                // This reports a field that is null on the payroll side but set in the cache. A
                // field that is set on the payroll side and null in the cache falls through to the
                // branches below.
                List<Difference> dtoDifferences = CheckNullDto(propertyValue1, propertyValue2, property);
                if (dtoDifferences.Count > 0)
                {
                    differences.AddRange(dtoDifferences);
                    continue;
                }

                // The type name is taken from the payroll value. CheckNullDto above has already
                // returned for the case where the payroll value is null and the cache value is
                // not, but a non-null payroll value with a null cache value still reaches here.
                string typeName = propertyValue1.GetType().Name;

                // String lists are compared as sets through the null property list, and then skip
                // the type-name dispatch below.
                if (propertyValue1 is IEnumerable<string> || propertyValue2 is IEnumerable<string>)
                {
                    List<Difference> differenceList = HasDifferenceListBased(
                        propertyValue1 as List<string>,
                        propertyValue2 as List<string>,
                        null,
                        property);
                    differences.AddRange(differenceList);
                    continue;
                }

                if (propertyValue1 is IEnumerable<Common.ServiceType> || propertyValue2 is IEnumerable<Common.ServiceType>)
                {
                    List<Difference> differenceList = HasDifferenceListBased(
                        propertyValue1 as List<Common.ServiceType>,
                        propertyValue2 as List<Common.ServiceType>,
                        null,
                        property);
                    differences.AddRange(differenceList);
                    continue;
                }

                // handle comparisons for salary, differences are handled within the DTO and returned as part of the list
                if (typeName == typeof(Salary).Name)
                {
                    IEnumerable<Difference> salaryDifferences = GetSalaryDifferences(
                        (Salary)propertyValue1,
                        (Salary)propertyValue2,
                        property);
                    differences.AddRange(salaryDifferences);
                }
                // handle comparisons for department, differences are handled within the DTO and returned as part of the list
                else if (typeName == typeof(Department).Name)
                {
                    IEnumerable<Difference> departmentDifferences = GetDepartmentDifferences(
                        (Department)propertyValue1,
                        (Department)propertyValue2,
                        property);
                    differences.AddRange(departmentDifferences);
                }
                // handle comparisons for StarterChecklist, differences are handled within the DTO and returned as part of the list
                else if (typeName == typeof(StarterChecklist).Name)
                {
                    IEnumerable<Difference> checklistDifferences = GetStarterChecklistDifferences(
                        (StarterChecklist)propertyValue1,
                        (StarterChecklist)propertyValue2,
                        property);
                    differences.AddRange(checklistDifferences);
                }
                // handle comparisons for P45, differences are handled within the DTO and returned as part of the list
                else if (typeName == typeof(P45).Name) 
                {
                    IEnumerable<Difference> checklistDifferences = GetP45Differences(
                        (P45)propertyValue1,
                        (P45)propertyValue2,
                        property);
                    differences.AddRange(checklistDifferences);
                }
                // handle comparisons for Pension[], differences are handled within the DTO and returned as part of the list
                else if (typeName == typeof(Pension[]).Name)
                {
                    IEnumerable<Difference> differenceList = GetPensionArrayDifferences(
                        (Pension[])propertyValue1,
                        (Pension[])propertyValue2,
                        property);
                    differences.AddRange(differenceList);
                }
                // handle comparisons for Pension, differences are handled within the DTO and returned as part of the list
                else if (typeName == typeof(Pension).Name)
                {
                    IEnumerable<Difference> pensionChecklistDifferences = GetPensionDifferences(
                        (Pension)propertyValue1,
                        (Pension)propertyValue2,
                        property);
                    differences.AddRange(pensionChecklistDifferences);
                }
                // handle comparisons for BankAccount, differences are handled within the DTO and returned as part of the list
                else if (typeName == typeof(BankAccount).Name)
                {
                    IEnumerable<Difference> bankAccountDifferences = GetBankAccountDifferences(
                        (BankAccount)propertyValue1,
                        (BankAccount)propertyValue2,
                        property);
                    differences.AddRange(bankAccountDifferences);
                }
                // handle comparisons for Bank, differences are handled within the DTO and returned as part of the list
                else if (typeName == typeof(Bank).Name)
                {
                    IEnumerable<Difference> bankDifferences = GetBankDifferences(
                        (Bank)propertyValue1,
                        (Bank)propertyValue2,
                        property);
                    differences.AddRange(bankDifferences);
                }
                else
                {
                    // Any other type is reported as one difference for the whole property.
                    // ChildPropertyName keeps the enclosing DTO's name, for example "Employments".
                    Difference difference = new Difference
                    {
                        PropertyName = property,
                        Object1Value = StringValue(propertyValue1),
                        Object2Value = StringValue(propertyValue2),
                        Object1 = propertyValue1,
                        Object2 = propertyValue2,
                        Object1TypeName = TypeName(propertyValue1),
                        Object2TypeName = TypeName(propertyValue2),
                        ParentObject1 = payrollValue,
                        ParentObject2 = cacheValue,
                        ChildPropertyName = propertyName
                    };
                    differences.Add(difference);
                }
            }

            return differences;
        }

        private static List<Difference> CompareTopLevelDto<T>(
            Person payrollPerson,
            Person cachePerson,
            string propertyName,
            IEnumerable<string> dtoPropertyList)
        {
            // The direct casts throw InvalidCastException if the property holds a value of a
            // different type. A missing property gives null, which the cast accepts only when T is
            // a reference or nullable type.
            T payrollValue = (T)ObtainProperty(payrollPerson, propertyName);
            T cacheValue = (T)ObtainProperty(cachePerson, propertyName);
            // This re-reads the same properties to apply the "payroll null, cache present" rule
            // before comparing field by field.
            List<Difference> differences = CheckNullDifferences(payrollPerson, cachePerson, propertyName);
            if (differences.Count > 0)
            {
                return differences;
            }

            return HasDifference(payrollValue, cacheValue, dtoPropertyList, propertyName);
        }

        private static IEnumerable<Difference> GetSalaryDifferences(
            Salary payrollSalary,
            Salary cacheSalary,
            string propertyName)
        {
            List<string> propertyList = new List<string>
            {
                "Basic",
                "ContractedHours",
                "ContractedHoursFrequency",
                "Frequency"
            };
            return GetDtoDifference(payrollSalary, cacheSalary, propertyList, propertyName);
        }

        private static IEnumerable<Difference> GetDepartmentDifferences(
            Department payrollDepartment,
            Department cacheDepartment,
            string propertyName)
        {
            List<string> propertyList = new List<string>
            {
                "Reference",
                "DepartmentReference",
                "DepartmentName"
            };
            return GetDtoDifference(payrollDepartment, cacheDepartment, propertyList, propertyName);
        }

        private static IEnumerable<Difference> GetStarterChecklistDifferences(
            StarterChecklist payrollStarterChecklist,
            StarterChecklist cacheStarterChecklist,
            string propertyName)
        {
            List<string> propertyList = new List<string>
            {
                "HasStudentLoan",
                "HasPostgraduateLoan",
                "NewEmploymentStartDate",
                "Statement",
                "StudentLoanPlanType"
            };
            return GetDtoDifference(payrollStarterChecklist, cacheStarterChecklist, propertyList, propertyName);
        }

        private static IEnumerable<Difference> GetP45Differences(
            P45 payrollP45,
            P45 cacheP45,
            string propertyName)
        {
            List<string> propertyList = new List<string>
            {
                "HasStudentLoan",
                "StudentLoanPlanType",
                "HasPostgraduateLoan",
                "NewEmploymentStartDate",
                "Statement",
                "P45Gross",
                "P45Tax",
                "PreviousEmploymentEndDate",
                "PreviousEmploymentTaxCode",
                "PreviousEmploymentTaxDistrict",
                "PreviousEmploymentTaxReference",
                "PreviousEmploymentWeek1Basis"
            };
            return GetDtoDifference(payrollP45, cacheP45, propertyList, propertyName);
        }

        private static IEnumerable<Difference> GetPensionDifferences(
            Pension payrollPension,
            Pension cachePension,
            string propertyName)
        {
            return GetDtoDifference(payrollPension, cachePension, PensionPropertyList, propertyName);
        }

        private static IEnumerable<Difference> GetBankAccountDifferences(
            BankAccount payrollBankAccount,
            BankAccount cacheBankAccount,
            string propertyName)
        {
            List<string> propertyList = new List<string>
            {
                "AccountType",
                "Name",
                "InternationalBankAccountNumber",
                "SortCode",
                "AccountNumber",
                "RollNumber",
                "BacsReference"
            };
            List<Difference> bankAccountDifferences = GetDtoDifference(payrollBankAccount, cacheBankAccount, propertyList, propertyName);

            // The Bank is not in the property list above; it is compared separately here. That way
            // a null payroll bank is reported once as a null difference instead of going on to the
            // nested comparison.
            List<Difference> bankDifferences = CheckNullDto(payrollBankAccount.Bank, cacheBankAccount.Bank, "Bank");
            if (bankDifferences.Count > 0)
            {
                bankAccountDifferences.AddRange(bankDifferences);
            }
            else
            {
                IEnumerable<Difference> bankDifferenceList = GetBankDifferences(
                    payrollBankAccount.Bank,
                    cacheBankAccount.Bank,
                    "Bank");
                bankAccountDifferences.AddRange(bankDifferenceList);
            }

            return bankAccountDifferences;
        }

        private static IEnumerable<Difference> GetBankDifferences(
            Bank payrollBank,
            Bank cacheBank,
            string propertyName)
        {
            List<string> propertyList = new List<string>
            {
                "Name",
                "BankIdentifierCode"
            };

            List<Difference> bankDifferences =
                GetDtoDifference(payrollBank, cacheBank, propertyList, propertyName);

            // GetDtoDifference has already returned nothing when the cached bank is null.
            // Returning here also avoids dereferencing cacheBank.Address below.
            if (cacheBank == null)
            {
                return bankDifferences;
            }

            List<Difference> addressDifferences = CheckNullDto(payrollBank.Address, cacheBank.Address, "Address");
            if (addressDifferences.Count > 0)
            {
                bankDifferences.AddRange(addressDifferences);
            }
            else
            {
                IEnumerable<Difference> addressDifferenceList = CompareAddress(payrollBank.Address, cacheBank.Address);
                bankDifferences.AddRange(addressDifferenceList);
            }
            
            // Null telephone lists are treated as empty, so a missing list against an empty list
            // gives no difference. These differences carry the bank's property name, not
            // "TelephoneNumbers".
            List<TelephoneNumber> lhsList = payrollBank.TelephoneNumbers != null
                ? payrollBank.TelephoneNumbers.ToList()
                : new List<TelephoneNumber>();
            List<TelephoneNumber> rhsList = cacheBank.TelephoneNumbers != null
                ? cacheBank.TelephoneNumbers.ToList()
                : new List<TelephoneNumber>();
            List<Difference> telephoneNumberDifferences = HasDifferenceListBased(
                lhsList,
                rhsList,
                TelephoneNumberDtoPropertyList,
                propertyName);
            bankDifferences.AddRange(telephoneNumberDifferences);

            return bankDifferences;
        }

        private static IEnumerable<Difference> GetPensionArrayDifferences(
            IEnumerable<Pension> payrollPensions,
            IEnumerable<Pension> cachePensions,
            string propertyName)
        {
            List<string> propertyList = new List<string>
            {
                "Description",
                "StartDate",
                "EndDate"
            };

            var payrollList = payrollPensions.ToList();
            var cacheList = cachePensions?.ToList();
            return HasDifferenceListBased(payrollList, cacheList, propertyList, propertyName);
        }

        private static List<Difference> GetDtoDifference<T>(
            T payrollValue,
            T cacheValue, 
            IEnumerable<string> propertyList,
            string propertyName)
        {
            List<Difference> differenceList = new List<Difference>();
            // A null cached DTO reports nothing, matching CheckNullDto's rule that only a null
            // payroll value against a present cached value counts.
            if (cacheValue == null)
            {
                return differenceList;
            }

            List<Difference> nullDtoDifferences = CheckNullDto(payrollValue, cacheValue, propertyName);
            if (nullDtoDifferences.Count > 0)
            {
                differenceList.AddRange(nullDtoDifferences);
                return differenceList;
            }

            differenceList.AddRange(propertyList.Select(propName => new
                {
                    propName,
                    propertyValue1 = ObtainProperty(payrollValue, propName)
                })
                .Select(c => new
                {
                    c.propName,
                    c.propertyValue1,
                    propertyValue2 = ObtainProperty(cacheValue, c.propName)
                })
                .Where(c => !AreEqual(c.propertyValue1, c.propertyValue2))
                .Select(c => new Difference
                {
                    PropertyName = propertyName + "." + c.propName,
                    Object1Value = StringValue(c.propertyValue1),
                    Object2Value = StringValue(c.propertyValue2),
                    Object1 = c.propertyValue1,
                    Object2 = c.propertyValue2,
                    Object1TypeName = TypeName(c.propertyValue1),
                    Object2TypeName = TypeName(c.propertyValue2),
                    ParentObject1 = payrollValue,
                    ParentObject2 = cacheValue
                }));

            return differenceList;
        }

        /// <summary>
        /// A null value is rendered as the text "null", so a real string "null" and a null value
        /// look the same in the output.
        /// </summary>
        private static string StringValue(object obj)
        {
            if (obj == null)
            {
                return "null";
            }

            return obj.ToString();
        }

        private static string TypeName(object obj)
        {
            if (obj == null)
            {
                return "null";
            }

            return obj.GetType().Name;
        }

        private static List<Difference> CheckNullDifferences(
            Person payrollPerson,
            Person cachePerson,
            string propertyName)
        {
            List<Difference> differences = new List<Difference>();
            object payrollValue = ObtainProperty(payrollPerson, propertyName);
            object cacheValue = ObtainProperty(cachePerson, propertyName);
            // A null cached value yields no differences, whatever the payroll side holds. Callers
            // rely on this to stop a missing cache entry from being reported as a change.
            if (cacheValue == null)
            {
                return differences;
            }

            List<Difference> nullDtoDifferences = CheckNullDto(payrollValue, cacheValue, propertyName);
            if (nullDtoDifferences.Count > 0)
            {
                differences.AddRange(nullDtoDifferences);
            }

            return differences;
        }

        private static List<Difference> CheckNullDto<T>(T payrollValue, T cacheValue, string propertyName)
        {
            List<Difference> differenceList = new List<Difference>();
            // A difference is reported only when the payroll value is null and the cached value is
            // not. Both null, both present, or a payroll value with a null cached value all return
            // an empty list, so a value missing from the cache is never flagged here.
            if (cacheValue == null || payrollValue != null) 
            {
                return differenceList;
            }

            Difference difference = new Difference
            {
                PropertyName = propertyName,
                Object1Value = StringValue(null),
                Object2Value = StringValue(cacheValue),
                Object1 = null,
                Object2 = cacheValue,
                Object1TypeName = TypeName(null),
                Object2TypeName = TypeName(cacheValue),
                ParentObject1 = null,
                ParentObject2 = null
            };
            differenceList.Add(difference);

            return differenceList;
        }

        private static bool AreEqual(object obj1, object obj2)
        {
            // Reference equality catches the case where both are null, and also the same instance.
            // Otherwise the payroll value's own Equals decides, so types without value equality
            // compare by reference.
            if (obj1 == obj2) return true;
            if (obj1 == null) return false;
            return obj1.Equals(obj2);
        }

        private static List<Difference> CompareObject<T>(
            Person payrollPerson,
            Person cachePerson,
            string propertyName)
        {
            List<Difference> differences = new List<Difference>();
            List<Difference> diffNullList = CheckNullDifferences(payrollPerson, cachePerson, propertyName);
            if (diffNullList.Count > 0)
            {
                return diffNullList;
            }

            object payrollObject = ObtainProperty(payrollPerson, propertyName);
            // This cast throws if the property's runtime type is not T, so the type argument must
            // match the Person property exactly. A nullable enum that holds a value boxes as the
            // enum itself.
            T payrollValue = payrollObject == null ? default(T) : (T)payrollObject;

            // Gender and MaritalStatus are read directly off the cached person, so adding another
            // nullable field here means adding a matching check. When the cached value has no
            // value, nothing is reported, even if the payroll side has one.
            if (!cachePerson.Gender.HasValue && propertyName == "Gender")
            {
                return differences;
            }

            if (!cachePerson.MaritalStatus.HasValue && propertyName == "MaritalStatus")
            {
                return differences;
            }

            object cacheObject = ObtainProperty(cachePerson, propertyName);
            T cacheValue = cacheObject == null ? default(T) : (T)cacheObject;
            // If either side is null, the result is "no difference", so a value cleared on one
            // side only is not reported by this method. For a value type such as DateTime or bool,
            // default(T) is never null, so this check only filters reference types such as string.
            if (payrollValue == null || cacheValue == null)
            {
                return differences;
            }

            if (AreEqual(payrollValue, cacheValue))
            {
                return differences;
            }

            string typeName = typeof(T).ToString();
            Difference difference = new Difference
            {
                PropertyName = propertyName,
                Object1Value = StringValue(payrollValue),
                Object2Value = StringValue(cacheValue),
                Object1 = payrollValue,
                Object2 = cacheValue,
                Object1TypeName = typeName,
                Object2TypeName = typeName,
                ParentObject1 = payrollPerson,
                ParentObject2 = cachePerson
            };
            differences.Add(difference);
            return differences;
        }
    }
}
