/*
 * Reads the embedded sound bank into memory at plugin load and hands it to the audio engine once
 * the game's startup assets are loaded. Before loading, the bytes are placed at a 16-byte aligned
 * address, copied into a padded buffer when the pinned array is not already aligned. The byte
 * array is dropped after the first attempt, so later startup events do nothing.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

using AssetShards;

namespace MemeSounds.Plugin.Utilities
{
    internal static class BankLoader
    {
        #region Assets
        private static byte[] s_memeBank;
        #endregion Assets
        public static void Init()
        {
            using (var bnkStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("MemeSounds.Plugin.Assets.MemeSounds.bnk"))
            {
                // Sizes the array from the stream's current position to its end, ready for a
                // single Read call.
                s_memeBank = new byte[bnkStream.Length - bnkStream.Position];
                bnkStream.Read(s_memeBank);
            }

            AssetShardManager.OnStartupAssetsLoaded += (Action)(OnStartupAssetsLoaded);
        }

        private static void OnStartupAssetsLoaded()
        {
            if (s_memeBank != null)
            {
                if (LoadBNK(s_memeBank, out var bnkId))
                {
                    Log.Info($"Successfully loaded bank with id '{bnkId}'");
                }
                else
                {
                    Log.Error("Failed to load bank");
                }

                s_memeBank = null;
            }
        }
        #region Hacky shit
        private static bool LoadBNK(byte[] bytes, out uint bnkID)
        {
            GCHandle pinnedArray = default, pinnedBuffer = default;
            try
            {
                uint bank_size = (uint)bytes.Length;

                pinnedArray = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                IntPtr bank_ptr = pinnedArray.AddrOfPinnedObject();

                // The engine is given a 16-byte aligned address. If any of the low four bits of
                // the pinned array's address are set, the bytes move to a buffer with 16 spare
                // bytes.
                if ((bank_ptr.ToInt64() & 0xF) != 0)
                {
                    byte[] buffer = new byte[bytes.Length + 16];
                    pinnedBuffer = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                    var ptr = pinnedBuffer.AddrOfPinnedObject();

                    var offset = 0;
                    if ((ptr.ToInt64() & 0xF) != 0)
                    {
                        // Rounds up to the next multiple of 16. An address ending 0x1003 becomes
                        // 0x1010, an offset of 13; an offset is at most 15, so the 16 extra bytes
                        // always leave room for it.
                        var newPtr = (ptr.ToInt64() + 0xF) & ~0xF;
                        offset = (int)(newPtr - ptr.ToInt64());
                        ptr = new IntPtr(newPtr);
                    }

                    Array.Copy(bytes, 0, buffer, offset, bytes.Length);

                    bank_ptr = ptr;
                    pinnedArray.Free(); // unpin old bank buffer, we dont need it anymore
                }

                // bank_size remains the original length, so only the copied bytes are passed, even
                // from the larger buffer.
                var result = AkSoundEngine.LoadBank(bank_ptr, bank_size, out bnkID);
                switch (result)
                {
                    case AKRESULT.AK_Success:
                        return true;

                    case AKRESULT.AK_BankAlreadyLoaded:
                        Log.Warn($"Bank with id '{bnkID}' is already loaded");
                        return true;
                }
                // A rejected bank is not kept by the engine, so its memory is unpinned.
                if (pinnedArray.IsAllocated) pinnedArray.Free();
                if (pinnedBuffer.IsAllocated) pinnedBuffer.Free();
                return false;
            }
            catch (Exception)
            {
                if (pinnedArray.IsAllocated) pinnedArray.Free();
                if (pinnedBuffer.IsAllocated) pinnedBuffer.Free();
                bnkID = 0;
                return false;
            }
        }
        #endregion Hacky shit
    }
}
