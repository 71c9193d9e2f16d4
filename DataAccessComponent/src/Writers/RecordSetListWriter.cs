/*
 * Empty subclass that exposes every RecordSetListWriterBase factory method unchanged.
 */
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Interfaces;

namespace DataAccessComponent.DataManager.Writers
{
	public class RecordSetListWriter : RecordSetListWriterBase
	{
	}
}
