/*
 * Pairs an int iInvalid flag with a list of NXMultiRsp entries, encoding them under tags 0 and 1,
 * reading them back from the same tags and printing both by name. Each entry is an NXMultiRsp,
 * whose own fields are laid out in that class.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NXMultiDetailRsp : ProtocolStruct
    {
        public NXMultiDetailRsp()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        int _iInvalid = 1;
        /// <summary>
        /// Null until set or read, while iInvalid starts at 1.
        /// </summary>
        List<NXMultiRsp> _vNXMultiRsp = null;
		
        public int iInvalid
        {
            get { return _iInvalid; }
            set { _iInvalid = value; }
        }
        public List<NXMultiRsp> vNXMultiRsp
        {
            get { return _vNXMultiRsp; }
            set { _vNXMultiRsp = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// iInvalid goes first here at tag 0, unlike NXMultiCommentRsp, where it uses tag 3.
			_os.Write(iInvalid, 0);
			_os.Write(vNXMultiRsp, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iInvalid = _is.Read(iInvalid, 0, false);
			vNXMultiRsp = _is.Read(vNXMultiRsp, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iInvalid, "iInvalid");
			_ds.Display(vNXMultiRsp, "vNXMultiRsp");
		}
    }
}
