// Stand-in for the SevenZip library (SevenZipSharp over 7-Zip's native 7z.dll), which can't be had here.
// It holds only what ConvertForm calls and writes ZIP archives through SharpZipLib.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;

namespace SevenZip
{
    public enum OutArchiveFormat
    {
        Zip
    }

    public enum CompressionLevel
    {
        None,
        Fast,
        Low,
        Normal,
        High,
        Ultra
    }

    public class FileNameEventArgs : EventArgs
    {
        public FileNameEventArgs(byte percentDone)
        {
            PercentDone = percentDone;
        }

        // Percent of all bytes done when the file starts.
        public byte PercentDone { get; private set; }
    }

    public class SevenZipCompressor
    {
        // 7-Zip's ZIP levels, by CompressionLevel.
        static readonly int[] zipLevels = { 0, 1, 3, 5, 7, 9 };

        public OutArchiveFormat ArchiveFormat { get; set; }
        public CompressionLevel CompressionLevel { get; set; } = CompressionLevel.Normal;
        // When true, no FileCompressionStarted events are raised.
        public bool FastCompression { get; set; }
        // Applies to 7z only; a ZIP is written the same with it.
        public bool EncryptHeaders { get; set; }

        public event EventHandler<FileNameEventArgs> FileCompressionStarted;
        public event EventHandler<EventArgs> CompressionFinished;

        // No native library is loaded here, so the path is only accepted.
        public static void SetLibraryPath(string libraryPath)
        {
        }

        public void BeginCompressDirectory(string directory, string archiveName)
        {
            BeginCompressDirectory(directory, archiveName, null);
        }

        // Returns at once; every file under directory is written into the ZIP on another thread,
        // encrypted with ZipCrypto when a password is given. The events reach the caller's thread
        // through its SynchronizationContext. A ZIP that fails is not left behind.
        public void BeginCompressDirectory(string directory, string archiveName, string password)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            new Thread(() =>
            {
                try
                {
                    Compress(context, directory, archiveName, password);
                }
                catch
                {
                    if (File.Exists(archiveName))
                        File.Delete(archiveName);
                }
                SevenZipExtractor.Raise(context, () => CompressionFinished?.Invoke(this, EventArgs.Empty));
            }) { IsBackground = true }.Start();
        }

        void Compress(SynchronizationContext context, string directory, string archiveName, string password)
        {
            int start = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar).Length + 1;
            FileInfo[] files = new DirectoryInfo(directory).GetFiles("*", SearchOption.AllDirectories);
            long total = files.Sum(file => file.Length), done = 0;
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(archiveName)))
            {
                zip.SetLevel(zipLevels[(int)CompressionLevel]);
                zip.Password = password;
                foreach (FileInfo file in files)
                {
                    FileNameEventArgs args = new FileNameEventArgs((byte)(done * 100 / Math.Max(total, 1)));
                    if (!FastCompression)
                        SevenZipExtractor.Raise(context, () => FileCompressionStarted?.Invoke(this, args));
                    ZipEntry entry = new ZipEntry(ZipEntry.CleanName(file.FullName.Substring(start)));
                    entry.DateTime = file.LastWriteTime;
                    if (CompressionLevel == CompressionLevel.None)
                        entry.CompressionMethod = CompressionMethod.Stored;
                    zip.PutNextEntry(entry);
                    using (FileStream data = file.OpenRead())
                        data.CopyTo(zip);
                    done += file.Length;
                }
            }
        }
    }
}
