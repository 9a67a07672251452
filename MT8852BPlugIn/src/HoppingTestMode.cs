/*
 * Serializable hopping test mode: defined channels, all or any.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum HoppingTestMode
    {
        Defined,
        All,
        Any
    }
}
