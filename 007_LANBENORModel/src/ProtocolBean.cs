/*
 * Defines protocol messages for popularity lists, portfolio versions and live updates, position
 * requests and replies, capital snapshots, stock boards, presale distributions, permissions and
 * trade ticks. Every class derives from ProtocolStruct and overrides the same three methods.
 * WriteTo wraps the given stream in a new ProtocolEncodeStream and writes each field under a
 * numeric tag starting at 0. ReadFrom reads the same tags back in the same order, and Display
 * passes each field in that order to a ProtocolDisplayer built over the given StringBuilder and
 * level. The tag numbers are the contract between sender and receiver, so WriteTo and ReadFrom in
 * a class must keep them identical. String fields start as empty strings, while list and
 * dictionary fields start as null until they are assigned or read.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
/// <summary>
/// 人气榜（可根据自身需求过滤）
/// </summary>
public sealed class PopularityRsp : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// Starts as null and nothing in this class creates it, so it stays null until it is assigned
    /// or replaced by ReadFrom.
    /// </summary>
    private List<STPopularity> m_vtPopularity;

    public List<STPopularity> vtPopularity
    {
        get { return m_vtPopularity; }
        set { m_vtPopularity = value; }
    }

    /// <summary>
    /// The whole list goes out as one value under tag 0, the same tag ReadFrom expects.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
        new ProtocolEncodeStream(es).Write(m_vtPopularity, 0);
    }

    /// <summary>
    /// The current field value is passed in with tag 0 and false, and the returned list replaces
    /// the field rather than being appended to it.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        m_vtPopularity = _is.Read(m_vtPopularity, 0, false);
    }


    /// <summary>
    /// A fresh ProtocolDisplayer is built over the caller's builder and level on each call, so
    /// nothing is kept between Display calls.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
        new ProtocolDisplayer(_os, _level).Display(m_vtPopularity, l.ej(1628118331));
    }
}

/// <summary>
/// 组合版本信息
/// </summary>
public sealed class PortfolioInfo : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// Defaults to 0 until it is set or read, and no range check is applied here.
    /// </summary>
    private int m_iVersion;

    public int iVersion
    {
        get { return m_iVersion; }
        set { m_iVersion = value; }
    }

    /// <summary>
    /// Single-field messages chain the write onto a new ProtocolEncodeStream, which has the same
    /// effect as the multi-field pattern with only tag 0.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
        new ProtocolEncodeStream(es).Write(m_iVersion, 0);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        // Tag 0 here must stay equal to the tag used in WriteTo.
        m_iVersion = _is.Read(m_iVersion, 0, false);
    }


    public override void Display(StringBuilder _os, int _level)
    {
        new ProtocolDisplayer(_os, _level).Display(m_iVersion, l.ej(1628052546));
    }
}

/// <summary>
/// 调仓组合
/// </summary>
public sealed class PortfolioLiveEx : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// sDtSecCode, sSecName and iTime use tags 0 to 2 here and in PortfolioLiveMsgDesc. iTotalNum,
    /// however, sits at tag 3 here and at tag 5 there, so the two layouts differ after tag 2.
    /// </summary>
    private string m_sDtSecCode = string.Empty;
    private string m_sSecName = string.Empty;
    private int m_iTime;
    private int m_iTotalNum;
    private LargeUnitDesc m_stLargeUnit;

    public string sDtSecCode
    {
        get { return m_sDtSecCode; }
        set { m_sDtSecCode = value; }
    }

    public string sSecName
    {
        get { return m_sSecName; }
        set { m_sSecName = value; }
    }

    public int iTime
    {
        get { return m_iTime; }
        set { m_iTime = value; }
    }

    public int iTotalNum
    {
        get { return m_iTotalNum; }
        set { m_iTotalNum = value; }
    }

    public LargeUnitDesc stLargeUnit
    {
        get { return m_stLargeUnit; }
        set { m_stLargeUnit = value; }
    }

    /// <summary>
    /// Writes fields in tag order 0 to 4, and the nested LargeUnitDesc is the value at tag 4.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(m_sDtSecCode, 0);
        _os.Write(m_sSecName, 1);
        _os.Write(m_iTime, 2);
        _os.Write(m_iTotalNum, 3);
        _os.Write(m_stLargeUnit, 4);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        m_sDtSecCode = _is.Read(m_sDtSecCode, 0, false);
        m_sSecName = _is.Read(m_sSecName, 1, false);
        m_iTime = _is.Read(m_iTime, 2, false);
        m_iTotalNum = _is.Read(m_iTotalNum, 3, false);
        // Unlike the scalar reads, the nested value is read through the generic
        // Read<LargeUnitDesc> without passing the current value. The returned object therefore
        // replaces whatever was assigned before.
        m_stLargeUnit = _is.Read<LargeUnitDesc>(4, false);
    }


    /// <summary>
    /// Display order follows tag order, so the printed text lines up with the encoded layout.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
        _disp.Display(m_sDtSecCode, l.ej(1628065587));
        _disp.Display(m_sSecName, l.ej(1628065405));
        _disp.Display(m_iTime, l.ej(1628066483));
        _disp.Display(m_iTotalNum, l.ej(1628059806));
        _disp.Display(m_stLargeUnit, l.ej(1628118312));
    }
}

/// <summary>
/// 组合推送
/// </summary>
public sealed class PortfolioLiveMsgDesc : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// Six fields at tags 0 to 5. Compared with PortfolioLiveEx, this adds sMsg and iMsgType and
    /// has no nested LargeUnitDesc.
    /// </summary>
    private string m_sDtSecCode = string.Empty;
    private string m_sSecName = string.Empty;
    private int m_iTime;
    private string m_sMsg = string.Empty;
    private int m_iMsgType;
    private int m_iTotalNum;

    public string sDtSecCode
    {
        get { return m_sDtSecCode; }
        set { m_sDtSecCode = value; }
    }

    public string sSecName
    {
        get { return m_sSecName; }
        set { m_sSecName = value; }
    }

    public int iTime
    {
        get { return m_iTime; }
        set { m_iTime = value; }
    }

    public string sMsg
    {
        get { return m_sMsg; }
        set { m_sMsg = value; }
    }

    public int iMsgType
    {
        get { return m_iMsgType; }
        set { m_iMsgType = value; }
    }

    public int iTotalNum
    {
        get { return m_iTotalNum; }
        set { m_iTotalNum = value; }
    }

    /// <summary>
    /// Tag 3 carries sMsg and tag 5 carries iTotalNum, and ReadFrom must use the same numbering.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(m_sDtSecCode, 0);
        _os.Write(m_sSecName, 1);
        _os.Write(m_iTime, 2);
        _os.Write(m_sMsg, 3);
        _os.Write(m_iMsgType, 4);
        _os.Write(m_iTotalNum, 5);
    }

    /// <summary>
    /// Each read passes the field's current value, its tag and false, then assigns the result back
    /// to that field.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        m_sDtSecCode = _is.Read(m_sDtSecCode, 0, false);
        m_sSecName = _is.Read(m_sSecName, 1, false);
        m_iTime = _is.Read(m_iTime, 2, false);
        m_sMsg = _is.Read(m_sMsg, 3, false);
        m_iMsgType = _is.Read(m_iMsgType, 4, false);
        m_iTotalNum = _is.Read(m_iTotalNum, 5, false);
    }


    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
        _disp.Display(m_sDtSecCode, l.ej(1628065587));
        _disp.Display(m_sSecName, l.ej(1628065405));
        _disp.Display(m_iTime, l.ej(1628066483));
        _disp.Display(m_sMsg, l.ej(1628061778));
        _disp.Display(m_iMsgType, l.ej(1628052015));
        _disp.Display(m_iTotalNum, l.ej(1628059806));
    }
}

/// <summary>
/// 持仓信息明细
/// </summary>
public sealed class PositionInfo : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// Nothing here derives dWinLossRatio from dCostPrice and dCurretnPrice, and all nine values
    /// are carried exactly as set or read.
    /// </summary>
    private string m_sCode = string.Empty;
    private string m_sName = string.Empty;
    private string m_sPlateCode = string.Empty;
    private string m_sPlateName = string.Empty;
    private double m_dPlateRatio;
    private int m_iVolume;
    private double m_dCostPrice;
    private double m_dCurretnPrice;
    private double m_dWinLossRatio;

    public string sCode
    {
        get { return m_sCode; }
        set { m_sCode = value; }
    }

    public string sName
    {
        get { return m_sName; }
        set { m_sName = value; }
    }

    public string sPlateCode
    {
        get { return m_sPlateCode; }
        set { m_sPlateCode = value; }
    }

    public string sPlateName
    {
        get { return m_sPlateName; }
        set { m_sPlateName = value; }
    }

    public double dPlateRatio
    {
        get { return m_dPlateRatio; }
        set { m_dPlateRatio = value; }
    }

    public int iVolume
    {
        get { return m_iVolume; }
        set { m_iVolume = value; }
    }

    public double dCostPrice
    {
        get { return m_dCostPrice; }
        set { m_dCostPrice = value; }
    }

    public double dCurretnPrice
    {
        get { return m_dCurretnPrice; }
        set { m_dCurretnPrice = value; }
    }

    public double dWinLossRatio
    {
        get { return m_dWinLossRatio; }
        set { m_dWinLossRatio = value; }
    }

    /// <summary>
    /// Writes tags 0 to 8: the four strings first, then dPlateRatio, iVolume and the three
    /// remaining doubles.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(m_sCode, 0);
        _os.Write(m_sName, 1);
        _os.Write(m_sPlateCode, 2);
        _os.Write(m_sPlateName, 3);
        _os.Write(m_dPlateRatio, 4);
        _os.Write(m_iVolume, 5);
        _os.Write(m_dCostPrice, 6);
        _os.Write(m_dCurretnPrice, 7);
        _os.Write(m_dWinLossRatio, 8);
    }

    /// <summary>
    /// Reads tags 0 to 8 in WriteTo's order. iVolume is an int among doubles, so the value type at
    /// each tag must match on both sides.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        m_sCode = _is.Read(m_sCode, 0, false);
        m_sName = _is.Read(m_sName, 1, false);
        m_sPlateCode = _is.Read(m_sPlateCode, 2, false);
        m_sPlateName = _is.Read(m_sPlateName, 3, false);
        m_dPlateRatio = _is.Read(m_dPlateRatio, 4, false);
        m_iVolume = _is.Read(m_iVolume, 5, false);
        m_dCostPrice = _is.Read(m_dCostPrice, 6, false);
        m_dCurretnPrice = _is.Read(m_dCurretnPrice, 7, false);
        m_dWinLossRatio = _is.Read(m_dWinLossRatio, 8, false);
    }


    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
        _disp.Display(m_sCode, l.ej(1628063243));
        _disp.Display(m_sName, l.ej(1628063546));
        _disp.Display(m_sPlateCode, l.ej(1628060325));
        _disp.Display(m_sPlateName, l.ej(1628059003));
        _disp.Display(m_dPlateRatio, l.ej(1628118294));
        _disp.Display(m_iVolume, l.ej(1628100822));
        _disp.Display(m_dCostPrice, l.ej(1628118276));
        _disp.Display(m_dCurretnPrice, l.ej(1628118515));
        _disp.Display(m_dWinLossRatio, l.ej(1628066377));
    }
}

/// <summary>
/// 持仓信息请求
/// </summary>
public sealed class PositionInfoReq : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// PositionInfoRsp uses the same tags 0 and 1 for the same two fields, iTradingDate and
    /// sStrategyId.
    /// </summary>
    private int m_iTradingDate;
    private string m_sStrategyId = string.Empty;

    public int iTradingDate
    {
        get { return m_iTradingDate; }
        set { m_iTradingDate = value; }
    }

    public string sStrategyId
    {
        get { return m_sStrategyId; }
        set { m_sStrategyId = value; }
    }

    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(m_iTradingDate, 0);
        _os.Write(m_sStrategyId, 1);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        m_iTradingDate = _is.Read(m_iTradingDate, 0, false);
        m_sStrategyId = _is.Read(m_sStrategyId, 1, false);
    }


    /// <summary>
    /// Shows the date first, then the strategy id, matching their tag order.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
        _disp.Display(m_iTradingDate, l.ej(1628051530));
        _disp.Display(m_sStrategyId, l.ej(1628062072));
    }
}

/// <summary>
/// 持仓信息回复
/// </summary>
public sealed class PositionInfoRsp : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// Tags 0 and 1 mirror PositionInfoReq. Tags 2 to 5 add the strategy name, the title list, the
    /// current position and the detail rows.
    /// </summary>
    private int m_iTradingDate;
    private string m_sStrategyId = string.Empty;
    private string m_sStrategyName = string.Empty;
    /// <summary>
    /// Starts null, like the detail list below, and no length relation between the titles and the
    /// rows is enforced here.
    /// </summary>
    private List<string> m_vPositionTitle;
    private double m_dCurrentPosition;
    /// <summary>
    /// Each element is a full PositionInfo, and the list is null until it is assigned or decoded.
    /// </summary>
    private List<PositionInfo> m_vPositionInfo;

    public int iTradingDate
    {
        get { return m_iTradingDate; }
        set { m_iTradingDate = value; }
    }

    public string sStrategyId
    {
        get { return m_sStrategyId; }
        set { m_sStrategyId = value; }
    }

    public string sStrategyName
    {
        get { return m_sStrategyName; }
        set { m_sStrategyName = value; }
    }

    public List<string> vPositionTitle
    {
        get { return m_vPositionTitle; }
        set { m_vPositionTitle = value; }
    }

    public double dCurrentPosition
    {
        get { return m_dCurrentPosition; }
        set { m_dCurrentPosition = value; }
    }

    public List<PositionInfo> vPositionInfo
    {
        get { return m_vPositionInfo; }
        set { m_vPositionInfo = value; }
    }

    /// <summary>
    /// Both lists are written as single values at tags 3 and 5, between the scalar fields.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(m_iTradingDate, 0);
        _os.Write(m_sStrategyId, 1);
        _os.Write(m_sStrategyName, 2);
        _os.Write(m_vPositionTitle, 3);
        _os.Write(m_dCurrentPosition, 4);
        _os.Write(m_vPositionInfo, 5);
    }

    /// <summary>
    /// Reads tags 0 to 5 with the current values passed in, and both lists are replaced by the
    /// returned values rather than merged.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        m_iTradingDate = _is.Read(m_iTradingDate, 0, false);
        m_sStrategyId = _is.Read(m_sStrategyId, 1, false);
        m_sStrategyName = _is.Read(m_sStrategyName, 2, false);
        m_vPositionTitle = _is.Read(m_vPositionTitle, 3, false);
        m_dCurrentPosition = _is.Read(m_dCurrentPosition, 4, false);
        m_vPositionInfo = _is.Read(m_vPositionInfo, 5, false);
    }


    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
        _disp.Display(m_iTradingDate, l.ej(1628051530));
        _disp.Display(m_sStrategyId, l.ej(1628062072));
        _disp.Display(m_sStrategyName, l.ej(1628052987));
        _disp.Display(m_vPositionTitle, l.ej(1628118495));
        _disp.Display(m_dCurrentPosition, l.ej(1628118474));
        _disp.Display(m_vPositionInfo, l.ej(1628118451));
    }
}

/// <summary>
/// 总持仓信息
/// </summary>
public sealed class Positions : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// sDate is kept as a string and lCapital as a long, and neither is parsed or checked here.
    /// </summary>
    private string m_sDate = string.Empty;
    private long m_lCapital;

    public string sDate
    {
        get { return m_sDate; }
        set { m_sDate = value; }
    }

    public long lCapital
    {
        get { return m_lCapital; }
        set { m_lCapital = value; }
    }

    /// <summary>
    /// Only two tags are used: 0 for the date string and 1 for the capital.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(m_sDate, 0);
        _os.Write(m_lCapital, 1);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        m_sDate = _is.Read(m_sDate, 0, false);
        m_lCapital = _is.Read(m_lCapital, 1, false);
    }


    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
        _disp.Display(m_sDate, l.ej(1628062214));
        _disp.Display(m_lCapital, l.ej(1628118431));
    }
}

/// <summary>
/// 选股看板
/// </summary>
public sealed class PostItem : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// Pairs a list of names with one Security. The list starts null, and ReadFrom replaces both
    /// fields.
    /// </summary>
    private List<string> m_vPostNames;
    private Security m_stSecurity;

    public List<string> vPostNames
    {
        get { return m_vPostNames; }
        set { m_vPostNames = value; }
    }

    public Security stSecurity
    {
        get { return m_stSecurity; }
        set { m_stSecurity = value; }
    }

    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(m_vPostNames, 0);
        _os.Write(m_stSecurity, 1);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        m_vPostNames = _is.Read(m_vPostNames, 0, false);
        // Security is read through the generic Read<Security> overload with no current value
        // passed, matching how PortfolioLiveEx reads its nested value.
        m_stSecurity = _is.Read<Security>(1, false);
    }


    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
        _disp.Display(m_vPostNames, l.ej(1628118416));
        _disp.Display(m_stSecurity, l.ej(1628100839));
    }
}

/// <summary>
/// 市场热销数量分布情况，key=策略id，val=(key=时间戳,val=数量)
/// </summary>
public sealed class PreSaleNumDistribution : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// For example, an outer key "A" that maps to the inner map {100: 3, 200: 5} holds two
    /// int-to-int entries under one string key. The outer dictionary starts null.
    /// </summary>
    private Dictionary<string, Dictionary<int, int>> m_mDayNumDistri;

    public Dictionary<string, Dictionary<int, int>> mDayNumDistri
    {
        get { return m_mDayNumDistri; }
        set { m_mDayNumDistri = value; }
    }

    /// <summary>
    /// The whole two-level dictionary is written as one value under tag 0, so the inner maps get no
    /// tags of their own.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
        new ProtocolEncodeStream(es).Write(m_mDayNumDistri, 0);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        m_mDayNumDistri = _is.Read(m_mDayNumDistri, 0, false);
    }


    public override void Display(StringBuilder _os, int _level)
    {
        // The entire nested dictionary is shown as one entry.
        new ProtocolDisplayer(_os, _level).Display(m_mDayNumDistri, l.ej(1628118143));
    }
}

/// <summary>
/// Permission change request whose four long fields are encoded through the UInt32 read and write
/// methods instead of the plain Write and Read used by most other classes.
/// </summary>
public sealed class PremissionAlterReq : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// Each field is stored as a long but encoded as unsigned 32-bit. A long can hold every value
    /// from 0 to 4294967295, while an int cannot.
    /// </summary>
    private long m_iRequestType;
    private long m_iConditionType;
    private long m_iConditionId;
    private long m_iPermissionFlag;

    public long iRequestType
    {
        get { return m_iRequestType; }
        set { m_iRequestType = value; }
    }

    public long iConditionType
    {
        get { return m_iConditionType; }
        set { m_iConditionType = value; }
    }

    public long iConditionId
    {
        get { return m_iConditionId; }
        set { m_iConditionId = value; }
    }

    public long iPermissionFlag
    {
        get { return m_iPermissionFlag; }
        set { m_iPermissionFlag = value; }
    }

    /// <summary>
    /// Every field uses WriteUInt32 at tags 0 to 3. ReadFrom uses ReadUInt32 at the same tags, so
    /// both sides must change together.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.WriteUInt32(m_iRequestType, 0);
        _os.WriteUInt32(m_iConditionType, 1);
        _os.WriteUInt32(m_iConditionId, 2);
        _os.WriteUInt32(m_iPermissionFlag, 3);
    }

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
        // Each ReadUInt32 call receives the current long value and its tag, and its result is
        // assigned back to the same field.
        m_iRequestType = _is.ReadUInt32(m_iRequestType, 0, false);
        m_iConditionType = _is.ReadUInt32(m_iConditionType, 1, false);
        m_iConditionId = _is.ReadUInt32(m_iConditionId, 2, false);
        m_iPermissionFlag = _is.ReadUInt32(m_iPermissionFlag, 3, false);
	}


    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
        _disp.Display(m_iRequestType, l.ej(1628118123));
        _disp.Display(m_iConditionType, l.ej(1628118104));
        _disp.Display(m_iConditionId, l.ej(1628118083));
        _disp.Display(m_iPermissionFlag, l.ej(1628118064));
    }
}

/// <summary>
/// 权限列表
/// </summary>
public sealed class PremissionTableList : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// Encodings are mixed: sNickName uses plain Write at tag 0, while the three long fields use
    /// the UInt32 methods at tags 1 to 3.
    /// </summary>
    private string m_sNickName = string.Empty;
    private long m_QQid;
    private long m_iGroupId;
    private long m_iPermissionList;

    public string sNickName
    {
        get { return m_sNickName; }
        set { m_sNickName = value; }
    }

    public long QQid
    {
        get { return m_QQid; }
        set { m_QQid = value; }
    }

    public long iGroupId
    {
        get { return m_iGroupId; }
        set { m_iGroupId = value; }
    }

    public long iPermissionList
    {
        get { return m_iPermissionList; }
        set { m_iPermissionList = value; }
    }

    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(m_sNickName, 0);
        _os.WriteUInt32(m_QQid, 1);
        _os.WriteUInt32(m_iGroupId, 2);
        _os.WriteUInt32(m_iPermissionList, 3);
    }

	/// <summary>
	/// The read side keeps the same split, with plain Read for the name and ReadUInt32 for the
	/// three long fields.
	/// </summary>
	public override void ReadFrom(ProtocolDecodeStream _is)
	{
        m_sNickName = _is.Read(m_sNickName, 0, false);
        m_QQid = _is.ReadUInt32(m_QQid, 1, false);
        m_iGroupId = _is.ReadUInt32(m_iGroupId, 2, false);
        m_iPermissionList = _is.ReadUInt32(m_iPermissionList, 3, false);
	}
    

    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
        _disp.Display(m_sNickName, l.ej(1628057095));
        _disp.Display(m_QQid, l.ej(1628118042));
        _disp.Display(m_iGroupId, l.ej(1628097707));
        _disp.Display(m_iPermissionList, l.ej(1628118031));
    }
}

/// <summary>
/// 成交价格细节
/// </summary>
public sealed class PriceTickDesc : global::LANBENOR.Core.Protocol.ProtocolStruct
{

    /// <summary>
    /// fPrice is a float while the three counts are long, and that type is part of the tag 0
    /// encoding on both sides.
    /// </summary>
    private float m_fPrice;
    private long m_lBuyVolume;
    private long m_lSellVolume;
    private long m_lNumtrades;

    public float fPrice
    {
        get { return m_fPrice; }
        set { m_fPrice = value; }
    }

    public long lBuyVolume
    {
        get { return m_lBuyVolume; }
        set { m_lBuyVolume = value; }
    }

    public long lSellVolume
    {
        get { return m_lSellVolume; }
        set { m_lSellVolume = value; }
    }

    public long lNumtrades
    {
        get { return m_lNumtrades; }
        set { m_lNumtrades = value; }
    }

    /// <summary>
    /// Writes the price at tag 0, then the buy volume, sell volume and trade count at tags 1 to 3.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(m_fPrice, 0);
        _os.Write(m_lBuyVolume, 1);
        _os.Write(m_lSellVolume, 2);
        _os.Write(m_lNumtrades, 3);
    }

	/// <summary>
	/// No relation among lBuyVolume, lSellVolume and lNumtrades is checked, and each is read on its
	/// own from its tag.
	/// </summary>
	public override void ReadFrom(ProtocolDecodeStream _is)
	{
        m_fPrice = _is.Read(m_fPrice, 0, false);
        m_lBuyVolume = _is.Read(m_lBuyVolume, 1, false);
        m_lSellVolume = _is.Read(m_lSellVolume, 2, false);
        m_lNumtrades = _is.Read(m_lNumtrades, 3, false);
	}
    

    /// <summary>
    /// Prints the four fields in tag order through one ProtocolDisplayer.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
        _disp.Display(m_fPrice, l.ej(1628061923));
        _disp.Display(m_lBuyVolume, l.ej(1628118265));
        _disp.Display(m_lSellVolume, l.ej(1628118248));
        _disp.Display(m_lNumtrades, l.ej(1628118230));
    }
}
}
