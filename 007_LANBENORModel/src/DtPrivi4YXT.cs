/*
 * Pairs a string with a string-keyed dictionary of YXTAdvancedCourse values and moves both through
 * the tagged protocol. sPhoneNum is tag 0 and mAdvancedCourse is tag 1, in WriteTo, ReadFrom and
 * Display alike.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtPrivi4YXT :  ProtocolStruct 
	{
		
		private string _sPhoneNum = string.Empty;
		
		/// <summary>
		/// Has no initializer, so it is null on a new instance until set or filled by ReadFrom.
		/// </summary>
		private Dictionary<string ,YXTAdvancedCourse> _mAdvancedCourse;

		public DtPrivi4YXT()
		{
		}

		public string sPhoneNum
		{
			get
			{
				return _sPhoneNum;
			}
			set
			{
				_sPhoneNum = value;
			}
				
		}

		public Dictionary<string ,YXTAdvancedCourse> mAdvancedCourse
		{
			get
			{
				return _mAdvancedCourse;
			}
			set
			{
				_mAdvancedCourse = value;
			}
				
		}

		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sPhoneNum, 0);
			_os.Write(mAdvancedCourse, 1);
		
		}

		/// <summary>
		/// Tags 0 and 1 must match WriteTo. Each result replaces its property, including the whole
		/// dictionary.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.sPhoneNum = _is.Read(this.sPhoneNum, 0, false);
			this.mAdvancedCourse = _is.Read(this.mAdvancedCourse, 1, false);
		}
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sPhoneNum, l.ej(1628064113));
			_ds.Display(mAdvancedCourse, l.ej(1628050290));
		}	
	}
}
