/*
 * A response that carries one entitlement; its constructor sets State to Fail again after the base
 * constructor.
 */
namespace QuaviTia.SSDP.SLS.Core
{
    public class SLSEntitlementResponse : SLSResponse, ISLSEntitlementResponse
    {
        private SLSEntitlement _entitlement;

        public SLSEntitlementResponse()
            : base()
        {
            State = SLSResponseState.Fail;
        }

        public ISLSEntitlement Entitlement
        {
            get
            {
                if (_entitlement == null)
                    _entitlement = new SLSEntitlement();

                return _entitlement;
            }
            set
            {
                // The as cast stores null for any ISLSEntitlement that is not an SLSEntitlement,
                // so the getter then returns a new empty SLSEntitlement instead.
                _entitlement = value as SLSEntitlement;
            }
        }
    }
}
