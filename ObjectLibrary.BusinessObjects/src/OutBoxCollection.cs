/*
 * Holds OutBox items in a CollectionBase list, adding them, copying the collection and finding an
 * item's position by its OutboxID.
 */
using System;
using System.Collections;

namespace ObjectLibrary.BusinessObjects {
  [Serializable()]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "This is a business object and not suitable for use with LINQ")]
  public class OutBoxCollection: CollectionBase {
    public OutBoxCollection() {}

    public void Add(OutBox outBox) {
      List.Add(outBox);
    }

    /// <summary>
    /// Builds a new collection with the items in the same order; the items themselves are not
    /// cloned.
    /// </summary>
    public OutBoxCollection Clone() {
      var _list = new OutBoxCollection();
      foreach (OutBox _item in this)
        _list.Add(_item);
      return _list;
    }

    /// <summary>
    /// Returns the zero-based position of the first item whose OutboxID matches, or -1 when none
    /// does, including on an empty collection.
    /// </summary>
    public int GetIndex(int outboxID) {
      var _index = -1;
      foreach (OutBox _outbox in this) {
        _index++;
        if (_outbox.OutboxID == outboxID)
          return _index;
      }
      return -1;
    }

    public OutBox this[int Index] {
      get {return (OutBox) List[Index];}
    }
  }
}
