namespace ApplicationLogicComponent.DataBridge
{
    /// <summary>
    /// The outcome of a data operation that succeeds or fails.
    /// </summary>
    public enum NullableBooleanEnum
    {
        False = 0,
        True = 1
    }
}
