/*
 * Declares an empty class with no fields, methods or constructors.
 */
namespace DataAccessComponent.DataManager.DataWriters
{
    class TemporaryDataWriter
    {
    }
}
