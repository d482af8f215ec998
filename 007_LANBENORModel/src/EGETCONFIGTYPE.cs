/*
 * Selects whether a config fetch returns the current configuration or its history.
 */
namespace LANBENOR.Model
{
    public enum EGETCONFIGTYPE
    {
        EGCT_CONFIG = 1,
        EGCT_CONFIG_HISTORY = 2,
    }
}
