// Stand-in for the Crestron.SimplSharp threading classes of the control processor's runtime.
// Only the members the module calls, built on .NET's own primitives.
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CCriticalSection
    {
    }

    public class CEvent
    {
        readonly AutoResetEvent handle = new AutoResetEvent(false);

        public void Close()
        {
            handle.Close();
        }

        public bool Reset()
        {
            return handle.Reset();
        }

        public bool Set()
        {
            return handle.Set();
        }

        public bool Wait(int timeOutInMs)
        {
            return handle.WaitOne(timeOutInMs);
        }
    }

    public class CMutex
    {
        readonly Mutex mutex = new Mutex();

        public void Close()
        {
            mutex.Close();
        }

        public void ReleaseMutex()
        {
            mutex.ReleaseMutex();
        }

        public bool WaitForMutex()
        {
            return mutex.WaitOne();
        }
    }
}
