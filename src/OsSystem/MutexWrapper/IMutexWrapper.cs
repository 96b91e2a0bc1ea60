/*
 * Mutex abstraction with the System.Threading.Mutex operations: timed wait, release and dispose.
 */
namespace CommonUtils.OsSystem.MutexWrapper
{
    public interface IMutexWrapper
    {
        bool WaitOne(int millisecondsTimeout);
        void ReleaseMutex();
        void Dispose();
    }
}
