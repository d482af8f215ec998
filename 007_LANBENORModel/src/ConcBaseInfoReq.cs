/*
 * Request for concept base information: a UserInfo struct under tag 0 and a list of security code
 * strings under tag 1. WriteTo, ReadFrom and Display visit the fields in the same order with the
 * same tags. A field added to one method must be added to all three under one unused tag.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取概念信息请求
    /// </summary>
  public sealed class ConcBaseInfoReq : ProtocolStruct
    {		
			public UserInfo stUserInfo {get;set;}
			public List<string> vDtSecCode{get;set;}

			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write(this.stUserInfo, 0);
				// The cast to ICollection<string> matches the collection form of Write<string>.
				// The list has no initializer and is null unless it is assigned.
				_os.Write<string>((ICollection<string>) this.vDtSecCode, 1);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				this.stUserInfo = _is.Read<UserInfo>(0, false);
				this.vDtSecCode = _is.Read<string>(vDtSecCode, 1, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
				_ds.Display<string>(this.vDtSecCode, "vDtSecCode");
			}

    }
}
