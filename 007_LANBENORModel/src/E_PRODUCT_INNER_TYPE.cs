/*
 * Inner product kinds, with a single member valued 1.
 */
namespace LANBENOR.Model
{
    public enum E_PRODUCT_INNER_TYPE
    {
        E_PRODUCT_INNER_TOUGU = 1
    }
}
