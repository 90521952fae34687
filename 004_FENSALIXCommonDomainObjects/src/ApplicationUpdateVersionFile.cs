/*
 * Pairs a destination file name with the file's bytes. The setters reject an empty name and a null
 * image; unset fields stay null.
 */
using System;


namespace FENSALIX.Common.DomainObjects
{
	public sealed class ApplicationUpdateVersionFile
	{
		private string _destFileName;
		private Byte[] _fileImage;

		public string DestFileName
		{
			get
			{
				return _destFileName;
			}
			set
			{
				Framework.Asserter.AssertIsNotNullOrEmptyString("DestFileName", value);
				_destFileName = value;
			}
		}

		public Byte[] FileImage
		{
			get
			{
				return _fileImage;
			}
			set
			{
				// Only null is rejected, so an empty byte array is accepted.
				Framework.Asserter.AssertIsNotNull("FileImage", value);
				_fileImage = value;
			}
		}
	}
}
