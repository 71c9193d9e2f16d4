/*
 * Declares an empty reader class that has no members, so it maps nothing.
 */
namespace DataAccessComponent.DataManager.DataReaders
{
    public class TemporaryDataReader
    {
    }
}
