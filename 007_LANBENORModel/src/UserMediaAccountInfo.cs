/*
 * Describes a third-party media account linked to a user: its ID and type, the platform-specific
 * IDs, and profile details such as name, gender, avatar URL and place. WriteTo, ReadFrom and
 * Display each walk the eleven fields in one fixed order, with tags 0 to 10. Both
 * UserMediaAccountQueryRsp and UserMediaAccountUptReq nest this struct. Every string starts as
 * String.Empty and the type as 0, so no field is null on a fresh instance.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserMediaAccountInfo : ProtocolStruct
	{

		public UserMediaAccountInfo()
		{
		}
		private string sID_= String.Empty; // 账户ID
		public string sID
		{
			get{ return sID_; }
			set{ sID_ = value; }
		}
		
		/// <summary>
		/// A plain int code whose values are not checked here; the same name and type appear in
		/// UserMediaAccountQueryReq.
		/// </summary>
		private int eSubIdType_= 0; // 第三方账号类型
		public int eSubIdType
		{
			get{ return eSubIdType_; }
			set{ eSubIdType_ = value; }
		}
		
		private string sUnionId_= String.Empty; // 微信unionId
		public string sUnionId
		{
			get{ return sUnionId_; }
			set{ sUnionId_ = value; }
		}
		
		private string sOpenId_= String.Empty; // 微信openId
		public string sOpenId
		{
			get{ return sOpenId_; }
			set{ sOpenId_ = value; }
		}
		
		private string sSinaId_= String.Empty; // 微博Id
		public string sSinaId
		{
			get{ return sSinaId_; }
			set{ sSinaId_ = value; }
		}
		
		private string sName_= String.Empty; // 昵称
		public string sName
		{
			get{ return sName_; }
			set{ sName_ = value; }
		}
		
		/// <summary>
		/// Kept as a string although its codes are 0, 1 and 2, so a male entry is the text "1", not
		/// the int 1.
		/// </summary>
		private string sGender_= String.Empty; // 性别(0：空 1：男 2：女)
		public string sGender
		{
			get{ return sGender_; }
			set{ sGender_ = value; }
		}
		
		private string sIconUrl_= String.Empty; // 头像URL地址
		public string sIconUrl
		{
			get{ return sIconUrl_; }
			set{ sIconUrl_ = value; }
		}
		
		private string sProvince_= String.Empty; // 省
		public string sProvince
		{
			get{ return sProvince_; }
			set{ sProvince_ = value; }
		}
		
		private string sCity_= String.Empty; // 市
		public string sCity
		{
			get{ return sCity_; }
			set{ sCity_ = value; }
		}
		
		private string sLocation_= String.Empty; // 位置
		public string sLocation
		{
			get{ return sLocation_; }
			set{ sLocation_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// Tag numbers run 0 to 10 in field order; ReadFrom must use the same tag for each
			// field, and a new field takes tag 11 on both sides.
			_os.Write(this.sID, 0);
			_os.Write(this.eSubIdType, 1);
			_os.Write(this.sUnionId, 2);
			_os.Write(this.sOpenId, 3);
			_os.Write(this.sSinaId, 4);
			_os.Write(this.sName, 5);
			_os.Write(this.sGender, 6);
			_os.Write(this.sIconUrl, 7);
			_os.Write(this.sProvince, 8);
			_os.Write(this.sCity, 9);
			_os.Write(this.sLocation, 10);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each read passes the field's current value as the first argument and false as the
			// last, the same pattern for all eleven fields.
			this.sID = _is.Read(this.sID, 0, false);
			this.eSubIdType = _is.Read(this.eSubIdType, 1, false);
			this.sUnionId = _is.Read(this.sUnionId, 2, false);
			this.sOpenId = _is.Read(this.sOpenId, 3, false);
			this.sSinaId = _is.Read(this.sSinaId, 4, false);
			this.sName = _is.Read(this.sName, 5, false);
			this.sGender = _is.Read(this.sGender, 6, false);
			this.sIconUrl = _is.Read(this.sIconUrl, 7, false);
			this.sProvince = _is.Read(this.sProvince, 8, false);
			this.sCity = _is.Read(this.sCity, 9, false);
			this.sLocation = _is.Read(this.sLocation, 10, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			// Labels match the property names, so printed output can be traced back to its field.
			_ds.Display(this.sID, "sID");
			_ds.Display(this.eSubIdType, "eSubIdType");
			_ds.Display(this.sUnionId, "sUnionId");
			_ds.Display(this.sOpenId, "sOpenId");
			_ds.Display(this.sSinaId, "sSinaId");
			_ds.Display(this.sName, "sName");
			_ds.Display(this.sGender, "sGender");
			_ds.Display(this.sIconUrl, "sIconUrl");
			_ds.Display(this.sProvince, "sProvince");
			_ds.Display(this.sCity, "sCity");
			_ds.Display(this.sLocation, "sLocation");
		}
	}
}
