/*
 * Defines three tagged protocol structures for a TD policy exchange: TDPolicyKlineReq carries one
 * code, TDPolicyKlineRsp returns a list of TDPolicyKlineInfo entries, and TDPolicyDateRsp returns
 * a list of TDPolicyDateInfo plus four integers. Each class inherits from ProtocolStruct and
 * overrides WriteTo, ReadFrom and Display. Within each class those three methods walk the fields
 * in the same order. Encoding and decoding agree only while the tag numbers in WriteTo and
 * ReadFrom stay paired field by field.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Text;

using System.Text;
using LANBENOR.Core.Protocol;

#endregion

// 此源代码是由TAF的JCE动态编译器之远程过程调用服务编译器生成

namespace LANBENOR.Model
{
	public  sealed class TDPolicyDateRsp : ProtocolStruct
	{
		public TDPolicyDateRsp()
		{
		}
		#region vTDPolicyDateInfo 成员

		/// <summary>
		/// Has no initializer, so it is null on a new instance until it is assigned or filled by
		/// ReadFrom.
		/// </summary>
		List<TDPolicyDateInfo> _vTDPolicyDateInfo;

		/// <summary>
		/// <para>
		/// 属性vTDPolicyDateInfo的Getter 方法</para>
		/// </summary>
		/// <value>属性vTDPolicyDateInfo的设置值</value>
		public  List<TDPolicyDateInfo> vTDPolicyDateInfo 
		{
			get { return _vTDPolicyDateInfo; }
			set { _vTDPolicyDateInfo = value; }
		}

		#endregion
		#region iStatus 成员

		Int32 _iStatus;

		/// <summary>
		/// <para>
		/// 属性iStatus的Getter方法</para>
		/// </summary>
		/// <value>属性iStatus的设置值</value>
		public  Int32 iStatus 
		{
			get { return _iStatus; }
			set { _iStatus = value; }
		}

		#endregion
		#region iTDMSize 成员

		Int32 _iTDMSize;

		/// <summary>
		/// <para>
		/// 属性iTDMSize的Getter方法</para>
		/// </summary>
		/// <value>属性iTDMSize的设置值</value>
		public  Int32 iTDMSize 
		{
			get { return _iTDMSize; }
			set { _iTDMSize = value; }
		}

		#endregion
		#region iTDWSize 成员

		Int32 _iTDWSize;

		/// <summary>
		/// <para>
		/// 属性iTDWSize的Getter方法</para>
		/// </summary>
		/// <value>属性iTDWSize的设置值</value>
		public  Int32 iTDWSize 
		{
			get { return _iTDWSize; }
			set { _iTDWSize = value; }
		}

		#endregion
		#region iDate 成员

		Int32 _iDate;

		/// <summary>
		/// <para>
		/// 属性iDate的Getter方法</para>
		/// </summary>
		/// <value>属性iDate的设置值</value>
		public  Int32 iDate 
		{
			get { return _iDate; }
			set { _iDate = value; }
		}

		#endregion

		/// <summary>
		/// Writes each field under a fixed integer tag: 0 for the list and 2 through 5 for the
		/// integers, leaving tag 1 unused. ReadFrom reads the same tags, so renumbering one side
		/// without the other would put values into the wrong fields.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
				_os.Write( this.vTDPolicyDateInfo  , 0 );
				_os.Write( this.iStatus , 2 );
				_os.Write( this.iTDMSize , 3 );
				_os.Write( this.iTDWSize , 4 );
				_os.Write( this.iDate , 5 );
		}

		/// <summary>
		/// Each read passes the field's current value in and assigns the result back, so the tag
		/// given here must match the tag WriteTo used for that field.
		/// </summary>
		public override void ReadFrom( ProtocolDecodeStream _is)
		{
			this.vTDPolicyDateInfo = _is.Read( this.vTDPolicyDateInfo , 0, false );
			this.iStatus = _is.Read( this.iStatus, 2, false );
			this.iTDMSize = _is.Read( this.iTDMSize, 3, false );
			this.iTDWSize = _is.Read( this.iTDWSize, 4, false );
			this.iDate = _is.Read( this.iDate, 5, false );
		}


		/// <summary>
		/// Appends each field to the StringBuilder at the given indent level, labelled with its
		/// property name, in the same order as the encoding.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(this.vTDPolicyDateInfo,"vTDPolicyDateInfo");
			_ds.Display(this.iStatus,"iStatus");
			_ds.Display(this.iTDMSize,"iTDMSize");
			_ds.Display(this.iTDWSize,"iTDWSize");
			_ds.Display(this.iDate,"iDate");
		}

	}

	/// <summary>
	/// One entry of the kline response, with three integers and no reference fields, so a new
	/// instance holds zeros until set or read.
	/// </summary>
	public  sealed class TDPolicyKlineInfo : ProtocolStruct
	{
		public TDPolicyKlineInfo()
		{
		}
		#region iDate 成员

		Int32 _iDate;

		/// <summary>
		/// <para>
		/// 属性iDate的Getter方法</para>
		/// </summary>
		/// <value>属性iDate的设置值</value>
		public  Int32 iDate 
		{
			get { return _iDate; }
			set { _iDate = value; }
		}

		#endregion
		#region eType 成员

		Int32 _eType;

		/// <summary>
		/// <para>
		/// 属性eType的Getter 方法</para>
		/// </summary>
		/// <value>属性eType的设置值</value>
		public  Int32 eType 
		{
			get { return _eType; }
			set { _eType = value; }
		}

		#endregion
		#region iTDCount 成员

		Int32 _iTDCount;

		/// <summary>
		/// <para>
		/// 属性iTDCount的Getter方法</para>
		/// </summary>
		/// <value>属性iTDCount的设置值</value>
		public  Int32 iTDCount 
		{
			get { return _iTDCount; }
			set { _iTDCount = value; }
		}

		#endregion

		/// <summary>
		/// Tags run 0, 1, 2 for iDate, eType and iTDCount; a list of these is written as tag 0 of
		/// TDPolicyKlineRsp.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
				_os.Write( this.iDate , 0 );
				_os.Write( this.eType , 1 );
				_os.Write( this.iTDCount , 2 );
		}

		public override void ReadFrom( ProtocolDecodeStream _is)
		{
			this.iDate = _is.Read( this.iDate, 0, false );
			this.eType = _is.Read( this.eType, 1, false );
			this.iTDCount = _is.Read( this.iTDCount, 2, false );
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(this.iDate,"iDate");
			_ds.Display(this.eType,"eType");
			_ds.Display(this.iTDCount,"iTDCount");
		}

	}
	public  sealed class TDPolicyKlineReq : ProtocolStruct
	{
		public TDPolicyKlineReq()
		{
		}
		#region sCode 成员

		/// <summary>
		/// Starts as an empty string rather than null, so a request built without setting sCode
		/// still has a string to write at tag 0.
		/// </summary>
		string _sCode = string.Empty;

		/// <summary>
		/// <para>
		/// 属性sCode的Getter 方法</para>
		/// </summary>
		/// <value>属性sCode的设置值</value>
		public  string sCode 
		{
			get { return _sCode; }
			set { _sCode = value; }
		}

		#endregion
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
				_os.Write( this.sCode  , 0 );
		}

		public override void ReadFrom( ProtocolDecodeStream _is)
		{
			this.sCode = _is.Read( this.sCode , 0, false );
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(this.sCode,"sCode");
		}

	}

	public  sealed class TDPolicyKlineRsp : ProtocolStruct
	{
		public TDPolicyKlineRsp()
		{
		}
		#region vTDPolicyKlineInfo 成员

		/// <summary>
		/// Null until assigned or read; it is the response's only field, written and read at tag 0.
		/// </summary>
		List<TDPolicyKlineInfo> _vTDPolicyKlineInfo;

		/// <summary>
		/// <para>
		/// 属性vTDPolicyKlineInfo的Getter方法</para>
		/// </summary>
		/// <value>属性vTDPolicyKlineInfo的设置值</value>
		public  List<TDPolicyKlineInfo> vTDPolicyKlineInfo 
		{
			get { return _vTDPolicyKlineInfo; }
			set { _vTDPolicyKlineInfo = value; }
		}

		#endregion

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
				_os.Write( this.vTDPolicyKlineInfo  , 0 );
		}

		public override void ReadFrom( ProtocolDecodeStream _is)
		{
			this.vTDPolicyKlineInfo = _is.Read( this.vTDPolicyKlineInfo , 0, false );
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(this.vTDPolicyKlineInfo,"vTDPolicyKlineInfo");
		}

	}
}
