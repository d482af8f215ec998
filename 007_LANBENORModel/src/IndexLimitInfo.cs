/*
 * Holds one record with a date, two nested structs and a ratio string, encoded and decoded by tag
 * through the protocol streams. WriteTo and ReadFrom both use tags 0 to 3 in the same order, so a
 * field's tag must match in both methods and on the other end of the connection. Display prints
 * each field under its own name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class IndexLimitInfo : ProtocolStruct
    {
        public IndexLimitInfo()
        {
        }

				private int _iDate;
                private LimitOverView _stLimitOverView;
                private UpLimitNextShow _stUpLimitNextShow;
				/// <summary>
				/// Starts as an empty string rather than null. The two nested structs start as
				/// null.
				/// </summary>
				private string _sUpDownRatio = string.Empty;

        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        public LimitOverView stLimitOverView
        {
            get { return _stLimitOverView; }
            set { _stLimitOverView = value; }
        }

        public UpLimitNextShow stUpLimitNextShow
        {
            get { return _stUpLimitNextShow; }
            set { _stUpLimitNextShow = value; }
        }

        public string sUpDownRatio
        {
            get { return _sUpDownRatio; }
            set { _sUpDownRatio = value; }
        }

        #region ProtocolStructInterface
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream (es);

            _os.Write(iDate, 0);
						_os.Write(stLimitOverView, 1);
						_os.Write(stUpLimitNextShow, 2);
						_os.Write(sUpDownRatio, 3);
				}
        
				public override void ReadFrom(ProtocolDecodeStream _is)
        {
						// The nested structs are read by type through the generic Read. The int
						// and the string reads take the field's current value as their first
						// argument.
						iDate = _is.Read(iDate, 0, false);
						stLimitOverView = _is.Read<LimitOverView>(1, false);
						stUpLimitNextShow = _is.Read<UpLimitNextShow>(2, false);
						sUpDownRatio = _is.Read(sUpDownRatio, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

						_ds.Display(iDate, "iDate");
						_ds.Display(stLimitOverView, "stLimitOverView");
						_ds.Display(stUpLimitNextShow, "stUpLimitNextShow");
						_ds.Display(sUpDownRatio, "sUpDownRatio");
				}
        #endregion
    }
}
