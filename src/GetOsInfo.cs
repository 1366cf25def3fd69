using System;

namespace LightPenIII
{
    /// <summary>
    /// The Windows release and word size that the program runs on.
    /// </summary>
    public class GetOsInfo
    {
        /// <summary>
        /// Names the Windows release from Environment.OSVersion: "XP" for 5.x, "Vista" for 6.0,
        /// "7" for 6.1, "8" for 6.2, "8.1" for 6.3 and "10" for later ones.
        /// </summary>
        public string getOSName()
        {
            Version version = Environment.OSVersion.Version;
            if (version.Major <= 5)
            {
                return "XP";
            }
            if (version.Major == 6)
            {
                switch (version.Minor)
                {
                    case 0:
                        return "Vista";
                    case 1:
                        return "7";
                    case 2:
                        return "8";
                    default:
                        return "8.1";
                }
            }
            return "10";
        }

        /// <summary>
        /// 64 on a 64-bit Windows, else 32.
        /// </summary>
        public int getOSArchitecture()
        {
            return Environment.Is64BitOperatingSystem ? 64 : 32;
        }
    }
}
