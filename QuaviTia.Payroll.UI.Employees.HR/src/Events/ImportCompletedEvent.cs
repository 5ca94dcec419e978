/*
 * Prism event with no payload that signals a completed import.
 */
using System.Runtime.CompilerServices;
using Prism.Events;
namespace QuaviTia.Payroll.UI.Employees.HR.Events
{
	public class ImportCompletedEvent : PubSubEvent
	{
	}
}
