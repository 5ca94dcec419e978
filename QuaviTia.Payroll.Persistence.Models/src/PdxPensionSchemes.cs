/*
 * Maps an integer Id to an optional PensionReference number and a PensionUid string.
 */
using System.Diagnostics.CodeAnalysis;
namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class PdxPensionSchemes
{
	public int Id { get; set; }

	public int? PensionReference { get; set; }

	public string PensionUid { get; set; }
}
