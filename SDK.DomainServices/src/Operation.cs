/*
 * Cancel flag guarded by a lock. Push sets it; Pop returns it and clears it in one step, so
 * repeated pushes before a Pop count once.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class Operation : IOperation
	{
		private readonly object _padlock = new object();

		private bool _cancelRequest = false;

		public void PushCancelRequest()
		{
			lock (_padlock)
			{
				_cancelRequest = true;
			}
		}

		public bool PopCancelRequest()
		{
			lock (_padlock)
			{
				bool cancel = _cancelRequest;
				_cancelRequest = false;
				return cancel;
			}
		}
	}
}
