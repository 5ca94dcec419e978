namespace QuaviTia.Services.WebServices.Interfaces.Enums
{
    /// <summary>
    /// The NI category a starter gives on the portal's starter form; values start at 1 like the
    /// form's other enumerations.
    /// </summary>
    public enum NiCategory
    {
        CategoryA = 1,
        CategoryB,
        CategoryC,
        CategoryH,
        CategoryJ,
        CategoryL,
        CategoryM,
        CategoryS,
        CategoryINonCont,
        CategoryJNonCont,
        CategoryZeroRated,
        CategoryAZeroRated,
        CategoryHZeroRated,
        CategoryF,
        CategoryX,
        CategoryV,
        CategoryI
    }
}
