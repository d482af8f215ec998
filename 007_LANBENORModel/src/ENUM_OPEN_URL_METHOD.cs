/*
 * Picks whether a URL opens in the browser or in a layer.
 */
namespace LANBENOR.Model
{
    public enum ENUM_OPEN_URL_METHOD
    {
        E_OPEN_URL_METHOD_BROWSER = 0,
        E_OPEN_URL_METHOD_LAYER = 1,
    }
}
