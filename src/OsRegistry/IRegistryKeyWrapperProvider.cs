/*
 * Factory contract that opens a local-machine registry subkey as an IRegistryKeyWrapper.
 */
namespace CommonUtils.OsRegistry
{
    public interface IRegistryKeyWrapperProvider
    {
        IRegistryKeyWrapper OpenLocalMachineSubKey(string keyPath);
    }
}
