/*
 * Empty subclass that exposes every MoneyFieldWriterBase factory method unchanged.
 */
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Interfaces;

namespace DataAccessComponent.DataManager.Writers
{
	public class MoneyFieldWriter : MoneyFieldWriterBase
	{
	}
}
