/*
 * Defines a response that wraps a list of SimilarKLineRst results, and defines that result type. A
 * result holds name and code strings, several value strings, an int type selector, a list of
 * KLineDesc and two lists of SimilarKLineBase, followed by a second set of the same shapes with a
 * Day60 suffix. Both classes serialize through WriteTo and ReadFrom with fixed tag numbers that
 * must match between the two methods, and Display walks the fields in tag order. The response
 * itself adds only tag 0 for the outer list, and everything else sits in the element type.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 类似行情k线存储响应
    /// </summary>
    public sealed class SimilarKLineRsp:ProtocolStruct
    {
        public SimilarKLineRsp()
        {
        }

        public List<SimilarKLineRst> vRst
        {
            get { return m_vRst; }
            set { m_vRst = value; }
        }

        /// <summary>
        /// This field has no initializer, so a response built with the constructor holds a null
        /// list until vRst is set or read.
        /// </summary>
        private List<SimilarKLineRst> m_vRst;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(vRst, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vRst = _is.Read(vRst, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(vRst, "vRst");
        }
    }

    /// <summary>
    /// 类似行情k线存储结果
    /// </summary>
    public sealed class SimilarKLineRst:ProtocolStruct
    {
        /// <summary>
        /// The constructor sets nothing: strings get their empty defaults from the field
        /// initializers, and every list stays null.
        /// </summary>
        public SimilarKLineRst()
        {
        }

        public string sSecName
        {
            get { return m_sSecName; }
            set { m_sSecName = value; }
        }

        public string sDtSecCode
        {
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }

        /// <summary>
        /// sUpBan has no Day60 counterpart; of the value strings, only sUpVal, sValue1 and sValue2
        /// are repeated, at tags 10 to 12.
        /// </summary>
        public string sUpBan
        {
            get { return m_sUpBan; }
            set { m_sUpBan = value; }
        }

        public string sUpVal
        {
            get { return m_sUpVal; }
            set { m_sUpVal = value; }
        }

        public string sValue1
        {
            get { return m_sValue1; }
            set { m_sValue1 = value; }
        }

        public string sValue2
        {
            get { return m_sValue2; }
            set { m_sValue2 = value; }
        }

        public int eSimilarKLineType
        {
            get { return m_eSimilarKLineType; }
            set { m_eSimilarKLineType = value; }
        }

        public List<KLineDesc> vKLineDesc
        {
            get { return m_vKLineDesc; }
            set { m_vKLineDesc = value; }
        }

        public List<SimilarKLineBase> vSimilarKLine
        {
            get { return m_vSimilarKLine; }
            set { m_vSimilarKLine = value; }
        }

        /// <summary>
        /// vSimilarKLine and vSimilarKLineSelf share the SimilarKLineBase element type and differ
        /// only by tag, 8 versus 9, so swapping their tags would silently exchange their contents
        /// on read.
        /// </summary>
        public List<SimilarKLineBase> vSimilarKLineSelf
        {
            get { return m_vSimilarKLineSelf; }
            set { m_vSimilarKLineSelf = value; }
        }
        /// <summary>
        /// The Day60 properties mirror sUpVal, sValue1, sValue2, vKLineDesc, vSimilarKLine and
        /// vSimilarKLineSelf one for one and are encoded after them, under tags 10 to 15.
        /// </summary>
        public string sUpValDay60 {
            get { return m_sUpValDay60; }
            set { m_sUpValDay60 = value; }
        }
        public string sValue1Day60 {
            get { return m_sValue1Day60; }
            set { m_sValue1Day60 = value; }
        }
        public string sValue2Day60 {
            get { return m_sValue2Day60; }
            set { m_sValue2Day60 = value; }
        }
        public List<KLineDesc> vKLineDescDay60 {
            get { return m_vKLineDescDay60; }
            set { m_vKLineDescDay60 = value; }
        }
        public List<SimilarKLineBase> vSimilarKLineDay60 {
            get { return m_vSimilarKLineDay60; }
            set { m_vSimilarKLineDay60 = value; }
        }
        public List<SimilarKLineBase> vSimilarKLineDay60Self {
            get { return m_vSimilarKLineDay60Self; }
            set { m_vSimilarKLineDay60Self = value; }
        }

        private string m_sSecName = string.Empty;
        private string m_sDtSecCode = string.Empty;
        private string m_sUpBan = string.Empty;
        private string m_sUpVal = string.Empty;
        private string m_sValue1 = string.Empty;
        private string m_sValue2 = string.Empty;
        /// <summary>
        /// The type selector is a plain int and is stored exactly as decoded, with no mapping to
        /// named values here.
        /// </summary>
        private int m_eSimilarKLineType;
        /// <summary>
        /// All six list fields have no initializer and stay null on a new result.
        /// </summary>
        private List<KLineDesc> m_vKLineDesc;
        private List<SimilarKLineBase> m_vSimilarKLine;
        private List<SimilarKLineBase> m_vSimilarKLineSelf;
        /// <summary>
        /// The Day60 strings default to empty, like the base strings at tags 3 to 5.
        /// </summary>
        private string m_sUpValDay60=string.Empty;
        private string m_sValue1Day60=string.Empty;
        private string m_sValue2Day60=string.Empty;
        private List<KLineDesc> m_vKLineDescDay60;
        private List<SimilarKLineBase> m_vSimilarKLineDay60;
        private List<SimilarKLineBase> m_vSimilarKLineDay60Self;
        /// <summary>
        /// Writes all sixteen fields in tag order from 0 to 15. ReadFrom must use the same tag for
        /// each property, because a mismatched tag would, for example, put vSimilarKLineDay60 data
        /// into vSimilarKLine.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(sSecName, 0);
            encodes.Write(sDtSecCode, 1);
            encodes.Write(sUpBan, 2);
            encodes.Write(sUpVal, 3);
            encodes.Write(sValue1, 4);
            encodes.Write(sValue2, 5);
            encodes.Write(eSimilarKLineType, 6);
            encodes.Write(vKLineDesc, 7);
            encodes.Write(vSimilarKLine, 8);
            encodes.Write(vSimilarKLineSelf, 9);
            encodes.Write(sUpValDay60, 10);
            encodes.Write(sValue1Day60, 11);
            encodes.Write(sValue2Day60, 12);
            encodes.Write(vKLineDescDay60, 13);
            encodes.Write(vSimilarKLineDay60, 14);
            encodes.Write(vSimilarKLineDay60Self, 15);
        }

        /// <summary>
        /// Decodes the same sixteen tags. Each read passes the current value so the matching Read
        /// overload is chosen, and each assignment replaces the property's previous content.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sSecName = _is.Read(sSecName, 0, false);
            sDtSecCode = _is.Read(sDtSecCode, 1, false);
            sUpBan = _is.Read(sUpBan, 2, false);
            sUpVal = _is.Read(sUpVal, 3, false);
            sValue1 = _is.Read(sValue1, 4, false);
            sValue2 = _is.Read(sValue2, 5, false);
            eSimilarKLineType = _is.Read(eSimilarKLineType, 6, false);
            vKLineDesc = _is.Read(vKLineDesc, 7, false);
            vSimilarKLine = _is.Read(vSimilarKLine, 8, false);
            vSimilarKLineSelf = _is.Read(vSimilarKLineSelf, 9, false);
            // Tags 10 to 15 are read after the base set, in the same order WriteTo uses.
            sUpValDay60 = _is.Read(sUpValDay60, 10, false);
            sValue1Day60 = _is.Read(sValue1Day60, 11, false);
            sValue2Day60 = _is.Read(sValue2Day60, 12, false);
            vKLineDescDay60 = _is.Read(vKLineDescDay60, 13, false);
            vSimilarKLineDay60 = _is.Read(vSimilarKLineDay60, 14, false);
            vSimilarKLineDay60Self = _is.Read(vSimilarKLineDay60Self, 15, false);
        }

        /// <summary>
        /// Prints every field under its own property name at the given level, with the base set
        /// first and the Day60 set last, matching the tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sSecName, "sSecName");
            displayer.Display(sDtSecCode, "sDtSecCode");
            displayer.Display(sUpBan, "sUpBan");
            displayer.Display(sUpVal, "sUpVal");
            displayer.Display(sValue1, "sValue1");
            displayer.Display(sValue2, "sValue2");
            displayer.Display(eSimilarKLineType, "eSimilarKLineType");
            displayer.Display(vKLineDesc, "vKLineDesc");
            displayer.Display(vSimilarKLine, "vSimilarKLine");
            displayer.Display(vSimilarKLineSelf, "vSimilarKLineSelf");
            displayer.Display(sUpValDay60, "sUpValDay60");
            displayer.Display(sValue1Day60, "sValue1Day60");
            displayer.Display(sValue2Day60, "sValue2Day60");
            displayer.Display(vKLineDescDay60, "vKLineDescDay60");
            displayer.Display(vSimilarKLineDay60, "vSimilarKLineDay60");
            displayer.Display(vSimilarKLineDay60Self, "vSimilarKLineDay60Self");
        }
    }
}
