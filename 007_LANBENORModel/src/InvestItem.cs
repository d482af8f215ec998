/*
 * Defines one holding in an investment portfolio's details as a ProtocolStruct: a security, its
 * allocation share and a quantity. WriteTo encodes the three fields under tags 0, 1 and 2, and
 * ReadFrom restores them from the same tags. Display prints them in that order for logging or
 * inspection.
 */
#region Using directives

using System.Text;
using LANBENOR.Core.Protocol;

using LANBENOR.Model;

#endregion

namespace LANBENOR.Model
{
    /// <summary>
    /// 组合智投 标的详情数据结构
    /// 用于投资组合详情
    /// </summary>
    public sealed class InvestItem : ProtocolStruct
    {
        public InvestItem() 
        {
        }

        /// <summary>
        /// Nested struct that is encoded whole under tag 0. ReadFrom rebuilds it with the generic
        /// Read&lt;Security&gt; call rather than from the current value.
        /// </summary>
        private Security _stSecurity;

        /// <summary>
        /// 证券信息
        /// </summary>
        public Security stSecurity
        {
            get { return _stSecurity; }
            set { _stSecurity = value; }
        }

        private float _fPercent;

        /// <summary>
        /// 分配比例
        /// </summary>
        public float fPercent
        {
            get { return _fPercent; }
            set { _fPercent = value; }
        }

        private int _iVolume;

        /// <summary>
        /// 标的数量（现金类型时，此数量也表示现金类型所对应的数量）
        /// </summary>
        public int iVolume
        {
            get { return _iVolume; }
            set { _iVolume = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            // Each field is written under a fixed tag, and ReadFrom must use the same tag for that
            // field. Changing a number here without changing it there breaks decoding of items
            // already encoded.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stSecurity, 0);

            _os.Write(this.fPercent, 1);

            _os.Write(this.iVolume, 2);

         }
        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stSecurity = _is.Read<Security>(0, false);
            this.fPercent = _is.Read(this.fPercent, 1, false);
            this.iVolume = _is.Read(this.iVolume, 2, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stSecurity,"stSecurity");
            _ds.Display(this.fPercent,"fPercent");
            _ds.Display(this.iVolume,"iVolume");
        }
    };
}
