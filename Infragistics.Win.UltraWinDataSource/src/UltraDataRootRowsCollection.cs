/*
 * Adds no state to UltraDataRowsCollection; it only fixes the base's second constructor argument
 * to null and forwards deserialization.
 */
using System;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>
    /// ListBindable(false) keeps designers from offering the collection as a list data source;
    /// ExpandableObjectConverter lets a property grid expand it.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.ListBindable(false)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    internal class UltraDataRootRowsCollection: UltraDataRowsCollection
    {
        internal UltraDataRootRowsCollection(UltraDataBand band)
            : base(band, null)
        {
        }

        #region Serialization

        /// <summary>
        /// Deserialization constructor; the base restores all state.
        /// </summary>
        protected UltraDataRootRowsCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion Serialization
    }
}
