/*
 * Carries the trend signal reply as two maps keyed by period length. The first holds a list of
 * daily parameters per period, and the second holds a signal type per period. WriteTo writes them
 * under indexes 0 and 1, ReadFrom reads them back from those indexes, and Display prints both.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
	/// <summary>
	/// 牛熊势响应包
	///</summary>
	
	public sealed class BullBearTrendSigRsp :  ProtocolStruct
	{
		private Dictionary<int,List<BullBearTrendSigParam>> _mTrendSigParam; //牛熊势参数，key: iLevel 周期，过去多少天，如7，30，90
		/// <summary>
		/// 牛熊势参数，key: iLevel 周期，过去多少天，如7，30，90
		///</summary>
		public Dictionary<int,List<BullBearTrendSigParam>> mTrendSigParam
		{
			get { return _mTrendSigParam; }
			set{ _mTrendSigParam=value;}
		}

		/// <summary>
		/// Shares its key meaning with mTrendSigParam, but nothing here requires the two maps to
		/// hold the same keys.
		/// </summary>
		private Dictionary<int,int> _mSigType; //牛熊势类型，key: iLevel 周期，Value: iSigType
		/// <summary>
		/// 牛熊势类型，key: iLevel 周期，Value: iSigType
		///</summary>
		public Dictionary<int,int> mSigType
		{
			get { return _mSigType; }
			set{ _mSigType=value;}
		}



		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(mTrendSigParam,0);
			_os.Write(mSigType,1);

		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			mTrendSigParam=_is.Read(mTrendSigParam,0,false);
			mSigType=_is.Read(mSigType,1,false);

		}	
			

		

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(mTrendSigParam, "mTrendSigParam");

			_ds.Display(mSigType, "mSigType");


		}

		
	}

}
