// Stand-in for the Android platform: the Java types the app calls (Java.Lang.Object, Java.IO.File,
// Java.Util.Zip), over System.IO, with Java's path rules.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;

namespace Java.Lang
{
    public class Object
    {
    }
}

namespace Java.IO
{
    public interface IFilenameFilter
    {
        bool Accept(File dir, string name);
    }

    public class File : Java.Lang.Object
    {
        readonly string _path;

        public File(string pathname)
        {
            // Java drops doubled and trailing separators.
            _path = Regex.Replace(pathname, "/+", "/");
            if (_path.Length > 1) _path = _path.TrimEnd('/');
        }

        public File(string parent, string child)
            : this(parent + "/" + child)
        {
        }

        public static string Separator => "/";

        public string AbsolutePath => _path.StartsWith("/") ? _path : new File(Directory.GetCurrentDirectory() + "/" + _path)._path;

        /// <summary>
        /// Path.GetFullPath only tidies the path text and does not follow symbolic links, unlike
        /// Java's canonical path, which resolves them.
        /// </summary>
        public string CanonicalPath => new File(Path.GetFullPath(AbsolutePath))._path;

        public bool IsDirectory => Directory.Exists(_path);

        public bool Exists() => System.IO.File.Exists(_path) || Directory.Exists(_path);

        /// <summary>Creates this folder only; like Java it fails when the parent is missing.</summary>
        public bool Mkdir()
        {
            if (Exists() || !Directory.Exists(Path.GetDirectoryName(AbsolutePath))) return false;
            Directory.CreateDirectory(_path);
            return true;
        }

        public bool Delete()
        {
            if (System.IO.File.Exists(_path)) { System.IO.File.Delete(_path); return true; }
            if (!Directory.Exists(_path) || Directory.EnumerateFileSystemEntries(_path).Any()) return false;
            Directory.Delete(_path);
            return true;
        }

        public File[] ListFiles() => ListFiles(null);

        public File[] ListFiles(IFilenameFilter filter)
        {
            if (!IsDirectory) return null;
            // Entries come back sorted by ordinal name, whereas Java's listFiles promises no
            // order.
            return Directory.EnumerateFileSystemEntries(_path)
                .Select(Path.GetFileName)
                .OrderBy(n => n, StringComparer.Ordinal)
                .Where(n => filter == null || filter.Accept(this, n))
                .Select(n => new File(_path, n))
                .ToArray();
        }
    }
}

namespace Java.Util.Zip
{
    public class ZipEntry : Java.Lang.Object
    {
        public ZipEntry(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public bool IsDirectory => Name.EndsWith("/");
    }

    /// <summary>Reads its stream at the first NextEntry, so the stream may be filled after construction.</summary>
    public class ZipInputStream : Java.Lang.Object, IDisposable
    {
        readonly Stream _input;
        ZipArchive _archive;
        IEnumerator<ZipArchiveEntry> _entries;
        Stream _current;

        public ZipInputStream(Stream input)
        {
            _input = input;
        }

        public ZipEntry NextEntry
        {
            get
            {
                _current?.Dispose();
                _current = null;
                _archive ??= new ZipArchive(_input, ZipArchiveMode.Read, true);
                _entries ??= _archive.Entries.GetEnumerator();
                if (!_entries.MoveNext()) return null;
                var entry = new ZipEntry(_entries.Current.FullName);
                if (!entry.IsDirectory) _current = _entries.Current.Open();
                return entry;
            }
        }

        /// <summary>Returns -1 at the end of the current entry.</summary>
        public int Read(byte[] buffer)
        {
            // A zero-length buffer gives -1 here, while Java returns 0 for it.
            var length = _current == null ? 0 : _current.Read(buffer, 0, buffer.Length);
            return length == 0 ? -1 : length;
        }

        /// <summary>
        /// The wrapped stream is left open because the archive was opened with leaveOpen, unlike
        /// Java, where closing the zip stream also closes its underlying stream.
        /// </summary>
        public void Dispose()
        {
            _current?.Dispose();
            _archive?.Dispose();
        }
    }
}
