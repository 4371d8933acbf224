using System;

/// <summary>
/// Event data that carries the control that raised the event.
/// </summary>
public sealed class SenderEventArgs<T> : EventArgs
{
    #region Fields
    private readonly T sender;
    #endregion

    #region Constructors
    public SenderEventArgs(T newSender)
    {
        sender = newSender;
    }
    #endregion

    #region Accessors
    public T GetSender()
    {
        return sender;
    }
    #endregion
}
