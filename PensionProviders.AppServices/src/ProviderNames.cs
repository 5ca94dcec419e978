/*
 * Shared provider name and reference strings, held as static readonly fields rather than
 * constants.
 */
namespace PensionProviders.AppServices {
    internal class ProviderNames
    {
		internal readonly static string TPP = "tpp";
		internal readonly static string TPP_INCORRECT = "Peoples Pension";
		internal readonly static string TPP_INCORRECT_BACKUP = "Peoples Pension Backup";
		internal readonly static string Nest = "nest";
	}
}
