/*
 * Carries the query for one stock-pick model's detail page: a float range, a plate code, a page
 * number, a day window, a policy id, a table name, an interface type, a sort type and two
 * multi-condition ids. WriteTo emits the eleven properties under tags 0 to 10 in declaration
 * order, and ReadFrom reads them back under the same tags. A tag change must therefore be made in
 * both methods at once. Display writes each value with a label into a StringBuilder at the given
 * indent level.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ModelDetailReq : ProtocolStruct
    {
        
        public ModelDetailReq()
        {
        }
        /// <summary>
        /// Backs fLower, which is sent at tag 0 and paired with fUpper at tag 1. Nothing here
        /// checks that the lower value stays below the upper one.
        /// </summary>
        private float jpl;
        public float fLower
        {
            get
            {
                return jpl;
            }
            set
            {
                jpl = value;
            }
        }

        private float jpm;
        public float fUpper
        {
            get
            {
                return jpm;
            }
            set
            {
                jpm = value;
            }
        }

        /// <summary>
        /// The string fields of this request start as string.Empty rather than null, so a new
        /// instance has no null strings until a caller assigns one.
        /// </summary>
        private string jpn = string.Empty;
        public string sPlateCode
        {
            get
            {
                return jpn;
            }
            set
            {
                jpn = value;
            }
        }

        /// <summary>
        /// Sent at tag 3 and 0 until set. The response's iTotalPageNum gives the number of pages
        /// there are to ask for.
        /// </summary>
        private int jpo;
        public int iPageNum
        {
            get
            {
                return jpo;
            }
            set
            {
                jpo = value;
            }
        }

        /// <summary>
        /// Sent at tag 4. It is 0 until set, so a caller wanting one of the day windows in the
        /// summary must assign it.
        /// </summary>
        private int jpp;
        /// <summary>
        /// 近xx时间的选股变化,7表示最近一周，30表示最近一月，90表示最近三月，365表示最近一年，主要按照一年来给出数据，下表默认给出7天数据
        /// </summary>
        public int iDays
        {
            get
            {
                return jpp;
            }
            set
            {
                jpp = value;
            }
        }

        /// <summary>
        /// Sent at tag 5. The int default of 0 already matches the summary's rule of sending 0 on
        /// the first request.
        /// </summary>
        private int jpq;
        /// <summary>
        /// 信号类型,每个信号都需要设置自己的id,每一次返回时代表信号类型，第一次默认给出iPolicyId，先传0给后台
        /// </summary>
        public int iPolicyId
        {
            get
            {
                return jpq;
            }
            set
            {
                jpq = value;
            }
        }

        /// <summary>
        /// Sent at tag 6. It stays empty until a caller assigns a table name.
        /// </summary>
        private string jpr = string.Empty;
        /// <summary>
        /// 表名称：因为不知道具体表格名称，默认值使用IAPick2状态，然后具体按照后台返回结果决定
        /// </summary>
        public string sTable
        {
            get
            {
                return jpr;
            }
            set
            {
                jpr = value;
            }
        }

        private string jps = string.Empty;
        public string sInterfaceType
        {
            get
            {
                return jps;
            }
            set
            {
                jps = value;
            }
        }

        /// <summary>
        /// Sent at tag 8. No range check is made, so any int outside the values in the summary is
        /// sent unchanged.
        /// </summary>
        private int jpt;
        /// <summary>
        /// 选股排序（0：默认排序不能排序首页,1:上涨排序,2：下跌排序,3：故事能量排序（默认近一周）,4：故事时间排序（也是近一周，表示近一周所有故事的逆序排序）,5.3一战法是否连板对应的涨跌幅）
        /// </summary>
        public int iSortType
        {
            get
            {
                return jpt;
            }
            set
            {
                jpt = value;
            }
        }

        /// <summary>
        /// Sent at tag 9 and used together with sNowMultiCond at tag 10. Both start empty.
        /// </summary>
        private string jpu = string.Empty;
        /// <summary>
        /// 当之前一天有多选条件的查询时，此字段为之前一天choose_id
        /// </summary>
        public string sBeforeMultiCond
        {
            get
            {
                return jpu;
            }
            set
            {
                jpu = value;
            }
        }

        private string jpv = string.Empty;
        /// <summary>
        /// 第0天传值，与sBeforeMultiCond一起使用
        /// </summary>
        public string sNowMultiCond
        {
            get
            {
                return jpv;
            }
            set
            {
                jpv = value;
            }
        }

        /// <summary>
        /// 编码,jce编码方法
        /// </summary>
        /// <param name="es">jce编码输出流</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps the given stream in a new encode stream and writes through it. Each tag number
            // must equal the one ReadFrom uses for the same property.
            ProtocolEncodeStream writeTo = new ProtocolEncodeStream(es);
            writeTo.Write(fLower, 0);
            writeTo.Write(fUpper, 1);
            writeTo.Write(sPlateCode, 2);
            writeTo.Write(iPageNum, 3);
            writeTo.Write(iDays, 4);
            writeTo.Write(iPolicyId, 5);
            writeTo.Write(sTable, 6);
            writeTo.Write(sInterfaceType, 7);
            writeTo.Write(iSortType, 8);
            writeTo.Write(sBeforeMultiCond, 9);
            writeTo.Write(sNowMultiCond, 10);
        }

        /// <summary>
        /// 解码,jce解码方法
        /// </summary>
        /// <param name="_is">jce解码输入流</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read gets the property's current value plus its tag, and false as the third
            // argument. No field in this request is read as required.
            fLower = _is.Read(fLower, 0, false);
            fUpper = _is.Read(fUpper, 1, false);
            sPlateCode = _is.Read(sPlateCode, 2, false);
            iPageNum = _is.Read(iPageNum, 3, false);
            iDays = _is.Read(iDays, 4, false);
            iPolicyId = _is.Read(iPolicyId, 5, false);
            sTable = _is.Read(sTable, 6, false);
            sInterfaceType = _is.Read(sInterfaceType, 7, false);
            iSortType = _is.Read(iSortType, 8, false);
            sBeforeMultiCond = _is.Read(sBeforeMultiCond, 9, false);
            sNowMultiCond = _is.Read(sNowMultiCond, 10, false);
        }

        /// <summary>
        /// 一键打印方法，print corresponded java bean
        /// </summary>
        /// <param name="_os">输出流</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Labels come from l.ej with a numeric key per property, listed in the same order as
            // the tags.
            ProtocolDisplayer displayName = new ProtocolDisplayer(_os, _level);
            displayName.Display(fLower, l.ej(1628107254));
            displayName.Display(fUpper, l.ej(1628107241));
            displayName.Display(sPlateCode, l.ej(1628060325));
            displayName.Display(iPageNum, l.ej(1628107228));
            displayName.Display(iDays, l.ej(1628106156));
            displayName.Display(iPolicyId, l.ej(1628107213));
            displayName.Display(sTable, l.ej(1628107197));
            displayName.Display(sInterfaceType, l.ej(1628107184));
            displayName.Display(iSortType, l.ej(1628072648));
            displayName.Display(sBeforeMultiCond, l.ej(1628102230));
            displayName.Display(sNowMultiCond, l.ej(1628107163));
        }
    }
}
