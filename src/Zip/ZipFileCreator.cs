using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace MeetRegister.Zip
{
    /// <summary>
    /// Builds a zip archive in memory. Either WriteToFile or ToBytes finalises it, and the instance
    /// cannot be used after either call.
    /// </summary>
    internal class ZipFileCreator
    {
        private readonly MemoryStream _memoryZip;
        private readonly ZipArchive _zipArchive;

        public ZipFileCreator()
        {
            _memoryZip = new MemoryStream();
            // leaveOpen is true so disposing the archive writes the central directory without
            // closing the MemoryStream that is read afterwards.
            _zipArchive = new ZipArchive(_memoryZip, ZipArchiveMode.Create, true);
        }

        public void AddEntryFromFile(string filePath)
        {
            string name = Path.GetFileName(filePath);
            // Entries go at the archive root under their file name. Two files with the same name
            // produce duplicate entries.
            _zipArchive.CreateEntryFromFile(filePath, name);
        }

        public void AddEntryFromString(string content, string entryName)
        {
            var zipEntry = _zipArchive.CreateEntry(entryName);

            using (Stream stream = zipEntry.Open())
            using (StreamWriter sw = new StreamWriter(stream))
            {
                // Written as UTF-8 without a byte-order mark, the StreamWriter default.
                sw.Write(content);
            }
        }

        /// <summary>
        /// Walks the tree with an explicit stack rather than recursion, so subfolders are visited
        /// in last-pushed-first order.
        /// </summary>
        public void AddEntryFromFolder(string sourceDirName, string enclosingDirName)
        {
            // Process the list of files found in the directory.
            // sourceDirName is the path to the folder to iterate
            // enclosingDirName is the folder name in the generated zip that will contain the content of sourceDirName
            // (null puts that content at the zip's root)
            Stack<string> directories = new Stack<string>();
            directories.Push(sourceDirName);

            do
            {
                string currentDir = directories.Pop();

                foreach (string filePath in Directory.GetFiles(currentDir))
                {
                    // The entry name (enter + file path) requires to replace '\' with '/' to create a readable zip file
                    string entryName = Path.Combine(enclosingDirName ?? string.Empty, filePath.Substring(sourceDirName.Length + 1));
                    // Example: source C:\meet, file C:\meet\a\b.txt and enclosing name out give
                    // entry out/a/b.txt. The Substring assumes sourceDirName has no trailing
                    // separator.
                    string zipEntryName = entryName.Replace("\\", "/");

                    // Process file, add it to zip
                    _zipArchive.CreateEntryFromFile(filePath, zipEntryName, CompressionLevel.Fastest);
                }

                // Process folders found in the directory
                foreach (string folderPath in Directory.GetDirectories(currentDir))
                {
                    directories.Push(folderPath);
                }
            } while (directories.Count > 0);
        }

        public void WriteToFile(string path)
        {
            // https://stackoverflow.com/q/22432858/1868294
            _zipArchive.Dispose(); // Dispose to finish writing in the stream

            File.WriteAllBytes(path, _memoryZip.ToArray()); // Write the stream to a file

            _memoryZip.Dispose();
        }

        public byte[] ToBytes()
        {
            // https://stackoverflow.com/q/22432858/1868294
            _zipArchive.Dispose(); // Dispose to finish writing in the stream

            // ToArray still works after the archive is disposed because the stream was left open.
            byte[] data = _memoryZip.ToArray();

            _memoryZip.Dispose();

            return data;
        }
    }
}
