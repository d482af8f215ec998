/*
 * Data structure holding a list of command records, a string-to-string secret-word map, a
 * default-set flag and subscription card information. WriteTo and ReadFrom use tags 0 to 3 in the
 * same order, and Display prints each field by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 多端同步的命令记录表
    /// 对应服务器的LongTermMemoryData结构
    /// </summary>
    public sealed class LongTermMemoryData : ProtocolStruct
    {
        /// <summary>
        /// Starts null; the whole list is one field under tag 0.
        /// </summary>
        private List<CmdRecord> m_vecCmdRecord;
        /// <summary>
        /// 命令记录
        /// </summary>		
        public List<CmdRecord> vecCmdRecord
        {
            get { return this.m_vecCmdRecord; }
            set { this.m_vecCmdRecord = value; }
        }

        /// <summary>
        /// Written as one dictionary field under tag 1. ReadFrom assigns the dictionary returned by
        /// the decoder to this field.
        /// </summary>
        private Dictionary<string, string> m_mapSecretWord;
        /// <summary>
        /// 云密令
        /// </summary>		
        public Dictionary<string, string> mapSecretWord
        {
            get { return this.m_mapSecretWord; }
            set { this.m_mapSecretWord = value; }
        }

        /// <summary>
        /// A plain int whose meaning is given only by its summary. The code here stores it and
        /// transfers it unchanged under tag 2.
        /// </summary>
        private int m_iDefaultSWSetFlag;
        /// <summary>
        /// 是否没有云密令 默认有
        /// </summary>		
        public int iDefaultSWSetFlag
        {
            get { return this.m_iDefaultSWSetFlag; }
            set { this.m_iDefaultSWSetFlag = value; }
        }

        /// <summary>
        /// The only struct-typed field here, so ReadFrom reads it with the generic Read under tag
        /// 3.
        /// </summary>
        private UserSubscribeCardInfo m_stUserSubscribeCardInfo;
        /// <summary>
        /// 盯盘密令 条件单信息
        /// </summary>		
        public UserSubscribeCardInfo stUserSubscribeCardInfo
        {
            get { return this.m_stUserSubscribeCardInfo; }
            set { this.m_stUserSubscribeCardInfo = value; }
        }

        /// <summary>
        /// 将本结构体对象封包到流里
        /// </summary>
        /// <param name="_os">编码流</param>	
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(_os);
            _os_.Write(this.vecCmdRecord, 0);
            _os_.Write(this.mapSecretWord, 1);
            _os_.Write(this.iDefaultSWSetFlag, 2);
            _os_.Write(this.stUserSubscribeCardInfo, 3);
        }

        /// <summary>
        /// 从流里读到本结构体对象
        /// </summary>
        /// <param name="_is">编码流</param>	
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list, dictionary and int fields pass their current value into Read and keep the
            // result. The tags match those in WriteTo.
            this.m_vecCmdRecord = _is.Read(this.vecCmdRecord, 0, false);
            this.m_mapSecretWord = _is.Read(this.mapSecretWord, 1, false);
            this.m_iDefaultSWSetFlag = _is.Read(this.iDefaultSWSetFlag, 2, false);
            this.m_stUserSubscribeCardInfo = _is.Read<UserSubscribeCardInfo>(3, false);
        }

        /// <summary>
        /// 把本结构体对象按json格式输出到字符串流
        /// </summary>
        /// <param name="_os">字符串流</param>
        /// <param name="_level">缩进级别</param>		
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vecCmdRecord, "vecCmdRecord");
            _ds.Display(this.mapSecretWord, "mapSecretWord");
            _ds.Display(this.iDefaultSWSetFlag, "iDefaultSWSetFlag");
            _ds.Display(this.stUserSubscribeCardInfo, "stUserSubscribeCardInfo");
        }

    }//End Class


}
