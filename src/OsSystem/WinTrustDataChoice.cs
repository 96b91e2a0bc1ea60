/*
 * Selects which kind of object a WinTrust data structure describes, numbered from one.
 */
namespace CommonUtils.OsSystem
{
    internal enum WinTrustDataChoice : uint
    {
        File = 1,
        Catalog = 2,
        Blob = 3,
        Signer = 4,
        Certificate = 5
    }
}
