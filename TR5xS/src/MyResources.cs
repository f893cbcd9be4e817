/*
 * Looks up strings by key in the executing assembly's Properties.Resources, in the current UI
 * culture, and creates a new ResourceManager on each call; a missing key gives null.
 */
using System.Reflection;
using System.Resources;

namespace TR5xS
{
    static class MyResources
    {
        private static Assembly asm = Assembly.GetExecutingAssembly();
        private static string baseName = asm.GetName().Name;

        private static ResourceManager rm;

        public static string GetString(string res)
        {
            const string e = ".Properties.Resources";
            rm = new ResourceManager(asm.GetName().Name + e, asm);
            return rm.GetString(res);
        }
    }
}
