/*
 * Response wrapper around one STSecInfo: WriteTo hands the nested struct to the stream at tag 0,
 * ReadFrom rebuilds it through the generic Read<STSecInfo>, and Display prints it under its name.
 */
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///证券信息
	/// </summary>
	public sealed class STSecInfoRsp : ProtocolStruct
	{

		public STSecInfoRsp()
		{
		}
		
		/// <summary>
		///证券信息
		/// </summary>
		STSecInfo _stSTSecInfo;
		/// <summary>
		/// Unlike the string fields in the sibling types, this reference starts null until it is
		/// assigned or read.
		/// </summary>
		public STSecInfo stSTSecInfo
		{
			get
			{
		 		return _stSTSecInfo;
			}
			set
			{
				_stSTSecInfo=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.stSTSecInfo,0);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stSTSecInfo=_is.Read<STSecInfo>(0,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stSTSecInfo,"stSTSecInfo");
		}

#endregion
	}

}
