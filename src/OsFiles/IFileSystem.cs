/*
 * Interface for file and directory work: creating, copying, reading, writing and deleting files,
 * existence checks, copying and deleting directory trees, searching for files by pattern,
 * replacing text inside a file, computing an MD5 string, building a Uri from a path, and reading
 * the version, extension id and catalog file from an INF file.
 */
using System;
using System.IO;

namespace CommonUtils.OsFiles
{
    public interface IFileSystem
    {
        /// <summary>
        /// The close flag defaults to false; a FileStream is returned either way.
        /// </summary>
        FileStream FileCreate(string path, bool close = false);
        void FileCopy(string sourceFileName, string destFileName, bool overwrite);
        bool FileExists(string path);
        void DeleteFile(string path);
        byte[] FileReadAllBytes(string path);
        string FileReadAllText(string path);
        void FileWriteAllBytes(string path, byte[] bytes);

        bool ReplaceStringInFile(string filename, string search, string replace);

        string CalculateMD5(string filename);
        Uri GetUri(string path);

        void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs);
        bool DirectoryExists(string path);
        DirectoryInfo CreateDirectory(string path);
        /// <summary>
        /// This overload also applies a DirectorySecurity access-control descriptor to the new
        /// directory.
        /// </summary>
        DirectoryInfo CreateDirectory(string path, System.Security.AccessControl.DirectorySecurity directorySecurity);
        void DeleteDirectory(string path, bool recursive);
        string[] GetFilesFromDirectory(string path, string searchPattern, SearchOption searchOption);

        string GetVersionFromINF(string path);
        string GetExtensionIDFromINF(string path);
        string GetCatalogFileFromINF(string path);
    }
}
