/*
 * Holds a security code string and two int selectors and moves them through the protocol codec
 * under tags 0, 1 and 2. WriteTo and ReadFrom must give each field the same tag, and Display
 * prints the same three fields by property name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 类似行情K线查询的主键
    /// </summary>
    public sealed class SimilarKLineKey:ProtocolStruct
    {
        public SimilarKLineKey()
        {
        }

        public string sDtSecCode
        {
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }

        public int eSimilarType
        {
            get { return m_eSimilarType; }
            set { m_eSimilarType = value; }
        }

        public int eSimilarPeriod
        {
            get { return m_eSimilarPeriod; }
            set { m_eSimilarPeriod = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so a newly built key has a non-null code
        /// before any read.
        /// </summary>
        private string m_sDtSecCode = string.Empty;
        private int m_eSimilarType;
        private int m_eSimilarPeriod;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Each Write pairs a value with the tag that ReadFrom uses for the same field, so
            // changing a tag here needs the same change there.
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(sDtSecCode, 0);
            encodes.Write(eSimilarType, 1);
            encodes.Write(eSimilarPeriod, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read result replaces the property, and passing the current value in picks the
            // Read overload for that field's type.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            eSimilarType = _is.Read(eSimilarType, 1, false);
            eSimilarPeriod = _is.Read(eSimilarPeriod, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, "sDtSecCode");
            displayer.Display(eSimilarType, "eSimilarType");
            displayer.Display(eSimilarPeriod, "eSimilarPeriod");
        }
    }
}
