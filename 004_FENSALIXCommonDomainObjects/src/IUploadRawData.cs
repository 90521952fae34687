/*
 * Raw upload contract: the files are read as an array through UploadFiles and added one at a time
 * through AddUploadFile.
 */
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	public interface IUploadRawData : IXmlConvertable
	{
		string BaseFileName { get; }
		UploadInputFormat UploadInputFormat { get; }
		UploadRawFile[] UploadFiles { get; }
		void AddUploadFile(UploadRawFile uploadRawFile);
	}
}
