using System.Collections;

namespace ApplicationLogicComponent.DataOperations
{
	/// <summary>
	/// A strongly typed collection of PolymorphicObject objects.
	/// </summary>
	public class PolymorphicObjectCollection : CollectionBase
	{
		/// <summary>
		/// Adds the specified instance of PolymorphicObject to the collection.
		/// </summary>
		/// <param name="obj">Instance of the object to add.</param>
		public void Add(PolymorphicObject obj) 
		{
			// Items are stored untyped in CollectionBase; the indexer casts them back, so every
			// caller reads parameters[0] as its single argument and an empty collection throws on
			// that access.
			List.Add(obj);
		}
        
		/// <summary>
		/// Gets or sets the item at the specified index of the PolymorphicObjectCollection object.
		/// </summary>
		/// <param name="index">The index of the item to retrieve.</param>
		public PolymorphicObject this[int index] 
		{
			get 
			{
				return (PolymorphicObject)List[index];
			}
			set 
			{
				List[index] = value;
			}
		}
	}
}
