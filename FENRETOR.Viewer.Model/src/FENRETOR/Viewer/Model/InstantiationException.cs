/*
 * Serializable exception with only a parameterless constructor, so it carries no message.
 */
using System;

namespace FENRETOR.Viewer.Model
{
    [Serializable]
    public class InstantiationException : Exception
    {
        public InstantiationException() : base() { }
    }
}
