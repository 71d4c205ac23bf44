// Stand-in for ComponentOne C1Zip (namespace C1.C1Zip); not the vendor's code. Zip archives are
// kept with System.IO.Compression.ZipArchive, written through to disk on every Add and Remove;
// the compressed streams use the zlib format (2-byte header, deflate data, Adler-32 trailer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace C1.C1Zip
{
	/// <summary>
	/// A zip archive in a file or a stream. Changes go to the archive at once, so an archive that
	/// is never closed is still complete.
	/// </summary>
	public class C1ZipFile
	{
		private readonly string mFileName;
		private readonly Stream mStream;
		private readonly C1ZipEntryCollection mEntries;

		/// <summary>
		/// Opens an existing archive.
		/// </summary>
		public C1ZipFile(string fileName)
			: this(fileName, false)
		{
		}

		/// <summary>
		/// Creates a new, empty archive (create true, replacing any file of that name) or opens an
		/// existing one (create false).
		/// </summary>
		public C1ZipFile(string fileName, bool create)
		{
			mFileName = Path.GetFullPath(fileName);
			if (create)
			{
				using (FileStream fs = new FileStream(mFileName, FileMode.Create, FileAccess.ReadWrite))
				using (new ZipArchive(fs, ZipArchiveMode.Create))
				{
				}
			}
			else
			{
				// Fails here, not later, when the file is missing or is no zip archive.
				using (Open(ZipArchiveMode.Read))
				{
				}
			}
			mEntries = new C1ZipEntryCollection(this);
		}

		/// <summary>
		/// Opens an archive held in a stream (for example downloaded bytes in a MemoryStream).
		/// </summary>
		public C1ZipFile(Stream stream)
		{
			mStream = stream;
			using (Open(ZipArchiveMode.Read))
			{
			}
			mEntries = new C1ZipEntryCollection(this);
		}

		public C1ZipEntryCollection Entries
		{
			get { return mEntries; }
		}

		/// <summary>
		/// Nothing is pending, as every change was written when it was made.
		/// </summary>
		public void Close()
		{
		}

		internal ZipArchive Open(ZipArchiveMode mode)
		{
			if (mStream != null)
			{
				mStream.Position = 0;
				return new ZipArchive(mStream, mode, true);
			}
			FileStream fs = mode == ZipArchiveMode.Read
				? new FileStream(mFileName, FileMode.Open, FileAccess.Read, FileShare.Read)
				: new FileStream(mFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
			return new ZipArchive(fs, mode, false);
		}
	}

	/// <summary>
	/// The entries of a C1ZipFile. Entry names are matched without regard to case.
	/// </summary>
	public class C1ZipEntryCollection : IEnumerable<C1ZipEntry>
	{
		private readonly C1ZipFile mOwner;

		internal C1ZipEntryCollection(C1ZipFile owner)
		{
			mOwner = owner;
		}

		public bool Contains(string name)
		{
			using (ZipArchive zip = mOwner.Open(ZipArchiveMode.Read))
			{
				foreach (ZipArchiveEntry e in zip.Entries)
				{
					if (string.Equals(e.FullName, name, StringComparison.OrdinalIgnoreCase))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Adds the rest of the stream, from its current position, as entry name. An entry of the
		/// same name is replaced.
		/// </summary>
		public void Add(Stream stream, string name)
		{
			add(stream, name, DateTime.Now);
		}

		/// <summary>
		/// Adds a file under its own file name. The file may be open for writing elsewhere (a log).
		/// </summary>
		public void Add(string fileName)
		{
			using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
			{
				add(fs, Path.GetFileName(fileName), File.GetLastWriteTime(fileName));
			}
		}

		public void Remove(string name)
		{
			using (ZipArchive zip = mOwner.Open(ZipArchiveMode.Update))
			{
				removeAll(zip, name);
			}
		}

		public IEnumerator<C1ZipEntry> GetEnumerator()
		{
			List<C1ZipEntry> entries = new List<C1ZipEntry>();
			using (ZipArchive zip = mOwner.Open(ZipArchiveMode.Read))
			{
				foreach (ZipArchiveEntry e in zip.Entries)
				{
					entries.Add(new C1ZipEntry(mOwner, e.FullName));
				}
			}
			return entries.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		private void add(Stream stream, string name, DateTime modified)
		{
			using (ZipArchive zip = mOwner.Open(ZipArchiveMode.Update))
			{
				removeAll(zip, name);
				ZipArchiveEntry entry = zip.CreateEntry(name, CompressionLevel.Optimal);
				entry.LastWriteTime = modified;
				using (Stream es = entry.Open())
				{
					stream.CopyTo(es);
				}
			}
		}

		private static void removeAll(ZipArchive zip, string name)
		{
			List<ZipArchiveEntry> found = new List<ZipArchiveEntry>();
			foreach (ZipArchiveEntry e in zip.Entries)
			{
				if (string.Equals(e.FullName, name, StringComparison.OrdinalIgnoreCase))
				{
					found.Add(e);
				}
			}
			foreach (ZipArchiveEntry e in found)
			{
				e.Delete();
			}
		}
	}

	/// <summary>
	/// One entry of a C1ZipFile.
	/// </summary>
	public class C1ZipEntry
	{
		private readonly C1ZipFile mOwner;
		private readonly string mFileName;

		internal C1ZipEntry(C1ZipFile owner, string fileName)
		{
			mOwner = owner;
			mFileName = fileName;
		}

		public string FileName
		{
			get { return mFileName; }
		}

		/// <summary>
		/// The entry's uncompressed content, read into memory.
		/// </summary>
		public Stream OpenReader()
		{
			MemoryStream ms = new MemoryStream();
			using (ZipArchive zip = mOwner.Open(ZipArchiveMode.Read))
			{
				ZipArchiveEntry entry = zip.GetEntry(mFileName);
				if (entry == null)
				{
					throw new FileNotFoundException("No zip entry " + mFileName);
				}
				using (Stream es = entry.Open())
				{
					es.CopyTo(ms);
				}
			}
			ms.Position = 0;
			return ms;
		}
	}

	/// <summary>
	/// Writes zlib-compressed data to a base stream; Close finishes the data and closes the base
	/// stream.
	/// </summary>
	public class C1ZStreamWriter : Stream
	{
		private Stream mBase;
		private DeflateStream mDeflate;
		private uint mAdlerA = 1;
		private uint mAdlerB = 0;

		public C1ZStreamWriter(Stream baseStream)
		{
			mBase = baseStream;
			mBase.WriteByte(0x78);
			mBase.WriteByte(0x9C);
			mDeflate = new DeflateStream(mBase, CompressionMode.Compress, true);
		}

		public override bool CanRead { get { return false; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return mDeflate != null; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			for (int i = offset; i < offset + count; i++)
			{
				mAdlerA = (mAdlerA + buffer[i]) % 65521;
				mAdlerB = (mAdlerB + mAdlerA) % 65521;
			}
			mDeflate.Write(buffer, offset, count);
		}

		public override void Flush()
		{
			mDeflate.Flush();
		}

		public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing && mDeflate != null)
			{
				mDeflate.Dispose();
				mDeflate = null;
				uint adler = (mAdlerB << 16) | mAdlerA;
				mBase.WriteByte((byte)(adler >> 24));
				mBase.WriteByte((byte)(adler >> 16));
				mBase.WriteByte((byte)(adler >> 8));
				mBase.WriteByte((byte)adler);
				mBase.Close();
				mBase = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Reads zlib-compressed data from a base stream; Close closes the base stream.
	/// </summary>
	public class C1ZStreamReader : Stream
	{
		private DeflateStream mDeflate;

		public C1ZStreamReader(Stream baseStream)
		{
			// The 2-byte zlib header; the deflate data follows.
			baseStream.ReadByte();
			baseStream.ReadByte();
			mDeflate = new DeflateStream(baseStream, CompressionMode.Decompress, false);
		}

		public override bool CanRead { get { return mDeflate != null; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return false; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			return mDeflate.Read(buffer, offset, count);
		}

		public override void Flush()
		{
		}

		public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing && mDeflate != null)
			{
				mDeflate.Dispose();
				mDeflate = null;
			}
			base.Dispose(disposing);
		}
	}
}
