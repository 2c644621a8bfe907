/*
 * Worker thread body that keeps calling Update on the listen socket passed as its first argument
 * until the thread is asked to stop.
 */
using utilCommon;

namespace netCommon
{
	public class ProcessThread : utilThread
	{
		public ProcessThread(params object[] arg)
			: base(arg)
		{
		}

		public override void Do(object[] p)
		{
			netTcpListenSocket pSocket = (netTcpListenSocket)p[0];
			if (pSocket == null)
				return;
			while (!IsStop())
				pSocket.Update();
		}
	}
}
