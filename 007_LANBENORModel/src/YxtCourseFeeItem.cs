using System;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class YxtCourseFeeItem : ProtocolStruct
	{
    /// <summary>
    /// 课程ID
    /// </summary>
    private string _sClassId = string.Empty;

    /// <summary>
    /// 课程名称
    /// </summary>
    private string _sClassName = string.Empty;

    /// <summary>
    /// 课程总价格
    /// </summary>
    private int _iTotalMoney;

    /// <summary>
    /// 课程课时
    /// </summary>
    private int _iClassHour;

    /// <summary>
    /// 授课老师
    /// </summary>
    private string _sTeacher = String.Empty;

    /// <summary>
    /// 开课时间
    /// </summary>
    private string _sOpenTime = String.Empty;

        /// <summary>
        /// Gets or sets the value of sClassId
        /// </summary>
        public string sClassId
        {
            // The fields are initialized at declaration rather than in a constructor. Strings
            // start empty, and iTotalMoney and iClassHour start at 0.
            get { return this._sClassId; }
            set { this._sClassId = value; }
        }
        /// <summary>
        /// Gets or sets the value of sClassName
        /// </summary>
        public string sClassName
        {
            get { return this._sClassName; }
            set { this._sClassName = value; }
        }
        /// <summary>
        /// Gets or sets the value of iTotalMoney
        /// </summary>
        public int iTotalMoney
        {
            get { return this._iTotalMoney; }
            set { this._iTotalMoney = value; }
        }
        /// <summary>
        /// Gets or sets the value of iClassHour
        /// </summary>
        public int iClassHour
        {
            get { return this._iClassHour; }
            set { this._iClassHour = value; }
        }
        /// <summary>
        /// Gets or sets the value of sTeacher
        /// </summary>
        public string sTeacher
        {
            get { return this._sTeacher; }
            set { this._sTeacher = value; }
        }
        /// <summary>
        /// Gets or sets the value of sOpenTime
        /// </summary>
        public string sOpenTime
        {
            get { return this._sOpenTime; }
            set { this._sOpenTime = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The tags run 0 to 5 in declaration order: id, name, total, hours, teacher, open
			// time. ReadFrom uses the same numbers, so inserting a field means taking tag 6 or
			// above rather than renumbering.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (sClassId, 0);
		    _os.Write (sClassName, 1);
		    // The total and the hours are plain ints with no unit conversion here, so any scaling
		    // is left to the producer and consumer.
		    _os.Write (iTotalMoney, 2);
		    _os.Write (iClassHour, 3);
		    _os.Write (sTeacher, 4);
		    _os.Write (sOpenTime, 5);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// Each property is reassigned from the decoded value under its own tag. The tags must
			// mirror WriteTo exactly.
			sClassId = _is.Read (sClassId, 0, false);
			sClassName = _is.Read (sClassName, 1, false);
			iTotalMoney = _is.Read (iTotalMoney, 2, false);
			iClassHour = _is.Read (iClassHour, 3, false);
			sTeacher = _is.Read (sTeacher, 4, false);
			sOpenTime = _is.Read (sOpenTime, 5, false);
		}

		#endregion

        #region Display

        /// <summary>
		/// Display to display members.
		/// </summary>
		/// <param name="_os">string builder instance.</param>
		/// <param name="_level">Display level.</param>
		public override void Display (StringBuilder _os, int _level)
		{
			// Fields are printed in the same order as their tags.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (sClassId, "sClassId");
            _ds.Display (sClassName, "sClassName");
            _ds.Display (iTotalMoney, "iTotalMoney");
            _ds.Display (iClassHour, "iClassHour");
            _ds.Display (sTeacher, "sTeacher");
            _ds.Display (sOpenTime, "sOpenTime");
		}

		#endregion
	}
}
