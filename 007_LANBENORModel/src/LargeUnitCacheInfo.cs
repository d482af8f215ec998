/*
 * Wraps a single dictionary from string keys to SecLargeUnitInfo values and sends it as tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LargeUnitCacheInfo : ProtocolStruct
    {
        public LargeUnitCacheInfo()
        {
        }

        /// <summary>
        /// Null by default. Within the dictionary each key maps to exactly one value, so duplicate
        /// keys cannot occur.
        /// </summary>
        private Dictionary<string, SecLargeUnitInfo> _mLargeUnit;

        public Dictionary<string, SecLargeUnitInfo> mLargeUnit
        {
            get { return _mLargeUnit; }
            set
            {
                _mLargeUnit = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(mLargeUnit, 0);
        }

        /// <summary>
        /// The result of Read is assigned to the field. The reference held afterwards is whatever
        /// Read returns for tag 0.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mLargeUnit = _is.Read(mLargeUnit, 0, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(mLargeUnit, l.ej(1628105728));
        }

    }
}
