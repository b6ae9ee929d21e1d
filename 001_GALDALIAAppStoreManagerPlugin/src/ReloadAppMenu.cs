/*
 * Declares ReloadAppMenu, a callback type that takes no arguments and returns nothing.
 */
using GALDALIA.AppStoreManager.Plugin.Common;
using GALDALIA.Plugin.Core;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace GALDALIA.AppStoreManager.Plugin
{
    public delegate void ReloadAppMenu();
}
