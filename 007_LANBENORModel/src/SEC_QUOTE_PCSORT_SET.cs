namespace LANBENOR.Model
{
    /// <summary>
    /// Market sets below 100 are exchange segments; 100 and above select plates.
    /// </summary>
    public enum SEC_QUOTE_PCSORT_SET
    {
        E_SQPCS_HSASHARE  = 1,
        E_SQPCS_SHASHARE  = 2,
        E_SQPCS_SZASHARE  = 3,
        E_SQPCS_SZGEM     = 4,
        E_SQPCS_SZSMSE    = 5,
        E_SQPCS_SHKC      = 6,
        E_SQPCS_SHGDR     = 7,
        E_SQPCS_HSBSHARE  = 8,
        E_SQPCS_SHBSHARE  = 9,
        E_SQPCS_SZBSHARE  = 10,
        E_SQPCS_SZGEM_ZC    = 11,
        // 20130627 zhongyuan and zonghe
        E_SQPCS_SZGEM_ZONGHE    = 12,

        /// <summary>
        /// Plate sets are grouped from 100 so that segment and plate ranges never overlap.
        /// </summary>
        E_SQPCS_PLATE  = 100,    
        E_SQPCS_PLATE_HY  = 101,    
        E_SQPCS_PLATE_GN  = 102,    
        E_SQPCS_PLATE_DY  = 103,    
        E_SQPCS_PLATE_TS  = 104,    
        // 015 (stare) plate lists: default order, by 1-minute rise, hottest of the day.
        SEC_QUOTE_PCSORT_DEFAULT = 105,
        SEC_QUOTE_PCSORT_1_MIN_UP = 106,
        SEC_QUOTE_PC_ORDER_DAILYHOTEST = 107,
        // 015 (stare) plate lists by 3- and 5-minute rise (PlateHot, PlateHot_MTK tags): new values.
        SEC_QUOTE_PCSORT_3_MIN_UP = 108,
        SEC_QUOTE_PCSORT_5_MIN_UP = 109,
    }
}
