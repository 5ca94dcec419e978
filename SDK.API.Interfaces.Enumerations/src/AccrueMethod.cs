/*
 * Chooses whether an accrual is taken and, if so, whether it is a percentage of gross, a
 * percentage of holidayable gross or a fixed amount.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    [DefaultValue(AccrueMethod.NoAccrual)]
    public enum AccrueMethod
    {
        /// <summary>
        /// NoAccrual is 0, so default(AccrueMethod) agrees with the DefaultValue attribute.
        /// </summary>
        NoAccrual = 0,
        PercentageOfGrossAccrual = 1,
        PercentageOfHolidayableGrossAccrual = 2,
        AmountAccrual = 3
    }
}
