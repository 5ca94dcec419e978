/*
 * Carries up to three footer lines for binding, each a heading and subtext. Only the headings
 * raise PropertyChanged, through MvvmLight's Set. The HasXLineText flags are worked out on each
 * read and raise no notifications of their own.
 */
using GalaSoft.MvvmLight;

namespace AE.HillValley.Helpers
{
  public class GridFooterInfo : ObservableObject
  {
    private string _firstLineHeading;
    public string FirstLineHeading
    {
      get { return _firstLineHeading; }
      set { Set(() => FirstLineHeading, ref _firstLineHeading, value); }
    }
    /// <summary>
    /// A plain auto-property, so setting it after binding raises no change notification.
    /// </summary>
    public string FirstLineSubtext { get; set; }

    private string _secondLineHeading;
    public string SecondLineHeading
    {
      get { return _secondLineHeading; }
      set { Set(() => SecondLineHeading, ref _secondLineHeading, value); }
    }
    public string SecondLineSubtext { get; set; }

    private string _thirdLineHeading;
    public string ThirdLineHeading
    {
      get { return _thirdLineHeading; }
      set { Set(() => ThirdLineHeading, ref _thirdLineHeading, value); }
    }
    public string ThirdLineSubtext { get; set; }

    /// <summary>
    /// True when either part is non-empty: a null heading with subtext "x" gives true.
    /// </summary>
    public bool HasFirstLineText => (!string.IsNullOrEmpty(FirstLineHeading) || (!string.IsNullOrEmpty(FirstLineSubtext)));
    public bool HasSecondLineText => (!string.IsNullOrEmpty(SecondLineHeading) || (!string.IsNullOrEmpty(SecondLineSubtext)));
    public bool HasThirdLineText => (!string.IsNullOrEmpty(ThirdLineHeading) || (!string.IsNullOrEmpty(ThirdLineSubtext)));

  }
}
