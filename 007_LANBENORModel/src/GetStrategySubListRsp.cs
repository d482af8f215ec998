/*
 * Response message returning a list of StrategySubItem entries and an integer update stamp under
 * tags 0 and 1. WriteTo, ReadFrom and Display each handle the two fields in that same order.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetStrategySubListRsp : ProtocolStruct
    {

        public GetStrategySubListRsp()
        {
        }

        #region Public properties
        /// <summary>
        /// 我定制的策略列表
        /// </summary>
        private List<StrategySubItem> _vList = null; 
        /// <summary>
        /// Null by default; nothing in this class creates an empty list, so readers must allow for
        /// null.
        /// </summary>
        public List<StrategySubItem> vList
        {
            get
            {
                return _vList;
            }
            set
            {
                _vList = value;
            }
        }

        /// <summary>
        /// 定制策略历史下架暂停
        /// </summary>
        private int _iUpdateTimeStamp = 0; 
        /// <summary>
        /// Declared as a 32-bit int, so its range is -2147483648 to 2147483647 whatever the stamp's
        /// unit.
        /// </summary>
        public int iUpdateTimeStamp
        {
            get
            {
                return _iUpdateTimeStamp;
            }
            set
            {
                _iUpdateTimeStamp = value;
            }
        }

        #endregion

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vList, 0);
            _os.Write(iUpdateTimeStamp, 1);
        }

        /// <summary>
        /// Tag 0 fills vList and tag 1 fills iUpdateTimeStamp, the same mapping WriteTo uses.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vList = _is.Read(vList, 0, false);
            iUpdateTimeStamp = _is.Read(iUpdateTimeStamp, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.vList, "vList");
            _ds.Display(this.iUpdateTimeStamp, "iUpdateTimeStamp");
        }

        #endregion
    }
}
