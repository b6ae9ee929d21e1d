/*
 * Callback after a save, carrying whether it was an ignore.
 */
namespace GALDALIA.SmartCoding.Plugin
{
    public delegate void SaveCallBackHandler(bool isIgnore);
}
