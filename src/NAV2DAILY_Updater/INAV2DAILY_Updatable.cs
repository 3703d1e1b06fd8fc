using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace NAV2DAILY_Updater
{
    /// <summary>
    /// What an application hands the updater about itself: its names, the assembly to replace,
    /// where its update manifest lives and the form that owns the updater's windows.
    /// </summary>
    public interface INAV2DAILY_Updatable
    {
        string ApplicationName { get; }
        string ApplicationID { get; }
        Assembly ApplicationAssembly { get; }
        Icon ApplicationIcon { get; }
        Uri UpdateXmlLocation { get; }
        Form Context { get; }
    }
}
