/*
 * Content categories numbered from one: FAQ, client, pattern and help info.
 */
namespace LANBENOR.Model
{
    public enum ECATEGORY
    {
        EC_FAQ = 1,
        EC_CLIENT = 2,
        EC_PATTERN = 3,
        EC_HELPINFO = 4,
    }
}
