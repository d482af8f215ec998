/*
 * Wraps a pushed payload as a type number and a raw byte body. WriteTo writes them under indexes 0
 * and 10, ReadFrom reads them back from the same indexes, and Display prints both.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
	/// <summary>
	/// 推送后台数据包
	///</summary>
	
	public sealed class BusinessPushData :  ProtocolStruct
	{
		private int _iClassType; //数据类型 1==PageModelNotifyResp 2==牛熊势提醒(BullBearSigAlertRsp)
		/// <summary>
		/// 数据类型 1==PageModelNotifyResp 2==牛熊势提醒(BullBearSigAlertRsp)
		///</summary>
		public int iClassType
		{
			get { return _iClassType; }
			set{ _iClassType=value; }
		}

		/// <summary>
		/// Holds the encoded body of the type that iClassType names. This class keeps it as raw
		/// bytes and does not decode it.
		/// </summary>
		private byte[] _vtData; //包体数据
		/// <summary>
		/// 包体数据
		///</summary>
		public byte[] vtData
		{
			get { return _vtData; }
			set{ _vtData=value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(iClassType,0);
			_os.Write(vtData,10);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iClassType=_is.Read(iClassType,0,false);
			// Unlike every other Read in these classes, vtData is read with true as the last
			// argument.
			vtData=_is.Read(vtData,10,true);
		}	
			

		

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iClassType, "iClassType");
			_ds.Display(vtData, "vtData");
		}
	}

}
