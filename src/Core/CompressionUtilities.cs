/*
 * Builds zip archives on disk and returns the full path of each new archive.
 */
using System.IO;
using System.IO.Compression;

namespace MeetRegister.Core
{
    internal class CompressionUtilities
    {
        internal static string ZipFiles(string[] files, string zipFileName)
        {
            string destinationFile = Path.Combine(Path.GetTempPath(), zipFileName);

            if (File.Exists(destinationFile))
                File.Delete(destinationFile);

            // Returning inside the using disposes the archive first, so the file is complete when
            // the caller receives its path. Entries are flat and named by file name only.
            using (ZipArchive archive = ZipFile.Open(destinationFile, ZipArchiveMode.Create))
            {
                foreach (string file in files)
                {
                    archive.CreateEntryFromFile(file, Path.GetFileName(file));
                }

                return destinationFile;
            }
        }

        internal static string ZipFolder(string sourceFolderPath, string exportPath, string zipFileName, bool includeBaseDirectory)
        {
            var destinationFile = Path.Combine(exportPath, zipFileName);

            // NoCompression stores entries unchanged. CreateFromDirectory throws if the
            // destination already exists, whereas ZipFiles deletes an existing archive first.
            ZipFile.CreateFromDirectory(sourceFolderPath, destinationFile, CompressionLevel.NoCompression, includeBaseDirectory);

            return destinationFile;
        }
    }
}
