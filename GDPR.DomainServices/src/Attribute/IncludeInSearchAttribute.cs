/*
 * Marks a member for search, giving it a display label and a CheckType (Contains, Equals or
 * SpecialFullName) that defaults to Contains.
 */
using System;

namespace GDPR.DomainServices.Attribute
{
    public class IncludeInSearchAttribute : System.Attribute
    {
        public string DisplayName
        {
            get;
            set;
        }

        public CheckType CheckType
        {
            get;
            set;
        }

        public IncludeInSearchAttribute(string displayName = "", CheckType checkType = CheckType.Contains)
        {
            DisplayName = displayName;
            CheckType = checkType;
        }

        /// <summary>
        /// This overload never sets DisplayName, so it stays null, while the other constructor's
        /// default leaves an empty string.
        /// </summary>
        public IncludeInSearchAttribute(CheckType checkType)
        {
            CheckType = checkType;
        }
    }

    public enum CheckType
    {
        Contains,
        Equals,
        SpecialFullName
    }
}
