/*
 * Describes one block: code and name strings, a block id, a block type, a BlockCalcInfo and a list
 * of BlockTopStock entries, written at tags 0 to 5 and read back from the same tags. Two read-only
 * aliases expose the code and name under other names without adding fields. ReadFrom replaces a
 * null BlockCalcInfo with a new one, so entityCalcInfo is non-null right after decoding. Display
 * prints only the code and the name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 服务器返回的热门板块
	/// </summary>
    public sealed class HotBlock : ProtocolStruct
    {

        public HotBlock()
        {
        }

        /// <summary>
        /// 板块代码
        /// </summary>
        public string sBlockCode
        {
            get
            {
                return m_sBlockCode;
            }
            set
            {
                m_sBlockCode = value;
            }
        }

        /// <summary>
        /// 板块名称
        /// </summary>
        public string sBlockName
        {
            get
            {
                return m_sBlockName;
            }
            set
            {
                m_sBlockName = value;
            }
        }

        /// <summary>009 (limit-up analysis) spellings of sBlockCode and sBlockName</summary>
        public string secCode => sBlockCode;

        /// <summary>
        /// Read-only and computed on each access, so it changes whenever sBlockName does. It is
        /// neither encoded nor displayed.
        /// </summary>
        public string blockName => sBlockName;

        /// <summary>板块号</summary>
        public int iBlockId { get; set; }

        /// <summary>板块类型（BLOCK_TYPE）</summary>
        public int eBlockType { get; set; }

        /// <summary>涨跌幅与成交额</summary>
        public BlockCalcInfo entityCalcInfo { get; set; } = new BlockCalcInfo();

        /// <summary>前三只领涨股</summary>
        public List<BlockTopStock> vecTopThree { get; set; } = new List<BlockTopStock>();

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(sBlockCode, 0);

            _os.Write(sBlockName, 1);
            _os.Write(iBlockId, 2);
            _os.Write(eBlockType, 3);
            _os.Write(entityCalcInfo, 4);
            // Written with an explicit generic type argument, matching the generic Read used for
            // tag 5 below.
            _os.Write<BlockTopStock>(vecTopThree, 5);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            sBlockCode = _is.Read(sBlockCode, 0, false);

            sBlockName = _is.Read(sBlockName, 1, false);
            iBlockId = _is.Read(iBlockId, 2, false);
            eBlockType = _is.Read(eBlockType, 3, false);
            // If the decoder returns null for tag 4, a new BlockCalcInfo takes its place, so code
            // running after ReadFrom can use entityCalcInfo without a null check.
            entityCalcInfo = _is.Read<BlockCalcInfo>(4, false) ?? new BlockCalcInfo();
            // Unlike entityCalcInfo, the list gets no null fallback here; it holds whatever the
            // decoder returns.
            vecTopThree = _is.Read<BlockTopStock>(vecTopThree, 5, false);

        }

        /// <summary>
        /// 对象序列化显示输出函数
		/// 将成员按照类json格式输出, 形如
		/// {
		///  member1:value1
		///  member2:{
		///          member2_1:value2_1
		///          ...}
		///  ...}
        /// </summary>
        /// <param name="_os">输出，显示结果到该输出流</param>
        /// <param name="_level">缩代，用于字符串前做对齐</param>
        /// <returns></returns>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sBlockCode, "sBlockCode");

            _ds.Display(sBlockName, "sBlockName");
        }

        private string m_sBlockCode = string.Empty;

        private string m_sBlockName = string.Empty;

    }
}
