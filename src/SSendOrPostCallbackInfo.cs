/*
 * Pairs a posted callback with its state until Poll invokes it.
 */
using System.Threading;

namespace RENVOTIX
{
	internal struct SSendOrPostCallbackInfo
	{
		public SendOrPostCallback callback;

		public object state;
	}
}
