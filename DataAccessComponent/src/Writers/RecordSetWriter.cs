#region :: Using Directives ::

using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.BusinessObjects.Collections;
using ObjectLibrary.ExceptionHandling;

#endregion

namespace DataAccessComponent.DataManager.Writers
{
	/// <summary>
	/// Summary description for RecordSetWriter.
	/// </summary>
	public class RecordSetWriter : RecordSetWriterBase
	{

	}
}
