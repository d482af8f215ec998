/*
 * Carries the tag reply as a map from security code to BullBearSecTag. The map is written and read
 * under index 0 and printed by Display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility.Extensions;


namespace LANBENOR.Model
{
	/// <summary>
	/// 牛熊股标签名响应包
	///</summary>
	
	public sealed class BullBearTrendTagInfoRsp :  ProtocolStruct
	{
		/// <summary>
		/// Keys follow the same code form as BullBearTrendTagInfoReq.vSecCode, but this class does
		/// not check that every requested code is present.
		/// </summary>
		private Dictionary<string,BullBearSecTag> _mBullBearSecTag; //证券牛熊标签key: 带市场代码的十位证券代码
		/// <summary>
		/// 证券牛熊标签key: 带市场代码的十位证券代码
		///</summary>
		public Dictionary<string,BullBearSecTag> mBullBearSecTag
		{
			get { return _mBullBearSecTag; }
			set{ _mBullBearSecTag=value;}
		}


		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(mBullBearSecTag,0);

		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			mBullBearSecTag=_is.Read(mBullBearSecTag,0,false);

		}	
			

		

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(mBullBearSecTag, "mBullBearSecTag");


		}
		
	}

}
