/*
 * Supplies design-time employee lists built from DesignTimePayeeOperations.CreateDTO, adding a
 * random match percentage and a one-based employee reference to each entry. Reads block the
 * calling thread for three seconds and updates block it for two. Updating associations removes the
 * submitted payees from the payee operations' reconciled list, so later reads from that object no
 * longer include them.
 */
using System.Collections.Generic;
using System.Linq;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;
using System.Threading;

namespace SPS.UI.DesignTime
{
    public class DesignTimeEmployeeOperations:IEmployeeOperations
    {
        private System.Random _random = new System.Random();
        /// <summary>
        /// Resolved once, when this object is constructed. The as cast gives null unless the
        /// container's payments service returns a DesignTimePayeeOperations.
        /// </summary>
        private DesignTimePayeeOperations _dtpo = Common.UI.Services.ServiceContainer.Instance.Resolve  <IAppServicePayments>().PayeeOperations as DesignTimePayeeOperations;
        
        public IResult<ICollection<MatchablePayeeDTO>> GetAllEmployees()
        {
            var result = new List<MatchablePayeeDTO>();
            for (int i = 0; i < 20; i++)
            {
                result.Add(CreateEmployee(i));
            }
            // Simulate some delay
            Thread.Sleep(3000);
            return new DesignTimeResult<ICollection<MatchablePayeeDTO>>
            {
                Data = result
            };
        }

        public IResult<ICollection<MatchablePayeeDTO>> GetSuggestedEmployeePayeeMatches(PayeeDTO payee)
        {
            var result = new List<MatchablePayeeDTO>();
            // The payee's UID value sets the count: UID "3" gives three employees with references
            // 1, 2 and 3, and int.Parse throws if the value is not a whole number.
            for (var i = 0; i < int.Parse(payee.UID.Value); i++)
            {
                result.Add(CreateEmployee(i));
            }
            // Simulate some delay
            Thread.Sleep(3000);
            return new DesignTimeResult<ICollection<MatchablePayeeDTO>>
            {
                Data = result
            };
        }

        public IResult<ICollection<MatchablePayeeDTO>> GetSuggestedEmployeePayeeMatches(MatchablePayeeDTO payee)
        {
            var result = new List<MatchablePayeeDTO>();
            for (int i = 0; i < int.Parse(payee.UID.Value); i++)
            {
                result.Add(CreateEmployee(i));
            }

            // Simulate some delay
            Thread.Sleep(3000);
            return new DesignTimeResult<ICollection<MatchablePayeeDTO>>
            {
                Data = result
            };
        }
        
        private MatchablePayeeDTO CreateEmployee(int i)
        {
            var employee = _dtpo.CreateDTO(i, new MatchablePayeeDTO(),false);
            // The upper bound is exclusive, so percentages run from 0 to 100.
            employee.MatchPercentage = _random.Next(0, 101);
            employee.EmployeeReference = i + 1;
            return employee;
        }

        public IResult<ICollection<MatchablePayeeDTO>> UpdateEmployeePayeeAssociations(CommandOperation operation, ICollection<MatchablePayeeDTO> payees)
        {
            Thread.Sleep(2000);
            // Keeps only the reconciled payees whose UID matches none of the submitted ones, then
            // stores that filtered copy back. The input collection is returned as given.
            var uuids = payees.Select(p=>p.UID.Value);
            var list= _dtpo._reconciliePayees.Where(p=>!uuids.Contains(p.UID.Value) );
            _dtpo._reconciliePayees = list.ToList();
            return new DesignTimeResult<ICollection<MatchablePayeeDTO>>()
            {
                Data = payees
            };
        }
    }
    
}
