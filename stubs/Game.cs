// Stand-in for the game and its sound engine (Wwise): the engine's bindings for posting events,
// its bank loading, the game's event IDs, and the game classes that the plug-in hooks or calls.
// It plays nothing; the engine keeps the ID of every event posted and of every bank loaded.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

public enum AKRESULT
{
    AK_Success,
    AK_Fail,
    AK_BankAlreadyLoaded,
}

public static class AkSoundEngine
{
    /// <summary>
    /// The ID of every event that reached the engine, in order.
    /// </summary>
    public static readonly List<uint> PostedEvents = new();

    public static readonly List<uint> LoadedBanks = new();

    /// <summary>
    /// An event's ID: the FNV-1 32-bit hash of its lowercased name.
    /// </summary>
    public static uint GetIDFromString(string name)
    {
        uint hash = 2166136261;
        foreach (var b in Encoding.UTF8.GetBytes(name.ToLowerInvariant()))
            hash = (hash * 16777619) ^ b;

        return hash;
    }

    /// <summary>
    /// Reads the bank ID from the bank's header chunk: tag BKHD, chunk size, version, bank ID.
    /// </summary>
    public static AKRESULT LoadBank(IntPtr in_pInMemoryBankPtr, uint in_uInMemoryBankSize, out uint out_bankID)
    {
        out_bankID = 0;
        if (in_uInMemoryBankSize < 16)
            return AKRESULT.AK_Fail;

        var header = new byte[16];
        Marshal.Copy(in_pInMemoryBankPtr, header, 0, header.Length);
        if (!header.AsSpan(0, 4).SequenceEqual("BKHD"u8))
            return AKRESULT.AK_Fail;

        out_bankID = BinaryPrimitives.ReadUInt32LittleEndian(header.AsSpan(12));
        if (LoadedBanks.Contains(out_bankID))
            return AKRESULT.AK_BankAlreadyLoaded;

        LoadedBanks.Add(out_bankID);
        return AKRESULT.AK_Success;
    }
}

/// <summary>
/// The engine's native entry points for PostEvent, by ID (0 to 5) and by name (6 to 11). Kept from
/// being inlined, so that a patch on one reaches every caller.
/// </summary>
public static class AkSoundEnginePINVOKE
{
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_0(uint jarg1) => AkSoundEngine.PostedEvents.Add(jarg1);
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_1(uint jarg1) => AkSoundEngine.PostedEvents.Add(jarg1);
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_2(uint jarg1) => AkSoundEngine.PostedEvents.Add(jarg1);
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_3(uint jarg1) => AkSoundEngine.PostedEvents.Add(jarg1);
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_4(uint jarg1) => AkSoundEngine.PostedEvents.Add(jarg1);
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_5(uint jarg1) => AkSoundEngine.PostedEvents.Add(jarg1);
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_6(string jarg1) => AkSoundEngine.PostedEvents.Add(AkSoundEngine.GetIDFromString(jarg1));
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_7(string jarg1) => AkSoundEngine.PostedEvents.Add(AkSoundEngine.GetIDFromString(jarg1));
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_8(string jarg1) => AkSoundEngine.PostedEvents.Add(AkSoundEngine.GetIDFromString(jarg1));
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_9(string jarg1) => AkSoundEngine.PostedEvents.Add(AkSoundEngine.GetIDFromString(jarg1));
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_10(string jarg1) => AkSoundEngine.PostedEvents.Add(AkSoundEngine.GetIDFromString(jarg1));
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CSharp_PostEvent__SWIG_11(string jarg1) => AkSoundEngine.PostedEvents.Add(AkSoundEngine.GetIDFromString(jarg1));
}

namespace AK
{
    /// <summary>
    /// The game's event IDs, each the engine's ID of the event's name.
    /// </summary>
    public static class EVENTS
    {
        public static uint BIRTHER_GOING_INTO_LABOR = 1544195408;
        public static uint DOOR_HIT_STRONG_WEAK_NEW = 4270998765;
        public static uint DOOR_HIT_WEAK_NEW = 2919376041;
        public static uint GLOWSTICKTHROW = 125063606;
        public static uint MELEE_HIT_DIRT_HARD = 2160274501;
        public static uint MELEE_HIT_DIRT_REGULAR = 244207086;
        public static uint MELEE_HIT_FLESH_HARD = 768503094;
        public static uint MELEE_HIT_FLESH_REGULAR = 620074523;
        public static uint MELEE_HIT_FOAM_HARD = 3575774017;
        public static uint MELEE_HIT_FOAM_REGULAR = 1694655578;
        public static uint MELEE_HIT_METAL_HARD = 1819299087;
        public static uint MELEE_HIT_METAL_REGULAR = 3022641764;
        public static uint MELEE_HIT_STONE_HARD = 3625472185;
        public static uint MELEE_HIT_STONE_REGULAR = 3528522146;
        public static uint PLAYER_DOWNED_1ST_PERSON = 843249421;
        public static uint PLAYER_HIT_BY_STRIKER_BIG_PUNCH = 3117146751;
        public static uint PLAYER_HIT_BY_STRIKER_BIG_PUNCH_1ST_PERSON = 4099320206;
    }
}

public static class CellSound
{
    public static void Post(uint eventID) => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_0(eventID);
}

/// <summary>
/// The game state entered when an expedition succeeds.
/// </summary>
public class GS_ExpeditionSuccess
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Enter()
    {
    }
}

namespace AssetShards
{
    public static class AssetShardManager
    {
        /// <summary>
        /// Raised by the game once its startup assets are loaded.
        /// </summary>
        public static Action OnStartupAssetsLoaded;
    }
}
