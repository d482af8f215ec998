/*
 * Wraps a MySQL query result as a list of string-to-string maps under tag 0. ReadFrom reads that
 * one tag back, and Display prints it as records.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 
    /// mysql返回结构
    /// </summary>
    public sealed class TiriMysqlQueryResult : ProtocolStruct
    {
        public TiriMysqlQueryResult()
        {
        }

        /// <summary>
        /// Null until it is assigned or decoded, so a null field and an empty list are separate
        /// states.
        /// </summary>
        private List<Dictionary<string, string>> _records;
        /// <summary>
        /// 
        /// 返回结果列表
        /// </summary>
        public List<Dictionary<string, string>> records
        {
            get { return _records; }
            set { _records = value; }
        }
        #region protocol function
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(this.records, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The field's list-of-maps type is passed in so the generic Read can infer the nested
            // types.
            this.records = _is.Read(this.records, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(records, "records");
        }
        #endregion
    }
}
