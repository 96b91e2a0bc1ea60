/*
 * Directory abstraction: Init takes a path, and Exists, GetDirectories and GetFiles return
 * System.IO results.
 */
using System.IO;

namespace CommonUtils.OsFiles
{
    public interface IDirectoryInfoWrapper
    {
        void Init(string path);

        bool Exists();
        DirectoryInfo[] GetDirectories();
        FileInfo[] GetFiles();
    }
}
