/*
 * Response holding the SaleDepartItem list that WriteTo encodes and ReadFrom decodes under tag 0.
 * Display passes the list on under the name vSaleDepart.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSaleDepartByCoordsRsp : ProtocolStruct
    {
        public GetSaleDepartByCoordsRsp()
		{
		}
        #region Public member functions

        /// <summary>
		/// 序列化对象
		/// <summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
		_os.Write(vSaleDepart, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		vSaleDepart = _is.Read<SaleDepartItem>(vSaleDepart, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vSaleDepart, "vSaleDepart");
		}

        #endregion

        #region Public properties

		public List<SaleDepartItem> vSaleDepart
		{
			set
			{
				this.saleDeparts = value;
			}

			get
			{
				return this.saleDeparts;
			}
		}

        #endregion

        #region Private member variables

		/// <summary>
		/// As a List field with no initializer, this is null on a new instance. It only gets a
		/// value through the setter or through ReadFrom.
		/// </summary>
		private List<SaleDepartItem> saleDeparts;

        #endregion
    }

}
