/*
 * Selects a diary layout; Abbreviated shares value 2 with LetterWriter, so the two can't be told
 * apart at run time.
 */
namespace SDK.DomainServices.Interfaces
{
    public enum DiaryStyle
    {
        DaysOfMonth,
        DaysOfWeek,
        LetterWriter = 2,
        WordProcessor = 3,
        Abbreviated = LetterWriter
    }
}
