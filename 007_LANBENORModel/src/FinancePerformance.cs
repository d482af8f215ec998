/*
 * Groups three financial series, a text description for each, and three int unit codes into one
 * protocol struct. WriteTo encodes them as nine tagged members: each list is followed by its
 * description at tags 0 to 5, and the three units take tags 6 to 8. ReadFrom decodes the same tags
 * in the same order, and Display prints them under their property names. The lists hold
 * OperatingRevenue, Profit and Profitability records and go through the generic list overloads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class FinancePerformance : ProtocolStruct
    {
    	/// <summary>
    	/// Unlike the three description strings, the three list fields have no initializer, so they
    	/// are null on a new instance until assigned or decoded.
    	/// </summary>
    	private List<OperatingRevenue> _vOperatingRevenue;
    	public List<OperatingRevenue> vOperatingRevenue
    	{
    		get
    		{
    			return _vOperatingRevenue;
    		}
    		set
    		{
    			_vOperatingRevenue = value;
    		}
    	}
    	private string _sOperatingDesc = string.Empty;
    	public string sOperatingDesc
    	{
    		get
    		{
    			return _sOperatingDesc;
    		}
    		set
    		{
    			_sOperatingDesc = value;
    		}
    	}
    	private List<Profit> _vProfit;
    	public List<Profit> vProfit
    	{
    		get
    		{
    			return _vProfit;
    		}
    		set
    		{
    			_vProfit = value;
    		}
    	}
    	private string _sProfitDesc = string.Empty;
    	public string sProfitDesc
    	{
    		get
    		{
    			return _sProfitDesc;
    		}
    		set
    		{
    			_sProfitDesc = value;
    		}
    	}
    	private List<Profitability> _vProfitability;
    	public List<Profitability> vProfitability
    	{
    		get
    		{
    			return _vProfitability;
    		}
    		set
    		{
    			_vProfitability = value;
    		}
    	}
    	private string _sProfitabilityDesc = string.Empty;
    	public string sProfitabilityDesc
    	{
    		get
    		{
    			return _sProfitabilityDesc;
    		}
    		set
    		{
    			_sProfitabilityDesc = value;
    		}
    	}
    	/// <summary>
    	/// Nothing in this class links eOPUnit, eProfitUnit or eEPSUnit to any list entry; each is
    	/// just an int, at tags 6, 7 and 8 respectively.
    	/// </summary>
    	private int _eOPUnit;
    	public int eOPUnit
    	{
    		get
    		{
    			return _eOPUnit;
    		}
    		set
    		{
    			_eOPUnit = value;
    		}
    	}
    	private int _eProfitUnit;
    	public int eProfitUnit
    	{
    		get
    		{
    			return _eProfitUnit;
    		}
    		set
    		{
    			_eProfitUnit = value;
    		}
    	}
    	private int _eEPSUnit;
    	public int eEPSUnit
    	{
    		get
    		{
    			return _eEPSUnit;
    		}
    		set
    		{
    			_eEPSUnit = value;
    		}
    	}
    	public FinancePerformance()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            // Writes alternate between a list and its description, with the list at an even tag
            // and its text at the next odd tag; for example, vProfit is at 2 and sProfitDesc at 3.
            _this.Write<OperatingRevenue>(_vOperatingRevenue, 0);
            _this.Write(_sOperatingDesc, 1);
            _this.Write<Profit>(_vProfit, 2);
            _this.Write(_sProfitDesc, 3);
            _this.Write<Profitability>(_vProfitability, 4);
            _this.Write(_sProfitabilityDesc, 5);
            _this.Write(_eOPUnit, 6);
            _this.Write(_eProfitUnit, 7);
            _this.Write(_eEPSUnit, 8);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads use the caller's decoder directly, and every member passes its current value
            // and its tag, with the result replacing the field. The tags here mirror WriteTo one
            // for one, from 0 through 8.
            ProtocolDecodeStream _this = _is;

            _vOperatingRevenue = _this.Read<OperatingRevenue>(_vOperatingRevenue, 0, false);

            _sOperatingDesc = _this.Read(_sOperatingDesc, 1, false);

            _vProfit = _this.Read<Profit>(_vProfit, 2, false);

            _sProfitDesc = _this.Read(_sProfitDesc, 3, false);

            _vProfitability = _this.Read<Profitability>(_vProfitability, 4, false);

            _sProfitabilityDesc = _this.Read(_sProfitabilityDesc, 5, false);

            _eOPUnit = _this.Read(_eOPUnit, 6, false);

            _eProfitUnit = _this.Read(_eProfitUnit, 7, false);

            _eEPSUnit = _this.Read(_eEPSUnit, 8, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // The labels are the property names, so the text output follows the WriteTo order but
            // carries names rather than tags.
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display<OperatingRevenue>(_vOperatingRevenue, "vOperatingRevenue");
            _this.Display(_sOperatingDesc, "sOperatingDesc");
            _this.Display<Profit>(_vProfit, "vProfit");
            _this.Display(_sProfitDesc, "sProfitDesc");
            _this.Display<Profitability>(_vProfitability, "vProfitability");
            _this.Display(_sProfitabilityDesc, "sProfitabilityDesc");
            _this.Display(_eOPUnit, "eOPUnit");
            _this.Display(_eProfitUnit, "eProfitUnit");
            _this.Display(_eEPSUnit, "eEPSUnit");
        }
    }
}
