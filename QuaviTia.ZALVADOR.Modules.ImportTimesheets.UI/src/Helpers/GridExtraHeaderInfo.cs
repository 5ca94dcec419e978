namespace ImportTimesheets.UI.Helpers
{
  /// <summary>
  /// Heading, sub-text and link for an extra grid header; it raises no change notifications.
  /// </summary>
  public class GridExtraHeaderInfo
  {
    public string Heading { get; set; }
    public string SubText { get; set; }
    public string Uri { get; set; }
  }
}
