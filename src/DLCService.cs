/*
 * Routes add-on checks and save changes through two public delegate fields that other code
 * assigns, while install status goes straight to the platform store.
 */
using System;

using Undying.Enums;

namespace Undying.Service {
    /// <summary>
    /// DLCの呼び出し口。実装はDLCManagerが登録する。
    /// </summary>
    public static class DLCService {

        public static Func<FestivalDlc, bool> CheckFesDlcEnableImpl;
        public static Action<FestivalDlc, bool> ChangeFesDlcEnableSaveImpl;

        /// <summary>
        /// Both routed methods only forward to their delegate, so calling either before its field
        /// is assigned throws a NullReferenceException.
        /// </summary>
        public static bool CheckFesDlcEnable(FestivalDlc fesDlc) {
            return CheckFesDlcEnableImpl(fesDlc);
        }

        public static void ChangeFesDlcEnableSave(FestivalDlc fesDlc, bool enable) {
            ChangeFesDlcEnableSaveImpl(fesDlc, enable);
        }

        /// <summary>
        /// Whether the add-on is installed is the platform store's answer.
        /// </summary>
        public static bool CheckFesDlcInstalled(FestivalDlc fesDlc) {
            return Platform.PlatformStore.IsInstalled(fesDlc);
        }
    }
}
