/*
 * Connect uses CRunner.Current, so it works only while a runner polls on this thread.
 */
using System;

namespace RENVOTIX
{
	public class CService<T> : IService where T : CServiceFrontend
	{
		public CService(Func<CService<T>, T> cbNewFrontend)
		{
			m_cbNewFrontend = cbNewFrontend;
		}

		public T Connect()
		{
			return CRunner.Current.Connect(this, m_cbNewFrontend);
		}

		private Func<CService<T>, T> m_cbNewFrontend;
	}
}
