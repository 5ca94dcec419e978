/*
 * Options for opening the employee exclusions view; the settings view sets ReloadData.
 */
namespace AE.UI.ViewModels
{
    public class EmployeeExclusionArguments
    {
        public int[] EmployeeReferences { get; set; }
        public bool ReloadData { get; set; }
    }
}
