using System;
using System.Linq;
using System.Reflection;

using AssetShards;

using BepInEx;
using BepInEx.IL2CPP;

using Xunit;

namespace MemeSounds.Tests
{
    /// <summary>
    /// Starts the plug-in once, as the mod loader and the game do.
    /// </summary>
    public class PluginFixture
    {
        public PluginFixture()
        {
            var pluginType = typeof(Plugin.Info).Assembly.GetTypes().Single(type => type.GetCustomAttribute<BepInPlugin>() != null);
            Plugin = (BasePlugin)Activator.CreateInstance(pluginType);
            Plugin.Load();

            AssetShardManager.OnStartupAssetsLoaded?.Invoke();
        }

        public BasePlugin Plugin { get; }
    }

    /// <summary>
    /// The plug-in's state is static, so every test that touches it runs in this one collection.
    /// </summary>
    [CollectionDefinition(Name)]
    public class PluginCollection : ICollectionFixture<PluginFixture>
    {
        public const string Name = "Plugin";
    }
}
