/*
 * Describes one paid order for syncing: order and payment numbers, payment time, user IP, a
 * signature image URL, the purchased subject, the user's evaluation, a mismatch note and the
 * evaluation type. WriteTo, ReadFrom and Display walk nine fields in the same order under tags 0
 * to 8, so a new field needs tag 9 on all three paths. The subject and the evaluation are nested
 * structs, OrderSubjectInfo and OrderUserEvalInfo.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserOrderSyncInfo : ProtocolStruct
	{

		public UserOrderSyncInfo()
		{
		}
		private string sOrderNo_= string.Empty; // 订单编号
		public string sOrderNo
		{
			get{ return sOrderNo_; }
			set{ sOrderNo_ = value; }
		}
		
		private string sPayNo_= string.Empty; // 支付流水号
		public string sPayNo
		{
			get{ return sPayNo_; }
			set{ sPayNo_ = value; }
		}
		
		private long lTimeStamp_= 0; // 支付时间
		public long lTimeStamp
		{
			get{ return lTimeStamp_; }
			set{ lTimeStamp_ = value; }
		}
		
		private string sUserIp_= string.Empty; // 用户IP
		public string sUserIp
		{
			get{ return sUserIp_; }
			set{ sUserIp_ = value; }
		}
		
		private string sUserSignPicUrl_= string.Empty; // 用户签名测评图片URL
		public string sUserSignPicUrl
		{
			get{ return sUserSignPicUrl_; }
			set{ sUserSignPicUrl_ = value; }
		}
		
		/// <summary>
		/// This field and stEval have no initializers and stay null until set or read; every string
		/// field starts as string.Empty and the numbers as 0.
		/// </summary>
		private OrderSubjectInfo stSubject_; // 订单购买课程
		public OrderSubjectInfo stSubject
		{
			get{ return stSubject_; }
			set{ stSubject_ = value; }
		}
		
		private OrderUserEvalInfo stEval_; // 用户测评
		public OrderUserEvalInfo stEval
		{
			get{ return stEval_; }
			set{ stEval_ = value; }
		}
		
		private string sUnMatchDesc_= string.Empty; // 不匹配学习内容说明
		public string sUnMatchDesc
		{
			get{ return sUnMatchDesc_; }
			set{ sUnMatchDesc_ = value; }
		}
		
		/// <summary>
		/// Per its note, 0 selects a level evaluation by answered questions and 1 a score
		/// evaluation; no code here checks that the value stays in that range.
		/// </summary>
		private int iEvalType_= 0; // 0代表等级测评（答题），1分数测评
		public int iEvalType
		{
			get{ return iEvalType_; }
			set{ iEvalType_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sOrderNo, 0);
			_os.Write(this.sPayNo, 1);
			_os.Write(this.lTimeStamp, 2);
			_os.Write(this.sUserIp, 3);
			_os.Write(this.sUserSignPicUrl, 4);
			_os.Write(this.stSubject, 5);
			_os.Write(this.stEval, 6);
			_os.Write(this.sUnMatchDesc, 7);
			_os.Write(this.iEvalType, 8);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sOrderNo = _is.Read(this.sOrderNo, 0, false);
			this.sPayNo = _is.Read(this.sPayNo, 1, false);
			this.lTimeStamp = _is.Read(this.lTimeStamp, 2, false);
			this.sUserIp = _is.Read(this.sUserIp, 3, false);
			this.sUserSignPicUrl = _is.Read(this.sUserSignPicUrl, 4, false);
			// The two nested structs are read by type alone, with no current value passed, unlike
			// the scalar fields.
			this.stSubject = _is.Read< OrderSubjectInfo >(5, false);
			this.stEval = _is.Read< OrderUserEvalInfo >(6, false);
			this.sUnMatchDesc = _is.Read(this.sUnMatchDesc, 7, false);
			this.iEvalType = _is.Read(this.iEvalType, 8, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sOrderNo, "sOrderNo");
			_ds.Display(this.sPayNo, "sPayNo");
			_ds.Display(this.lTimeStamp, "lTimeStamp");
			_ds.Display(this.sUserIp, "sUserIp");
			_ds.Display(this.sUserSignPicUrl, "sUserSignPicUrl");
			_ds.Display(this.stSubject, "stSubject");
			_ds.Display(this.stEval, "stEval");
			_ds.Display(this.sUnMatchDesc, "sUnMatchDesc");
			_ds.Display(this.iEvalType, "iEvalType");
		}
	}
}
