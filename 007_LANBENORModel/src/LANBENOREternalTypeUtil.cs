/*
 * Defines three small protocol structs. IncomeResult pairs an int iDay with a float fAvgIncrease.
 * IndexAution holds an index code, an int date, a double previous close and a list of
 * ChangeStatDesc. IndexDetail pairs a security code with a name. Each writes its properties under
 * tags numbered from 0 in declaration order, reads the same tags back, and displays them by name.
 * Protocol types are written with full namespace names because LANBENOR.Core.Protocol is not
 * imported here.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class IncomeResult : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private int _iDay;
        private float _fAvgIncrease;

        public int iDay
        {
            get { return _iDay; }
            set { _iDay = value; }
        }

        public float fAvgIncrease
        {
            get { return _fAvgIncrease; }
            set { _fAvgIncrease = value; }
        }

        /// <summary>
        /// iDay goes under tag 0 and fAvgIncrease under tag 1; ReadFrom uses the same pairing.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(iDay, 0);
            _os.Write(fAvgIncrease, 1);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Both scalars are read with their current values, 0 on a fresh instance, passed in
            // beside the tag.
            iDay = _is.Read(this.iDay, 0, false);
            fAvgIncrease = _is.Read(this.fAvgIncrease, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(iDay, "iDay");
            _ds.Display(fAvgIncrease, "fAvgIncrease");

        }
    }

    public sealed class IndexAution : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private string _sIndexCode = string.Empty;
        /// <summary>
        /// The date is a plain int; this class does not parse it or check its format.
        /// </summary>
        private int _iDate;
        /// <summary>
        /// The previous close is a double, whereas the price fields in IAConsultStock are floats.
        /// </summary>
        private double _dPreClose;
        private System.Collections.Generic.List<LANBENOR.Model.ChangeStatDesc> _vChangeStatDesc;

        public string sIndexCode
        {
            get { return _sIndexCode; }
            set { _sIndexCode = value; }
        }

        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        public double dPreClose
        {
            get { return _dPreClose; }
            set { _dPreClose = value; }
        }

        public System.Collections.Generic.List<LANBENOR.Model.ChangeStatDesc> vChangeStatDesc
        {
            get { return _vChangeStatDesc; }
            set { _vChangeStatDesc = value; }
        }

        /// <summary>
        /// Writes the code, date, previous close and list under tags 0 to 3 in that order.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(sIndexCode, 0);
            _os.Write(iDate, 1);
            _os.Write(dPreClose, 2);
            _os.Write(vChangeStatDesc, 3);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            sIndexCode = _is.Read(sIndexCode, 0, false);
            iDate = _is.Read(this.iDate, 1, false);
            dPreClose = _is.Read(this.dPreClose, 2, false);
            // The list read names LANBENOR.Model.ChangeStatDesc as its element type and passes the
            // current list beside tag 3.
            vChangeStatDesc = _is.Read<LANBENOR.Model.ChangeStatDesc>(this.vChangeStatDesc, 3, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(sIndexCode, "sIndexCode");
            _ds.Display(iDate, "iDate");
            _ds.Display(dPreClose, "dPreClose");
            _ds.Display(vChangeStatDesc, "vChangeStatDesc");

        }
    }

    /// <summary>
    /// Uses the same two fields and tags as the first two in IAFunction, without the jump list.
    /// </summary>
    public sealed class IndexDetail : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private string _sDtSecCode = string.Empty;
        private string _sSecName = string.Empty;

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        public string sSecName
        {
            get { return _sSecName; }
            set { _sSecName = value; }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(sSecName, 1);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(sSecName, "sSecName");

        }
    }

}
