/*
 * A plain entity with one nullable double property, IDCARD, backed by _idcard; unlike the protocol
 * records it has no serialization methods.
 */
using System;
namespace LANBENOR.Model
{
    /// <summary>
    /// MbindTime:实体类
    /// </summary>
    public class MbindTime
    {
        public MbindTime()
        { }
        #region Model
        private double? _idcard;
        /// <summary>
        /// Nullable:True
        /// </summary>
        public double? IDCARD
        {
            get { return _idcard; }
            set { _idcard = value; }
        }
        #endregion Model

    }
}
