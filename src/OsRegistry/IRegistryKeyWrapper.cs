/*
 * Registry key abstraction: opens subkeys under the local machine hive or under this key, and
 * reports whether it is null.
 */
namespace CommonUtils.OsRegistry
{
    public interface IRegistryKeyWrapper
    {
        IRegistryKeyWrapper? OpenLocalMachineSubKey(string keyPath);
        IRegistryKeyWrapper? OpenSubKey(string keyPath);
        bool IsNull();
    }
}
