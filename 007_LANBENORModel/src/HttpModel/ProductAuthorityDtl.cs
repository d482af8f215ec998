namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// 产品包含的一项权限（AuthorityEnum 的值）
    /// </summary>
    public class ProductAuthorityDtl
    {
        public int authorityId { get; set; }
    }
}
