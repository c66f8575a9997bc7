// Stand-in for the mod framework's patch base: patches through Lib.Harmony.
using System.Reflection;
using HarmonyLib;

namespace SPT.Reflection.Patching
{
    public class PatchPrefixAttribute : Attribute
    {
    }

    public abstract class ModulePatch
    {
        protected abstract MethodBase GetTargetMethod();

        public void Enable()
        {
            MethodInfo prefix = GetType().GetMethods(AccessTools.all).First(m => m.IsDefined(typeof(PatchPrefixAttribute)));
            new Harmony(GetType().FullName).Patch(GetTargetMethod(), new HarmonyMethod(prefix));
        }
    }
}
