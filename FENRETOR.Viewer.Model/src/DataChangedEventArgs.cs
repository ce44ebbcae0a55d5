/*
 * Carries the OptionKind that a DataChanged event reports as the reason the data changed.
 */
using System;

internal class DataChangedEventArgs : EventArgs
{
    private readonly OptionKind _reason;

    public DataChangedEventArgs(OptionKind reason)
    {
        _reason = reason;
    }

    public OptionKind Reason
    {
        get { return _reason; }
    }
}
