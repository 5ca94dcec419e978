namespace CalbeTro.Platform.Support.UI.View
{
    /// <summary>
    /// A view a presenter drives.
    /// </summary>
    public interface IView
    {
    }
}
