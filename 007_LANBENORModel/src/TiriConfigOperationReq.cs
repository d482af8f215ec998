/*
 * Request to operate on a tiri configuration table. It carries an operation keyword, a table name,
 * an update flag, SQL text and a list of string-to-string maps as parameters, under tags 0 to 4.
 * TiriConfigOperationRsp holds the matching reply. ReadFrom mirrors the WriteTo tags, and Display
 * prints all five fields.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 
    /// 操作tiri配置表
    /// </summary>
    public sealed class TiriConfigOperationReq : ProtocolStruct
    {
        public TiriConfigOperationReq()
        {
        }

        /// <summary>
        /// A free string. Nothing in this class limits it to the four keywords listed.
        /// </summary>
        private string _operation = string.Empty;
        /// <summary>
        /// 
        /// select， insert， update， delete
        /// </summary>
        public string operation
        {
            get { return _operation; }
            set { _operation = value; }
        }
        private string _tableName = string.Empty;
        /// <summary>
        /// 
        /// 表名
        /// </summary>
        public string tableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
        /// <summary>
        /// An int flag. Values other than 0 and 1 are not rejected here.
        /// </summary>
        private int _updateFlag;
        /// <summary>
        /// 
        /// 操作是否成功修改数据库：0-否，1-是
        /// </summary>
        public int updateFlag
        {
            get { return _updateFlag; }
            set { _updateFlag = value; }
        }
        /// <summary>
        /// The statement text is carried as given. It is not built, escaped or checked in this
        /// class.
        /// </summary>
        private string _sql = string.Empty;
        /// <summary>
        /// 
        /// mysql语句
        /// </summary>
        public string sql
        {
            get { return _sql; }
            set { _sql = value; }
        }
        /// <summary>
        /// Each list entry is a separate string-to-string map, so several parameter sets can travel
        /// in one request. The field is null until assigned or decoded.
        /// </summary>
        private List<Dictionary<string, string>> _vecKeyValue;
        /// <summary>
        /// 
        /// 参数
        /// </summary>
        public List<Dictionary<string, string>> vecKeyValue
        {
            get { return _vecKeyValue; }
            set { _vecKeyValue = value; }
        }
        #region protocol function
        /// <summary>
        /// Tags 0 to 4 follow declaration order, and ReadFrom reads them back in the same order.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(operation, 0);
            encode_stream.Write(tableName, 1);
            encode_stream.Write(updateFlag, 2);
            encode_stream.Write(sql, 3);
            encode_stream.Write(this.vecKeyValue, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.operation = _is.Read(operation, 0, false);
            this.tableName = _is.Read(tableName, 1, false);
            this.updateFlag = _is.Read(updateFlag, 2, false);
            this.sql = _is.Read(sql, 3, false);
            // The list-of-maps type passed in sets the nested key and value types used for
            // decoding.
            this.vecKeyValue = _is.Read(this.vecKeyValue, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(operation, "operation");
            displayer.Display(tableName, "tableName");
            displayer.Display(updateFlag, "updateFlag");
            displayer.Display(sql, "sql");
            displayer.Display(vecKeyValue, "vecKeyValue");
        }
        #endregion
    }
}
