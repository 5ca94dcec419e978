/*
 * Prism event with no payload that signals completed data rejection.
 */
using System.Runtime.CompilerServices;
using Prism.Events;
namespace QuaviTia.Payroll.UI.Employees.HR.Events
{
	public class RejectDataCompletedEvent : PubSubEvent
	{
	}
}
