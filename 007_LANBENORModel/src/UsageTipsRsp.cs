/*
 * Response to a usage-tip change that returns a result code under tag 0 and a list of
 * UsageTipsNode records under tag 1. WriteTo writes the backing list directly, ReadFrom assigns
 * the decoded list through the property, and Display prints the code followed by the list.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 修改使用小贴士列表回包
    /// </summary>
    public  sealed class UsageTipsRsp : ProtocolStruct 
    	{
        private int _iret = 0;   
        /// <summary>
        /// Null until assigned or decoded, so callers that iterate it must check for null first.
        /// </summary>
        private List<UsageTipsNode> _vcTipsList = null;   
        public UsageTipsRsp() 
        {
        }
        /// <summary>
        /// 返回码0成功
        /// </summary>
        public int iret
        {
            get
            {
                return this._iret;
            }
            set
            {
                this._iret  = value;
            }
        }
        public List<UsageTipsNode> vcTipsList
        {
            get
            {
                return this._vcTipsList;
            }
            set
            {
                this._vcTipsList  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iret, 0);
            _os.Write<UsageTipsNode>(_vcTipsList, 1);
         }
        /// <summary>
        /// Reads tag 0 and then tag 1, in the same order WriteTo uses.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iret = _is.Read(iret, 0, false);
            this.vcTipsList = _is.Read<UsageTipsNode>(vcTipsList, 1, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iret, "iret");
            _ds.Display<UsageTipsNode>(vcTipsList, "vcTipsList");
        }
    }
}
