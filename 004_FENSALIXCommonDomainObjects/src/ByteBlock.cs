using System;
using FENSALIX.Framework;
using System.IO;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents a block of bytes to be stored in the database.
	/// </summary>
	public class ByteBlock
	{
		// Enables easy trimming of AIBM variable strings that are padded with lots of 
		// trailing nulls and spaces
		public static readonly char[] TRIM_CHARS = new char[] { '\u0000', ' ', '\r', '\n' };

		private int _blockSize;
		private byte[] _data;

		/// <summary>
		/// Reads until the whole block is filled; throws if the stream ends before that.
		/// </summary>
		public ByteBlock( Stream inputStream, int blockSize )
		{
			_blockSize = blockSize;
			_data = new byte[_blockSize];
			int length = 0;
			int read;
			while ( length < _blockSize && ( read = inputStream.Read( _data, length, _blockSize - length ) ) > 0 )
				length += read;
			if ( length != _blockSize )
				throw new EndOfStreamException();
		}

		/// <summary>
		/// Both ends are inclusive: [2, 5] gives 4 bytes. The check allows end equal to the block
		/// size, and Array.Copy then throws ArgumentException.
		/// </summary>
		public byte[] this[int start, int end]
		{
			get
			{
				if ( start < 0 || end > _blockSize )
					throw new IndexOutOfRangeException();
				if ( start > end )
					throw new InvalidOperationException();
				int size = end - start + 1;
				byte[] result = new byte[size];
				Array.Copy( _data, start, result, 0, size );
				return result;
			}
		}
		public byte this[int index]
		{
			get
			{
				return _data[index];
			}
		}

		/// <summary>
		/// Returns the internal array itself, so writes through it change this block.
		/// </summary>
		public byte[] Data
		{
			get
			{
				return _data;
			}
		}

		public override string ToString()
		{
			return ByteArrayUtility.ReadString( _data, 0, _data.Length, true, true );
		}
	}
}
