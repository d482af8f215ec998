/*
 * Reply to a tiri configuration table operation: a result code, a description, the operation text,
 * the table name and result data as a list of string-to-string maps, under tags 0 to 4. The
 * operation and table name sit under tags 2 and 3 here, but under 0 and 1 in
 * TiriConfigOperationReq, so the two layouts are not interchangeable. ReadFrom and Display follow
 * the same field order.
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
    public sealed class TiriConfigOperationRsp : ProtocolStruct
    {
        public TiriConfigOperationRsp()
        {
        }

        /// <summary>
        /// An int result code. This class gives meaning to no value other than the one in its
        /// comment.
        /// </summary>
        private int _ret;
        /// <summary>
        /// 
        /// 返回结果：0
        /// </summary>
        public int ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        private string _retDesc = string.Empty;
        /// <summary>
        /// 
        /// 返回结果描述
        /// </summary>
        public string retDesc
        {
            get { return _retDesc; }
            set { _retDesc = value; }
        }
        private string _operation = string.Empty;
        /// <summary>
        /// 
        /// 带确认控件的结果的描述：确认您要查询配置数据吗？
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
        /// Null until it is assigned or decoded. Each map in the list is one entry of result data.
        /// </summary>
        private List<Dictionary<string, string>> _vecKeyValue;
        /// <summary>
        /// 
        /// 结果数据
        /// </summary>
        public List<Dictionary<string, string>> vecKeyValue
        {
            get { return _vecKeyValue; }
            set { _vecKeyValue = value; }
        }
        #region protocol function
        /// <summary>
        /// Each Write pairs a value with a fixed tag that ReadFrom reads back.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(ret, 0);
            encode_stream.Write(retDesc, 1);
            encode_stream.Write(operation, 2);
            encode_stream.Write(tableName, 3);
            encode_stream.Write(this.vecKeyValue, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.ret = _is.Read(ret, 0, false);
            this.retDesc = _is.Read(retDesc, 1, false);
            this.operation = _is.Read(operation, 2, false);
            this.tableName = _is.Read(tableName, 3, false);
            // The declared list-of-maps type drives how the nested data is decoded.
            this.vecKeyValue = _is.Read(this.vecKeyValue, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(ret, "ret");
            displayer.Display(retDesc, "retDesc");
            displayer.Display(operation, "operation");
            displayer.Display(tableName, "tableName");
            displayer.Display(vecKeyValue, "vecKeyValue");
        }
        #endregion
    }
}
