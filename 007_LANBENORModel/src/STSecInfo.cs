/*
 * Carries one security's name, code, database code and closing price through the protocol layer.
 * WriteTo encodes the four properties under tags 0 to 3 in declaration order, ReadFrom assigns
 * each property from the same tag, and Display prints them under their property names.
 * STSecInfoRsp embeds one instance at its tag 0.
 */
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///证券信息
	/// </summary>
	public sealed class STSecInfo : ProtocolStruct
	{

		public STSecInfo()
		{
		}
		
		/// <summary>
		///中文名称
		/// </summary>
		string _sUtf8ChnName = string.Empty;
		public string sUtf8ChnName
		{
			get
			{
		 		return _sUtf8ChnName;
			}
			set
			{
				_sUtf8ChnName=value;
			}
		}
		/// <summary>
		///证券代码
		/// </summary>
		string _sSecCode = string.Empty;
		public string sSecCode
		{
			get
			{
		 		return _sSecCode;
			}
			set
			{
				_sSecCode=value;
			}
		}
		/// <summary>
		///数据库证券id,指数为srvinfo，时间则多个证券为ALL后续再改
		/// </summary>
		string _sDtSecCode = string.Empty;
		public string sDtSecCode
		{
			get
			{
		 		return _sDtSecCode;
			}
			set
			{
				_sDtSecCode=value;
			}
		}
		/// <summary>
		///收盘价
		/// </summary>
		int _iClose;
		/// <summary>
		/// The closing price is an int here, whereas STTrendPredict carries its closes as a list of
		/// floats.
		/// </summary>
		public int iClose
		{
			get
			{
		 		return _iClose;
			}
			set
			{
				_iClose=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.sUtf8ChnName,0);
			_es.Write(this.sSecCode,1);
			_es.Write(this.sDtSecCode,2);
			_es.Write(this.iClose,3);
		}

		
		/// <summary>
		/// Every property is reassigned from what Read returns, so values set before this call are
		/// replaced.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sUtf8ChnName=_is.Read(sUtf8ChnName,0,false);
			sSecCode=_is.Read(sSecCode,1,false);
			sDtSecCode=_is.Read(sDtSecCode,2,false);
			iClose=_is.Read(iClose,3,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sUtf8ChnName,"sUtf8ChnName");
			_ds.Display(this.sSecCode,"sSecCode");
			_ds.Display(this.sDtSecCode,"sDtSecCode");
			_ds.Display(this.iClose,"iClose");
		}

#endregion
	}

}
