namespace DataServices.UI.Helpers
{
    /// <summary>The icon a Data Services message shows.</summary>
    public enum MessageBoxTypeEnum
    {
        Information,
        Warning,
        Error
    }
}
