/*
 * Read-only pairing of a FileHeader with its AttachmentType.
 */
using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	public interface IUploadAttachment
	{
		FileHeader FileHeader { get; }
		AttachmentType Type { get; }
	}
}
