namespace ApplicationLogicComponent.DataBridge
{
    /// <summary>
    /// A boolean outcome that a PolymorphicObject holds only when an operation ran; a null
    /// NullableBoolean means no operation took place.
    /// </summary>
    public class NullableBoolean
    {
        #region Variables
        NullableBooleanEnum value;
        #endregion

        #region Properties
        public NullableBooleanEnum Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        #endregion
    }
}
