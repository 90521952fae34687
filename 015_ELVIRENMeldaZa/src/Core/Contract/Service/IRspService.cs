/*
 * Logs in to RSP with the given settings, one call returning success.
 */
namespace ELVIREN.MeldaZa.Core.Contract.Service
{
    public interface IRspService
    {
        bool Login(AlriVanSettings settings);
        void LoginToRSP(AlriVanSettings settings);
    }
}
