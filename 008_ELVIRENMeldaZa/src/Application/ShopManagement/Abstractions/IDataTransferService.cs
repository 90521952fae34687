/*
 * Contract for an asynchronous data transfer driven by AlriVanSettings. Progress reporting and
 * cancellation are optional, and the call returns a DataTransferResult.
 */
using ELVIREN.MeldaZa.Domain.Options;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Abstractions
{
    public interface IDataTransferService
    {
        Task<DataTransferResult> TransferDataAsync(AlriVanSettings settings, IProgress<TransferProgressReport> progress = null, CancellationToken cancellationToken = default);
    }

}
