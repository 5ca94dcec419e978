/*
 * Two diary layouts, stored as 0 and 1 by declaration order.
 */
using System;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  public enum DiaryStyle
  {
    DaysOfMonth,
    DaysOfWeek
  }
}
