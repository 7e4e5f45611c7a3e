// Stand-in for BepInEx, the host that loads the plugin in the game: only the members the plugin uses.
using System;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// Arguments are dropped, unlike BepInEx, which stores them.
        /// </summary>
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected Configuration.ConfigFile Config { get; } = new();
        protected Logging.ManualLogSource Logger { get; } = new();
    }
}

namespace BepInEx.Configuration { public class ConfigFile { } }

namespace BepInEx.Logging { public class ManualLogSource { } }
