/*
 * Contract for exporting reviews for a single account ID.
 */
namespace ELVIREN.MeldaZa.Data.Exporters
{
    public interface IReviewsExporter
    {
        void Export(int accountID);
    }
}
