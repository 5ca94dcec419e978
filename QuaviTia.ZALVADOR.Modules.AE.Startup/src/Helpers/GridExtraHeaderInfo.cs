/*
 * Holds a heading and sub-text pair for an extra header.
 */
namespace AE.HillValley.Helpers
{
  public class GridExtraHeaderInfo
  {
    public string Heading { get; set; }
    public string SubText { get; set; }
  }
}
