// Does the host's part: the mod loader's, which loads the plug-in, and the game's, which loads its
// startup assets, posts the sounds given on the command line and enters the success state.
using System;
using System.Linq;
using System.Reflection;

using AssetShards;

using BepInEx;
using BepInEx.IL2CPP;

var pluginType = typeof(MemeSounds.Plugin.Info).Assembly.GetTypes().Single(type => type.GetCustomAttribute<BepInPlugin>() != null);
var plugin = (BasePlugin)Activator.CreateInstance(pluginType);
plugin.Load();

AssetShardManager.OnStartupAssetsLoaded?.Invoke();

foreach (var sound in args)
{
    if (uint.TryParse(sound, out var soundID))
        AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_0(soundID);
    else
        AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_6(sound);

    Console.WriteLine($"Posted '{sound}': the engine received event {AkSoundEngine.PostedEvents[^1]}");
}

new GS_ExpeditionSuccess().Enter();
Console.WriteLine($"Entered GS_ExpeditionSuccess: the engine received event {AkSoundEngine.PostedEvents[^1]}");

plugin.Unload();
