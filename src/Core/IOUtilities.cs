/*
 * Directory helpers: one empties a folder but keeps the folder itself. The other copies a folder's
 * files, and optionally its subfolders recursively, into a destination that is created if it is
 * missing.
 */
using System.IO;

namespace MeetRegister.Core
{
    internal static class IOUtilities
    {
        internal static void DirectoryClean(string sourceDirName)
        {
            var dir = new DirectoryInfo(sourceDirName);

            foreach (var file in dir.GetFiles())
            {
                file.Delete();
            }

            foreach (var subdir in dir.GetDirectories())
            {
                subdir.Delete(true);
            }
        }

        internal static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            var dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            // Subfolders are listed before the destination is created, so a destination inside the
            // source is not picked up and copied into itself at this level.
            var dirs = dir.GetDirectories();

            Directory.CreateDirectory(destDirName);

            var files = dir.GetFiles();

            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                // Files that already exist in the destination are overwritten.
                file.CopyTo(temppath, true);
            }

            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }
    }
}
