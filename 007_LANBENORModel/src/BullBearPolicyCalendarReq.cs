/*
 * Request struct holding a UserInfo and three integers: a type, a begin year and an end year.
 * WriteTo encodes them under tags 0 to 3. ReadFrom decodes the same tags in the same order, and
 * Display labels each field through LanguageDic.
 */
using System;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearPolicyCalendarReq : ProtocolStruct
    {
    /// <summary>
    /// Nested UserInfo that the constructor does not create, so it is null until it is set or read.
    /// </summary>
    private UserInfo m_stUserInfo;
    private Int32 m_iType;
    /// <summary>
    /// Nothing here compares iBegYear with iEndYear; both years are encoded exactly as given.
    /// </summary>
    private Int32 m_iBegYear;
    private Int32 m_iEndYear;
    public UserInfo stUserInfo
    {
    get{return m_stUserInfo;}
    set{m_stUserInfo = value;}
    }
    public Int32 iType
    {
    get{return m_iType;}
    set{m_iType = value;}
    }
    public Int32 iBegYear
    {
    get{return m_iBegYear;}
    set{m_iBegYear = value;}
    }
    public Int32 iEndYear
    {
    get{return m_iEndYear;}
    set{m_iEndYear = value;}
    }
    public BullBearPolicyCalendarReq() : base()
    {
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        // The cast to ProtocolStruct selects the struct form of Write for the nested UserInfo.
        _os.Write((ProtocolStruct)stUserInfo, 0);
        _os.Write(iType, 1);
        _os.Write(iBegYear, 2);
        _os.Write(iEndYear, 3);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        // The generic Read builds the UserInfo from tag 0 without being given the current value.
        stUserInfo = _is.Read<UserInfo>(0, false);
        iType = _is.Read(iType, 1, false);
        iBegYear = _is.Read(iBegYear, 2, false);
        iEndYear = _is.Read(iEndYear, 3, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display<UserInfo>(stUserInfo, LanguageDic.GetString(1628065617));
        _ds.Display(iType, LanguageDic.GetString(1628063021));
        _ds.Display(iBegYear, LanguageDic.GetString(1628072397));
        _ds.Display(iEndYear, LanguageDic.GetString(1628072382));
    }
    }
}
