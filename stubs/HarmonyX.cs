// Replacement for the members of HarmonyX that the plug-in calls. HarmonyX reads each
// [HarmonyPatch(type, methodName)] on a method as one more target; every patch is handed on to
// Lib.Harmony, which does the patching.
extern alias LibHarmony;

using System;
using System.Reflection;

using Lib = LibHarmony::HarmonyLib;

namespace HarmonyLib
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class HarmonyPatch : Attribute
    {
        public HarmonyPatch()
        {
        }

        public HarmonyPatch(Type declaringType, string methodName)
        {
            DeclaringType = declaringType;
            MethodName = methodName;
        }

        public Type DeclaringType { get; }
        public string MethodName { get; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class HarmonyPrefix : Attribute
    {
    }

    public class Harmony
    {
        private readonly Lib.Harmony m_harmony;

        public Harmony(string id)
        {
            m_harmony = new Lib.Harmony(id);
        }

        /// <summary>
        /// Patches each [HarmonyPrefix] method of the type in as a prefix of every target that its
        /// [HarmonyPatch] attributes name.
        /// </summary>
        public void PatchAll(Type type)
        {
            foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
            {
                if (method.GetCustomAttribute<HarmonyPrefix>() == null)
                    continue;

                foreach (var patch in method.GetCustomAttributes<HarmonyPatch>())
                {
                    var original = Lib.AccessTools.Method(patch.DeclaringType, patch.MethodName);
                    m_harmony.Patch(original, prefix: new Lib.HarmonyMethod(method));
                }
            }
        }

        /// <summary>
        /// Removes every patch that this instance made.
        /// </summary>
        public void UnpatchAll()
        {
            m_harmony.UnpatchAll(m_harmony.Id);
        }
    }
}
