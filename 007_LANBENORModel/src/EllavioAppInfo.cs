/*
 * Holds one app record as eleven tagged fields that are encoded, decoded and printed in the same
 * tag order, 0 to 10. WriteTo writes every field through a ProtocolEncodeStream built over the
 * caller's stream. ReadFrom assigns each field from the decode stream by the same tag, and Display
 * appends each value with its name to a StringBuilder. The tag numbers tie the encoded form to the
 * fields, so each field keeps its tag in all three methods.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class EllavioAppInfo : ProtocolStruct
	{
		private string _sAppName = string.Empty;
		public string sAppName
		{
			get { return _sAppName;}
			set { _sAppName = value;}
		}
		private string _sPackageName = string.Empty;
		public string sPackageName
		{
			get { return _sPackageName;}
			set { _sPackageName = value;}
		}
		private string _sDownUrl = string.Empty;
		public string sDownUrl
		{
			get { return _sDownUrl;}
			set { _sDownUrl = value;}
		}
		/// <summary>
		/// The size appears twice: this string at tag 3 and lSoftSize, a long at tag 10. Nothing in
		/// this class derives one from the other, so a writer sets both if both are wanted.
		/// </summary>
		private string _sSoftSize = string.Empty;
		public string sSoftSize
		{
			get { return _sSoftSize;}
			set { _sSoftSize = value;}
		}
		private string _sIconUrl = string.Empty;
		public string sIconUrl
		{
			get { return _sIconUrl;}
			set { _sIconUrl = value;}
		}
		/// <summary>
		/// Stored as a double rather than an int, and tag 5 carries it as a double in both
		/// directions.
		/// </summary>
		private double _iScore = 0;
		public double iScore
		{
			get { return _iScore;}
			set { _iScore = value;}
		}
		private string _sAppVersion = string.Empty;
		public string sAppVersion
		{
			get { return _sAppVersion;}
			set { _sAppVersion = value;}
		}
		private int _iVersionCode = 0;
		public int iVersionCode
		{
			get { return _iVersionCode;}
			set { _iVersionCode = value;}
		}
		private string _sDownNum = string.Empty;
		public string sDownNum
		{
			get { return _sDownNum;}
			set { _sDownNum = value;}
		}
		private string _sDetailUrl = string.Empty;
		public string sDetailUrl
		{
			get { return _sDetailUrl;}
			set { _sDetailUrl = value;}
		}
		private long _lSoftSize = 0;
		public long lSoftSize
		{
			get { return _lSoftSize;}
			set { _lSoftSize = value;}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(sAppName, 0);
			os.Write(sPackageName, 1);
			os.Write(sDownUrl, 2);
			os.Write(sSoftSize, 3);
			os.Write(sIconUrl, 4);
			os.Write(iScore, 5);
			os.Write(sAppVersion, 6);
			os.Write(iVersionCode, 7);
			os.Write(sDownNum, 8);
			os.Write(sDetailUrl, 9);
			os.Write(lSoftSize, 10);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Only tags 0 to 2 pass true as the last argument, and every later read passes false,
			// so these three are the ones the decoder is told to treat differently. Each Read is
			// also given the field's current value, which on a new instance is its initializer.
			sAppName = _is.Read(sAppName, 0, true);
			sPackageName = _is.Read(sPackageName, 1, true);
			sDownUrl = _is.Read(sDownUrl, 2, true);
			sSoftSize = _is.Read(sSoftSize, 3, false);
			sIconUrl = _is.Read(sIconUrl, 4, false);
			iScore = _is.Read(iScore, 5, false);
			sAppVersion = _is.Read(sAppVersion, 6, false);
			iVersionCode = _is.Read(iVersionCode, 7, false);
			sDownNum = _is.Read(sDownNum, 8, false);
			sDetailUrl = _is.Read(sDetailUrl, 9, false);
			lSoftSize = _is.Read(lSoftSize, 10, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sAppName, "sAppName");
			_ds.Display(sPackageName, "sPackageName");
			_ds.Display(sDownUrl, "sDownUrl");
			_ds.Display(sSoftSize, "sSoftSize");
			_ds.Display(sIconUrl, "sIconUrl");
			_ds.Display(iScore, "iScore");
			_ds.Display(sAppVersion, "sAppVersion");
			_ds.Display(iVersionCode, "iVersionCode");
			_ds.Display(sDownNum, "sDownNum");
			_ds.Display(sDetailUrl, "sDetailUrl");
			_ds.Display(lSoftSize, "lSoftSize");
		}
	}
}
