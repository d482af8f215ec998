namespace LANBENOR.Model
{
    /**  
    Class Name:EMeishiCaixi   
    Class Description: 美食的大类型  
    */ 
    public enum EMeishiCaixi
    {
        /// <summary>
        /// The values are category codes, not ordered by number, so a range test cannot pick out a
        /// cuisine group.
        /// </summary>
        MEISHI_CAIXI_SICHUANCAI = 11007,	    //川菜
        MEISHI_CAIXI_HUNANCAI = 11010,		    //湘菜
        MEISHI_CAIXI_HUBEICAI = 11011,		    //鄂菜(湖北菜)
        MEISHI_CAIXI_JIANGZHECAI = 11012,	    //江浙菜
        MEISHI_CAIXI_GUANGDONGCAI = 11016,	    //粤菜(广东菜)
        MEISHI_CAIXI_SHAOKAO = 11034,		    //烧烤
        MEISHI_CAIXI_JIUBA = 11073,		        //酒吧
        MEISHI_CAIXI_KAFEITING = 11074,		    //咖啡厅
        MEISHI_CAIXI_XICAN = 11050,		        //西餐
        MEISHI_CAIXI_ZIZHUCAN = 11060,		    //自助餐
        MEISHI_CAIXI_CHAGUAN = 11078,		    //茶馆
        MEISHI_CAIXI_HUOGUO = 11025,		    //火锅
        MEISHI_CAIXI_RIBENCAI = 11043,		    //日本菜
        /// <summary>
        /// Japanese cuisine has two codes, 11043 and 21284; a search for one may need the other
        /// too.
        /// </summary>
        MEISHI_CAIXI_RIBENLIAOLI = 21284,	    //日本料理
        MEISHI_CAIXI_QITAZHONGCAN = 11076,	    //其他中餐
        /// <summary>
        /// Snack fast food (11098) and fast food (21031) are separate codes.
        /// </summary>
        MEISHI_CAIXI_XIAOCHIKUAICAN = 11098,    //小吃快餐
        MEISHI_CAIXI_KUAICAN = 21031,		    //快餐
        MEISHI_CAIXI_FENMIAN = 21036,		    //粉面
        MEISHI_CAIXI_HAIXIAN = 11029,		    //海鲜
        MEISHI_CAIXI_MIANBAOTIANDIAN = 11061,	//面包甜点
        MEISHI_CAIXI_TIANPIN = 21094,		    //甜品
        MEISHI_CAIXI_LINGSHI = 21040,		    //零食

    };
}
