/*
 * Tracks a directory's change time through a marker file, named TIMESTAMP unless another name is
 * given: UpdateModifiedTime writes the current time into it, and readers check LastModifiedTime.
 */
using System;
using System.IO;

namespace FENSALIX.Framework.FileSystem
{
	public class DirectoryTimeStamp
	{
		private readonly FileInfo _fileInfo;

		/// <summary>
		/// FileInfo caches its state, so Exists and the times can be stale until UpdateModifiedTime
		/// calls Refresh; a missing file reports DateTime.MinValue for both times.
		/// </summary>
		public bool Exists
		{
			get { return _fileInfo.Exists; }
		}

		public DateTime CreationTime
		{
			get
			{
				if (!this.Exists)
					return DateTime.MinValue;
				else
					return _fileInfo.CreationTime;
			}
		}

		public DateTime LastModifiedTime
		{
			get
			{
				if (!this.Exists)
					return DateTime.MinValue;
				else
					return _fileInfo.LastWriteTime;
			}
		}

		public DirectoryTimeStamp(string path)
			: this(path, "TIMESTAMP")
		{
		}

		public DirectoryTimeStamp(string path, string filename)
		{
			_fileInfo = new FileInfo(Path.Combine(path, filename));
		}

		public void UpdateModifiedTime()
		{
			try
			{
				if (!this.Exists)
				{
					using (FileStream fileStream = _fileInfo.Create())
					using (StreamWriter writer = new StreamWriter(fileStream))
					{
						writer.WriteLine(DateTime.Now);
					}
				}
				else
				{
					using (StreamWriter writer = new StreamWriter(_fileInfo.OpenWrite()))
					{
						writer.WriteLine(DateTime.Now);
					}
				}
				_fileInfo.Refresh();
			}
			catch (IOException ex)
			{
				// Only an IOException whose message starts with this text is ignored, leaving the
				// stamp unchanged; any other IOException is rethrown.
				if (!ex.Message.StartsWith("The process cannot access the file"))
				{
					throw;
				}
			}
		}
	}
}
