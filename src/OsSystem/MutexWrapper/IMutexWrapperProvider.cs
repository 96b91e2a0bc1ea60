/*
 * Factory for IMutexWrapper instances, optionally initially owned and named, matching the
 * System.Threading.Mutex constructor overloads.
 */
namespace CommonUtils.OsSystem.MutexWrapper
{
    public interface IMutexWrapperProvider
    {
        IMutexWrapper GetMutexWrapper();
        IMutexWrapper GetMutexWrapper(bool initiallyOwned);
        IMutexWrapper GetMutexWrapper(bool initiallyOwned, string name);
    }
}
