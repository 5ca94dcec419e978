  using SDK.DomainServices;
  using SDK.DomainServices.Interfaces;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters payment types by reference.
    /// </summary>
    public class PaymentTypeEntitySpecification : CompositeSpecification<PaymentTypeEntity>
    {
      /// <summary>
      /// Adds the specification that the PaymentTypeEntity must be for a specific payment reference.
      /// </summary>
      /// <param name="reference">
      /// The PaymentTypeIdentifier to match.
      /// </param>
      /// <returns>
      /// The PaymentTypeEntitySpecification parameter as it is passed in.
      /// </returns>
      public PaymentTypeEntitySpecification WithPaymentReference(int reference)
      {
        // Compared with UID.PaymentReference.
        this.AndExpression(arg => ((PaymentTypeIdentifier)arg.UID).PaymentReference == reference, "WithPaymentReference", reference);

        return this;
      }
    }
  }
