/*
 * Looks up the program's shared strings by key in the embedded resource set SulUtils.SdlResources;
 * a key that is not there gives null.
 */
using System.Resources;

namespace SdlBase
{
    /// <summary>
    /// The program's shared strings, from src/SdlResources.resx.
    /// </summary>
    public static class SdlResources
    {
        private static readonly ResourceManager mResources = new ResourceManager("SulUtils.SdlResources", typeof(SdlResources).Assembly);

        public static string getValue(string pKey)
        {
            return mResources.GetString(pKey);
        }
    }
}
