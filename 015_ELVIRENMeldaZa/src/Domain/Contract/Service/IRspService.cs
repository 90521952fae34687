/*
 * Two login operations that take AlriVanSettings; only Login returns a bool result.
 */
namespace ELVIREN.MeldaZa.Domain.Contract.Service {
    public interface IRspService {
        bool Login(AlriVanSettings settings);

        void LoginToRSP(AlriVanSettings settings);
    }
}
