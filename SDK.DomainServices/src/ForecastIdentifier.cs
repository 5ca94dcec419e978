/*
 * Composite key for a forecast row: ByDepartment, EmployeeFilter, DeptCCRef and PaymentReference
 * map to columns and together decide equality, hashing and cloning. ProjectionType and
 * ConcurrencyToken are carried along but left out of all three, so two keys that differ only there
 * are equal and a clone resets them to defaults.
 */
namespace SDK.DomainServices
{
  using SDK.DomainServices.Interfaces;
  using SDK.CrossCutting;

  public class ForecastIdentifier : IParentIdentifier
  {
    public string ProjectionType { get; set; }

    public int ConcurrencyToken { get; set; }

    [AccessColumnSource("ByDepartment")]
    public bool ByDepartment { get; set; }

    [AccessColumnSource("EmployeeFilter")]
    public byte EmployeeFilter { get; set; }

    [AccessColumnSource("DeptCCRef")]
    public string DeptCCRef { get; set; }

    [AccessColumnSource("PaymentReference")]
    public int PaymentReference { get; set; }

    /// <summary>
    /// Always reads as -1 and ignores any value written.
    /// </summary>
    public int AutoNumber { get { return -1; } set { } }

    public virtual object Clone()
    {
			return new ForecastIdentifier
      {
				ByDepartment = ByDepartment,
				EmployeeFilter = EmployeeFilter,
				DeptCCRef = DeptCCRef,
				PaymentReference = PaymentReference
			};
    }

		public override int GetHashCode()
		{
			int hashCode = 37;
			Entity.Hash(ref hashCode, ByDepartment);
			Entity.Hash(ref hashCode, EmployeeFilter);
			Entity.Hash(ref hashCode, DeptCCRef);
			Entity.Hash(ref hashCode, PaymentReference);
			return hashCode;
		}

    /// <summary>
    /// Returns 0 for null, otherwise the object's own hash code.
    /// </summary>
    private int Hash(object obj)
		{
			if (obj == null)
			{
				return 0;
			}
			return obj.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			ForecastIdentifier identifier = obj as ForecastIdentifier;
      if (identifier == null)
			{
				return false;
			}
			else
			{
				if (ByDepartment != identifier.ByDepartment)
				{
					return false;
				}
				if (EmployeeFilter != identifier.EmployeeFilter)
				{
					return false;
				}
				// String inequality compares contents ordinally, so two null DeptCCRef values
				// count as equal.
				if (DeptCCRef != identifier.DeptCCRef)
				{
					return false;
				}
				if (PaymentReference != identifier.PaymentReference)
				{
					return false;
				}
				return true;
			}
		}
  }
}
