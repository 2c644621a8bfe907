/*
 * Runs a worker thread that keeps calling Update on the listen socket passed as the first
 * constructor argument until the thread is told to stop.
 */
using netCommon;
using utilCommon;

namespace netCommon
{
    /// <summary>
    /// 처리용 쓰레드<br />
    /// do 함수로 부터 쓰레드에서 동작할 기능 구현.
    /// </summary>
    public class ProcessThread : utilThread
    {
        public ProcessThread(params object[] arg) : base(arg) { }
        public override void Do(object[] p)
        {
            // A direct cast throws if p[0] is another type; a null argument passes the cast and
            // ends the thread at once.
            var tcpListenSocket = (netTcpListenSocket)(p[0]);
            if (tcpListenSocket == null)
                return;
            while (!IsStop())
            {
                tcpListenSocket.Update();
            }
        }
    }
}
