namespace Payments.DomainServices.Interfaces
{
    using SDK.DomainServices.Interfaces;
    using Payments.DomainServices;
    using SDK.DomainServices;
    using System;
    using Payments.DomainServices.Interfaces.DataProxy;
    using Payments.DomainServices.Projections;
    using ICollection = System.Collections.Generic.ICollection<Payments.DomainServices.Projections.PayeeBankAccount>;

    public interface IPayeeService : IDomainService, IDisposable
    {
        System.Collections.Generic.ICollection<Payee> GetAllPayees();
        System.Collections.Generic.ICollection<Payee> GetPayeesByType(CreditorType payeeType);
        Payee GetPayee(PaymentsCreditorIdentifier id);
        Payee CreatePayee(Payee payee);
        PayeeBankAccount CreatePayeeBankAccount(PayeeBankAccount bankAccount);

        void UpdatePayee(Payee payee);
        /// <summary>
        /// The other argument supplies the values applied to payee, which lets any IPayee source
        /// update a stored payee.
        /// </summary>
        void UpdatePayee(Payee payee, IPayee other);
        void DeletePayee(Payee payee);
        /// <summary>
        /// params allows zero or more refs to be passed, or an array.
        /// </summary>
        System.Collections.Generic.ICollection<EmployeePayee> GetEmployeePayeeData(params int[] refs);

        CompanyPayee GetCompanyPayeeData();

        /// <summary>
        /// Updates the association between an Payees (either Employee or Company) and its relevant payments payee object, 
        /// which is written into the Payment datasets for its entire lifetime. This method is used when backward creating Payee objects,
        /// or when a backward created Payee already has an association - so we record the old association 
        /// and add it to the history dataset.
        /// </summary>
        void UpdatePayeeAssociation(IPayee payee, string oldSagePaymentsPayeeID = null);
        IPayeeAssociation GetAssociation(Payee payee);
    }
}
