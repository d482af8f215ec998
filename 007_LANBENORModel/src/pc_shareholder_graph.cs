/*
 * Models shareholder data for the protocol layer. Shareholder is one holder entity with a name, an
 * integer type and an organisation code. ShareholderItem wraps a Shareholder together with a
 * percentage and a volume. ShareholderGraph holds two lists of SeasonShareholder, one for the top
 * main holders and one for the top circulating holders. Each type encodes its fields in WriteTo
 * under numeric tags starting at 0, decodes the same tags in ReadFrom, and prints them in Display;
 * a nested Shareholder is written as a single field of its parent item under the item's tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 主体信息
    /// </summary>
    public sealed class Shareholder : ProtocolStruct
    {
        /// <summary>
        /// 主体名称
        /// </summary>
        private string _SName = string.Empty;
        /// <summary>
        /// 主体类型
        /// </summary>
        private int _EType = 0;
        /// <summary>
        /// 组织机构代码
        /// </summary>
        private string _SOrgUnicode = string.Empty;

         /// <summary>
        /// 主体名称
        /// </summary>
        public string sName
        {
            get { return _SName; }
            set { _SName = value; }
        }
        /// <summary>
        /// 主体类型
        /// </summary>
        public int eType
        {
            // The type is held as a plain int that starts at 0, and the code attaches no named
            // meaning to particular values.
            get { return _EType; }
            set { _EType = value; }
        }
        /// <summary>
        /// 组织机构代码
        /// </summary>
        public string sOrgUnicode
        {
            get { return _SOrgUnicode; }
            set { _SOrgUnicode = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sName, 0);
            // The type sits between the two strings at tag 1, so ReadFrom reads an int at that
            // position.
            _os.Write(eType, 1);
            _os.Write(sOrgUnicode, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sName = _is.Read(sName, 0, false);
            eType = _is.Read(eType, 1, false);
            sOrgUnicode = _is.Read(sOrgUnicode, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sName, "sName");
            _ds.Display(eType, "eType");
            _ds.Display(sOrgUnicode, "sOrgUnicode");
        }
    }
    /// <summary>
    /// 十大股东、流通股东响应包
    /// </summary>
    public sealed class ShareholderGraph : ProtocolStruct
    {
        /// <summary>
        /// 十大股东
        /// </summary>
        private List<SeasonShareholder> _VTopMainHolders = null;
        /// <summary>
        /// 十大流通
        /// </summary>
        private List<SeasonShareholder> _VTopCirculatingHolders = null;

        /// <summary>
        /// 十大股东
        /// </summary>
        public List<SeasonShareholder> vTopMainHolders
        {
            get { return _VTopMainHolders; }
            set { _VTopMainHolders = value; }
        }
        /// <summary>
        /// 十大流通
        /// </summary>
        public List<SeasonShareholder> vTopCirculatingHolders
        {
            get { return _VTopCirculatingHolders; }
            set { _VTopCirculatingHolders = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The two lists use tags 0 and 1. Both start null, so a graph written before either
            // list is assigned passes null to Write.
            _os.Write(vTopMainHolders, 0);
            _os.Write(vTopCirculatingHolders, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vTopMainHolders = _is.Read(vTopMainHolders, 0, false);
            vTopCirculatingHolders = _is.Read(vTopCirculatingHolders, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The labels match the property names, so each line of text output can be traced
            // straight back to its field.
            _ds.Display(vTopMainHolders, "vTopMainHolders");
            _ds.Display(vTopCirculatingHolders, "vTopCirculatingHolders");
        }
    }
    /// <summary>
    /// 十大股东、流通股东单条信息
    /// </summary>
    public sealed class ShareholderItem : ProtocolStruct
    {
        /// <summary>
        /// 主体信息
        /// </summary>
        private Shareholder _STShareholder = null;
        /// <summary>
        /// 持仓信息
        /// </summary>
        private float _FPercent = 0;
        /// <summary>
        /// 持仓个数
        /// </summary>
        private int _IVol = 0;

        /// <summary>
        /// 主体信息
        /// </summary>
        public Shareholder stShareholder
        {
            get { return _STShareholder; }
            set { _STShareholder = value; }
        }
        /// <summary>
        /// 持仓信息
        /// </summary>
        public float fPercent
        {
            get { return _FPercent; }
            set { _FPercent = value; }
        }
        /// <summary>
        /// 持仓个数
        /// </summary>
        public int iVol
        {
            get { return _IVol; }
            set { _IVol = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The nested Shareholder is written as one field under tag 0, and ReadFrom rebuilds it
            // with Read<Shareholder>.
            _os.Write(stShareholder, 0);
            _os.Write(fPercent, 1);
            _os.Write(iVol, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stShareholder = _is.Read<Shareholder>(0, false);
            // The result is cast to float before being stored in fPercent, the only field in these
            // types that is read through such a cast.
            fPercent = (float)_is.Read(fPercent, 1, false);
            iVol = _is.Read(iVol, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stShareholder, "stShareholder");
            // Display takes the fields in tag order, which keeps the text output aligned with the
            // encoded layout.
            _ds.Display(fPercent, "fPercent");
            _ds.Display(iVol, "iVol");
        }
    }
}
