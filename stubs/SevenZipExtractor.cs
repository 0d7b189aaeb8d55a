// Stand-in for the SevenZip library (SevenZipSharp over 7-Zip's native 7z.dll), which can't be had here.
// It holds only what ConvertForm calls and reads the archives through SharpCompress.
using System;
using System.IO;
using System.Threading;
using SharpCompress.Archives;
using SharpCompress.Compressors;
using SharpCompress.Compressors.BZip2;
using SharpCompress.Compressors.Deflate;
using SharpCompress.Readers;

namespace SevenZip
{
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(byte percentDelta)
        {
            PercentDelta = percentDelta;
        }

        // Percent points gained since the last event.
        public byte PercentDelta { get; private set; }
    }

    // What the library throws when an archive cannot be read; here Check reports that instead.
    public class SevenZipArchiveException : Exception
    {
    }

    public class SevenZipExtractor
    {
        readonly string archiveFullName;
        readonly string password;

        public event EventHandler<ProgressEventArgs> Extracting;
        public event EventHandler<EventArgs> ExtractionFinished;

        public SevenZipExtractor(string archiveFullName) : this(archiveFullName, null)
        {
        }

        public SevenZipExtractor(string archiveFullName, string password)
        {
            this.archiveFullName = archiveFullName;
            this.password = password;
        }

        // No native library is loaded here, so the path is only accepted.
        public static void SetLibraryPath(string libraryPath)
        {
        }

        // Reads every entry's data with the password: false when any of it cannot be read.
        public bool Check()
        {
            try
            {
                ReadEntries((name, data) => data?.CopyTo(Stream.Null), percent => { });
                return true;
            }
            catch
            {
                return false;
            }
        }

        // Returns at once; the entries are written under directory on another thread, and the events
        // reach the caller's thread through its SynchronizationContext.
        public void BeginExtractArchive(string directory)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            int reported = 0;
            new Thread(() =>
            {
                try
                {
                    ReadEntries((name, data) => Write(Path.Combine(directory, name), data), percent =>
                    {
                        ProgressEventArgs args = new ProgressEventArgs((byte)(percent - reported));
                        reported = percent;
                        if (args.PercentDelta > 0)
                            Raise(context, () => Extracting?.Invoke(this, args));
                    });
                }
                catch
                {
                }
                Raise(context, () => ExtractionFinished?.Invoke(this, EventArgs.Empty));
            }) { IsBackground = true }.Start();
        }

        internal static void Raise(SynchronizationContext context, Action raise)
        {
            if (context == null)
                raise();
            else
                context.Post(state => raise(), null);
        }

        static void Write(string path, Stream data)
        {
            if (data == null)
            {
                Directory.CreateDirectory(path);
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream file = File.Create(path))
                data.CopyTo(file);
        }

        // Hands each entry's name and data (null for a folder) to entry, and the percent of the bytes
        // read so far to progress. A lone gzip or bzip2 file holds one file, named as the archive
        // without its extension.
        void ReadEntries(Action<string, Stream> entry, Action<int> progress)
        {
            byte[] signature = new byte[3];
            using (FileStream file = File.OpenRead(archiveFullName))
            {
                file.Read(signature, 0, signature.Length);
                file.Position = 0;
                Stream single = null;
                if (signature[0] == 0x1f && signature[1] == 0x8b)
                    single = new GZipStream(file, CompressionMode.Decompress);
                else if (signature[0] == 'B' && signature[1] == 'Z' && signature[2] == 'h')
                    single = new BZip2Stream(file, CompressionMode.Decompress, true);
                if (single != null)
                {
                    using (single)
                        entry(Path.GetFileNameWithoutExtension(archiveFullName), single);
                    progress(100);
                    return;
                }
            }
            using (IArchive archive = ArchiveFactory.Open(new FileInfo(archiveFullName), new ReaderOptions { Password = password }))
            using (IReader reader = archive.ExtractAllEntries())
            {
                long total = archive.TotalUncompressSize, done = 0;
                while (reader.MoveToNextEntry())
                {
                    if (reader.Entry.IsDirectory)
                        entry(reader.Entry.Key, null);
                    else
                        using (Stream data = reader.OpenEntryStream())
                            entry(reader.Entry.Key, data);
                    done += reader.Entry.Size;
                    progress((int)(done * 100 / Math.Max(total, 1)));
                }
                progress(100);
            }
        }
    }
}
