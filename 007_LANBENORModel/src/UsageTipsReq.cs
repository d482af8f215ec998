/*
 * Request that pairs a command code with one UsageTipsNode, with icmd under tag 0 and the node
 * under tag 1 in both WriteTo and ReadFrom. Display prints the command and then the nested node.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    public  sealed class UsageTipsReq : ProtocolStruct 
    	{
        /// <summary>
        /// Defaults to 0, which is none of the listed command codes 1, 2 or 3, so it stays outside
        /// those codes until set.
        /// </summary>
        private int _icmd = 0;   
        private UsageTipsNode _TipsItem = null;   
        public UsageTipsReq() 
        {
        }
        /// <summary>
        /// 1增加，2修改，3删除
        /// </summary>
        public int icmd
        {
            get
            {
                return this._icmd;
            }
            set
            {
                this._icmd  = value;
            }
        }
        public UsageTipsNode TipsItem
        {
            get
            {
                return this._TipsItem;
            }
            set
            {
                this._TipsItem  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(icmd, 0);
            _os.Write(TipsItem, 1);
         }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.icmd = _is.Read(icmd, 0, false);
            // The node is read by type and tag only, unlike the command code, which also receives
            // its current value.
            this.TipsItem = _is.Read<UsageTipsNode>(1, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(icmd, "icmd");
            _ds.Display<UsageTipsNode>(TipsItem, "TipsItem");
        }
    }
}
