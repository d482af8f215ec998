/*
 * Defines the restoration-type property under KLPropertyEnum.Restoration. Its default is forward
 * restoration, marked global, which is the same value KLineReq's constructor starts from.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 复权类型
    /// </summary>
    public class KLPropertyRestoration : KLPropertyModel<E_RESTORATION_TYPE>
    {
        public KLPropertyRestoration() : base(KLPropertyEnum.Restoration)
        { }

        public override void SetPropertyDefaultValue()
        {
            PropertyValue = E_RESTORATION_TYPE.Forward;
            IsGlobal = true;
        }
    }
}
