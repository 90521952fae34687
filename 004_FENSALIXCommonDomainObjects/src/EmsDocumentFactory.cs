/*
 * Turns a set of EMS files into a typed document by passing it through EmsDocumentSerializer and
 * back.
 */
using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
  public static class EmsDocumentFactory
  {
    public static EmsDocumentBase Create(String emsFileSetName, DateTime emsFileSetModifiedDateTime,
      EmsFileSetInfo emsFileSetInfo, LocalFile[] emsFileSet)
    {
      String contentCode;
      // Serialize reports a content code through its out argument, and Deserialize needs that
      // code.
      String value = EmsDocumentSerializer.Serialize(emsFileSetName, emsFileSetModifiedDateTime,
        emsFileSetInfo, emsFileSet, out contentCode);
      return EmsDocumentSerializer.Deserialize(value, contentCode);
    }
  }
}
