using System;
using ApplicationLogicComponent.DataBridge;

namespace ApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Carries one value to or from a data operation: a record or collection in ObjectValue, a new
    /// identity in IntegerValue, or a success flag in Boolean.
    /// </summary>
    public class PolymorphicObject
    {
        #region Variables
        object objectValue;
        int integerValue;
        NullableBoolean boolean;
        #endregion

        #region Properties
        public object ObjectValue
        {
            get { return objectValue; }
            set { objectValue = value; }
        }
        public int IntegerValue
        {
            get { return integerValue; }
            set { integerValue = value; }
        }
        /// <summary>
        /// Null until an operation sets it.
        /// </summary>
        public NullableBoolean Boolean
        {
            get { return boolean; }
            set { boolean = value; }
        }
        #endregion
    }
}
