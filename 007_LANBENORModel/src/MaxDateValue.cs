/*
 * Defines five tagged protocol records: a notice of four strings, a string paired with a float, a
 * per-security detail row that embeds a CapitalFlow, a request holding a list of strings, and a
 * response holding a list of the detail rows. Every type follows the same pattern: WriteTo wraps
 * the incoming stream in a new ProtocolEncodeStream and writes fields under ascending tags from 0,
 * ReadFrom reads each field back by the same tag, and Display prints each field with its name
 * through ProtocolDisplayer.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
namespace LANBENOR.Model
{
    /// <summary>
    /// Four string fields, each starting as string.Empty, so a fresh instance has no null strings
    /// until a caller assigns one.
    /// </summary>
    public sealed class MarketingNotify : ProtocolStruct
    {
        string _sTitle = string.Empty;

        string _sImgUrl = string.Empty;

        string _sDescription = string.Empty;

        string _sSkipUrl = string.Empty;

        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }

        public string sImgUrl
        {
            get { return _sImgUrl; }
            set { _sImgUrl = value; }
        }

        public string sDescription
        {
            get { return _sDescription; }
            set { _sDescription = value; }
        }

        public string sSkipUrl
        {
            get { return _sSkipUrl; }
            set { _sSkipUrl = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sTitle, 0);
            _os.Write(sImgUrl, 1);
            _os.Write(sDescription, 2);
            _os.Write(sSkipUrl, 3);
        }

        /// <summary>
        /// Tags 0 to 3 follow declaration order and must match the ones in WriteTo for each string
        /// to land in the right property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sTitle = _is.Read(sTitle, 0, false);
            sImgUrl = _is.Read(sImgUrl, 1, false);
            sDescription = _is.Read(sDescription, 2, false);
            sSkipUrl = _is.Read(sSkipUrl, 3, false);
        }
        /// <summary>
        /// Prints the four strings in tag order under their property names, at the level the caller
        /// passes.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sImgUrl, "sImgUrl");
            _ds.Display(sDescription, "sDescription");
            _ds.Display(sSkipUrl, "sSkipUrl");
        }
    }

    /// <summary>
    /// Pairs a string with a float at tags 0 and 1; fMaxValue is 0 until set or read.
    /// </summary>
    public sealed class MaxDateValue : ProtocolStruct
    {
        string _sMaxDate = string.Empty;

        float _fMaxValue;

        public string sMaxDate
        {
            get { return _sMaxDate; }
            set { _sMaxDate = value; }
        }

        public float fMaxValue
        {
            get { return _fMaxValue; }
            set { _fMaxValue = value; }
        }

        /// <summary>
        /// Writes sMaxDate first and fMaxValue second, matching the tag order ReadFrom expects.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sMaxDate, 0);
            _os.Write(fMaxValue, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sMaxDate = _is.Read(sMaxDate, 0, false);
            fMaxValue = _is.Read(fMaxValue, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sMaxDate, "sMaxDate");
            _ds.Display(fMaxValue, "fMaxValue");
        }
    }
    /// <summary>
    /// Six fields at tags 0 to 5, mixing strings, floats, an int and a nested CapitalFlow; on a
    /// fresh instance only the CapitalFlow reference is null, since the strings start as
    /// string.Empty and the numbers as 0.
    /// </summary>
    public sealed class MaxLimitCodeDetailDesc : ProtocolStruct
    {
        string _sDtSecCode = string.Empty;

        string _sSecName = string.Empty;

        float _fNow;

        float _fCirculationmarketvalue;

        int _iHHMM;

        /// <summary>
        /// Null until assigned or read; no default instance is created.
        /// </summary>
        CapitalFlow _stCapitalFlow;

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

        public float fNow
        {
            get { return _fNow; }
            set { _fNow = value; }
        }

        public float fCirculationmarketvalue
        {
            get { return _fCirculationmarketvalue; }
            set { _fCirculationmarketvalue = value; }
        }

        public int iHHMM
        {
            get { return _iHHMM; }
            set { _iHHMM = value; }
        }

        public CapitalFlow stCapitalFlow
        {
            get { return _stCapitalFlow; }
            set { _stCapitalFlow = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(sSecName, 1);
            _os.Write(fNow, 2);
            _os.Write(fCirculationmarketvalue, 3);
            _os.Write(iHHMM, 4);
            _os.Write(stCapitalFlow, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            fNow = _is.Read(fNow, 2, false);
            fCirculationmarketvalue = _is.Read(fCirculationmarketvalue, 3, false);
            iHHMM = _is.Read(iHHMM, 4, false);
            // The nested CapitalFlow is read with Read<CapitalFlow>, which takes only the tag, and
            // the result replaces the field outright.
            stCapitalFlow = _is.Read<CapitalFlow>(5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(fNow, "fNow");
            _ds.Display(fCirculationmarketvalue, "fCirculationmarketvalue");
            _ds.Display(iHHMM, "iHHMM");
            _ds.Display(stCapitalFlow, "stCapitalFlow");
        }
    }
    /// <summary>
    /// Holds only a list of strings at tag 0, null until assigned or read.
    /// </summary>
    public sealed class MaxLimitCodeDetailReq : ProtocolStruct
    {
        List<string> _vSecCode;

        public List<string> vSecCode
        {
            get { return _vSecCode; }
            set { _vSecCode = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vSecCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vSecCode = _is.Read(vSecCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vSecCode, "vSecCode");
        }
    }

    /// <summary>
    /// Holds a list of MaxLimitCodeDetailDesc rows at tag 0, so each row carries its own nested
    /// CapitalFlow.
    /// </summary>
    public sealed class MaxLimitCodeDetailRsp : ProtocolStruct
    {
        List<MaxLimitCodeDetailDesc> _vMaxLimitCodeDetailDesc;

        public List<MaxLimitCodeDetailDesc> vMaxLimitCodeDetailDesc
        {
            get { return _vMaxLimitCodeDetailDesc; }
            set { _vMaxLimitCodeDetailDesc = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vMaxLimitCodeDetailDesc, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The decoded list replaces the field; the current field value is passed to Read along
            // with tag 0.
            vMaxLimitCodeDetailDesc = _is.Read(vMaxLimitCodeDetailDesc, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vMaxLimitCodeDetailDesc, "vMaxLimitCodeDetailDesc");
        }
    }


}
