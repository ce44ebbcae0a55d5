/*
 * Keeps one process-wide set of named boolean flags, reached through GetInstance, and raises
 * FlagChanged when a flag is first added or its value changes.
 */
using System;
using System.Collections.Generic;

class FeatureFlags
{
    static readonly FeatureFlags instance = new FeatureFlags();
    internal static FeatureFlags GetInstance() { return instance; }

    private FeatureFlags ()
    {
        flags = new Dictionary<string, bool>();
    }
    private Dictionary<string, bool> flags;
    internal void SetFlag(string key, bool value)
    {
        if (!flags.ContainsKey(key))
        {
            // A new key raises the event even when the value is true, which IsEnabled already
            // reported for an absent key.
            flags.Add(key, value);
            OnFlagChanged();
        }
        else
        {
            bool current = flags[key];
            // Setting a key to its current value raises nothing.
            if (current != value)
            {
                flags[key] = value;
                OnFlagChanged();
            }
        }
    }
    internal bool IsEnabled(string key)
    {
        // Keys never set count as enabled.
        if (!flags.ContainsKey(key)) return true;
        return flags[key];
    }

    EventHandler flagChanged;
    internal event EventHandler FlagChanged
    {
        add
        {
            EventHandler prevHandler;
            EventHandler newHandler;
            // Retries until the compare-exchange succeeds, so a subscription made concurrently by
            // another thread is not lost.
            do
            {
                prevHandler = flagChanged;
                newHandler = (EventHandler)System.Delegate.Combine(prevHandler, value);
            } while (
                            System.Threading.Interlocked.CompareExchange<EventHandler>(ref flagChanged, newHandler, prevHandler) != prevHandler);
        }
        remove
        {
            EventHandler prevHandler;
            EventHandler newHandler;
            do
            {
                prevHandler = flagChanged;
                newHandler = (EventHandler)System.Delegate.Remove(prevHandler, value);
            } while (System.Threading.Interlocked.CompareExchange<EventHandler>(ref flagChanged, newHandler, prevHandler) != prevHandler);
        }
    }

    private void OnFlagChanged()
    {
        // Copies to a local so an unsubscribe between the null check and the call cannot leave a
        // null delegate.
        var handler = flagChanged;
        if (handler != null)
        {
            handler(this, new EventArgs());
        }
    }
}
