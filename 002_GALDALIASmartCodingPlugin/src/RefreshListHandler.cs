/*
 * Parameterless callback that signals a list should be refreshed.
 */
namespace GALDALIA.SmartCoding.Plugin
{
    public delegate void RefreshListHandler();
}
