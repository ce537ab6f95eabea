using System;

namespace WeltaTra
{
    /// <summary>
    /// Makes the RowIds of the rows created on the handheld.
    /// </summary>
    public static class GuidUtility
    {
        public static Guid NewGuid()
        {
            return Guid.NewGuid();
        }
    }
}
