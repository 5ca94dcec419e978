/*
 * Registers one creation delegate for each of five Payments entity types, so that asking the base
 * NavigationFactory for one of them builds the matching navigation class. Each delegate wraps its
 * first argument in a new PaymentsServicesDataProxy and passes its second argument through
 * unchanged.
 */
using Payments.DomainServices;
using Payments.DomainServices.Projections;
using Payments.DomainServices.Navigation;
using Payments.AppServices.DataProxies;
using SDK.AppServices;
using SDK.DomainServices;

namespace Payments.AppServices
{
    public class PaymentsNavigationFactory:NavigationFactory
    {
        public PaymentsNavigationFactory(ICommonContext context) : base(context)
        {
        }

        protected override void RegisterCreateMethods()
        {
                // Each delegate builds a new proxy, so no proxy is shared between navigation
                // instances.
                Register(typeof(Company),(c,p)=>new CompanyNavigation(new PaymentsServicesDataProxy(c),p));
                Register(typeof(Payee),(c,p)=>new PayeeNavigation(new PaymentsServicesDataProxy(c),p));                 
                Register(typeof(EmployeePayee),(c,p)=>new EmployeePayeeNavigation(new PaymentsServicesDataProxy(c),p));
                Register(typeof(Batch),(c,p)=>new BatchNavigation(new PaymentsServicesDataProxy(c),p));
                Register(typeof(Payment),(c,p)=>new PaymentNavigation(new PaymentsServicesDataProxy(c),p));
                
        }
    }
}
