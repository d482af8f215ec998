/*
 * Wraps one list of STMarginTrade entries as a protocol struct: WriteTo sends it under tag 0,
 * ReadFrom reads tag 0 back into it, and Display prints it as vtMarginTrade.
 */
using System.Collections.Generic;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public sealed class MarTraRsp : ProtocolStruct
    {
        #region private属性

        /// <summary>
        /// Starts null. WriteTo sends whatever list is assigned, and ReadFrom replaces the field
        /// with the decoded list.
        /// </summary>
        private List<STMarginTrade> _vtMarginTrade;

        #endregion private属性

        #region public属性

        public List<STMarginTrade> vtMarginTrade
        {
            get { return _vtMarginTrade; }
            set { _vtMarginTrade = value; }
        }

        #endregion public属性

        #region 构造函数

        public MarTraRsp() { }

        #endregion 构造函数

        #region 流操作

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);
            output.Write(vtMarginTrade, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vtMarginTrade = _is.Read(vtMarginTrade, 0, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(vtMarginTrade, "vtMarginTrade");
        }
        #endregion 流操作

    }
}
