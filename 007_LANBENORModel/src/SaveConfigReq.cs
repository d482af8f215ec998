/*
 * Request carrying an account id string and a list of ints to store as configuration. The id
 * travels at tag 0 and the list at tag 10, and tags 1 to 9 are not used by this type.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///保存配置req
	/// </summary>
	public sealed class SaveConfigReq : ProtocolStruct
	{

		public SaveConfigReq()
		{
		}
		
		/// <summary>
		///用户名
		/// </summary>
		string _accountId = string.Empty;
		public string accountId
		{
			get
			{
		 		return _accountId;
			}
			set
			{
				_accountId=value;
			}
		}
		/// <summary>
		///25核心价值因子列表
		/// </summary>
		List<int> _vConfig;
		public List<int> vConfig
		{
			get
			{
		 		return _vConfig;
			}
			set
			{
				_vConfig=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.accountId,0);
			// The list goes out under tag 10 and ReadFrom reads tag 10, so the gap in the
			// numbering is part of the encoded form.
			_es.Write(this.vConfig,10);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			accountId=_is.Read(accountId,0,false);
			vConfig=_is.Read(vConfig,10,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.accountId,"accountId");
			_ds.Display(this.vConfig,"vConfig");
		}

#endregion
	}

}
