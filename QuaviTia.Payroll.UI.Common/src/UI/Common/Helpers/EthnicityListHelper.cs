/*
 * Lists the Description text of each EthnicOrigin member in Enum.GetNames order, with an empty
 * string for any member lacking one; the list is rebuilt on every read.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.UI.Common.Helpers
{
    public class EthnicityListHelper
    {
        public static List<string> Ethnicities
        {
            get
            {

                var ethnicityList = new List<string>();
                System.Type enumType = typeof(EthnicOrigin);
                foreach (string value in System.Enum.GetNames(enumType))
                {
                    ethnicityList.Add(EnumDescriptionHelper.GetDescription(enumType.GetField(value)));
                }
                return ethnicityList;
            }
        }
    }
}
