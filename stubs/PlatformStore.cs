// Stand-in for the platform store: every add-on is not installed unless a test marks it.
using System.Collections.Generic;

using Undying.Enums;

namespace Platform {
    public static class PlatformStore {

        static readonly HashSet<FestivalDlc> installed = new HashSet<FestivalDlc>();

        public static bool IsInstalled(FestivalDlc fesDlc) {
            return installed.Contains(fesDlc);
        }

        /// <summary>
        /// For tests only.
        /// </summary>
        public static void SetInstalled(FestivalDlc fesDlc, bool isInstalled) {
            if (isInstalled) {
                installed.Add(fesDlc);
            } else {
                installed.Remove(fesDlc);
            }
        }
    }
}
