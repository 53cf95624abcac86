/*
 * Decides whether the Halloween festival DLC is installed and whether the player has it switched
 * on, storing the switch as a PlayerPrefs integer. In Awake, the first instance keeps itself alive
 * across scenes, seeds or clears the stored flag based on installation, and hands its check and
 * save methods to DLCService as delegates. Other code then reaches them through that service.
 */
using UnityEngine;
using Undying.Enums;

namespace Undying {
    /// <summary>
    /// DLCの有効/無効を管理するクラス。
    /// 
    /// DontDestroyされるアドホックプログラム。
    /// 
    /// </summary>
    public class DLCManager : MonoBehaviour {

        public static DLCManager Instance;

        public bool HasDLC_Halloween; // DLCが入っているか。

        public bool HaveAnyDlc {
            get {
                return HasDLC_Halloween;
            }
        }

        // セーブデータに書き込むdlcEnableのキー。
        const string dlcKey_Halloween = "DLCEnable_Halloween";

        [SerializeField] bool defaultEnable_halloween;   // デフォルトDLC有無。
        [SerializeField] bool debugEnable_halloween;     // DLC有無のデバッグ用。		

        void Awake() {
            // Only the first instance survives. A later copy, such as one in a reloaded scene, is
            // destroyed before it touches PlayerPrefs or the service hooks.
            if (Instance != null) {
                Destroy(gameObject);
            } else {
                Instance = this;
                InitDLCStatus();

                RegistServices();

                DontDestroyOnLoad(gameObject);
            }
        }

        void RegistServices() {
            // The service delegates point at this instance's methods, so they depend on this
            // object staying alive, which DontDestroyOnLoad provides.
            Undying.Service.DLCService.CheckFesDlcEnableImpl = CheckDlcEnable;
            Undying.Service.DLCService.ChangeFesDlcEnableSaveImpl = ChangeFesDlcEnableSave;
        }

        void InitDLCStatus() {
            //ファイルの有無確認。
            
            InitDLC_Halloween();


        }


        public bool CheckDlcEnable(FestivalDlc fesDlc) {
            bool is_enable = false;
            // Any other FestivalDlc value falls through as disabled.
            if (fesDlc == FestivalDlc.Halloween) {
                is_enable = dlcEnable_Halloween;
            }
            return is_enable;
        }


        bool dlcEnable_Halloween {
            get {
                // The debug flag forces the DLC on even when no key is stored. Otherwise the
                // stored value must be exactly 1, and a missing key counts as off.
                if (debugEnable_halloween) {
                    return true;
                }
                return PlayerPrefs.HasKey(dlcKey_Halloween) && PlayerPrefs.GetInt(dlcKey_Halloween) == 1;
            }
        }


        void InitDLC_Halloween() {
            //ファイルの有無確認。
            if (Undying.Service.DLCService.CheckFesDlcInstalled(FestivalDlc.Halloween)) {
                HasDLC_Halloween = true;

                //フラグ設定。
                //key がない場合
                if (!PlayerPrefs.HasKey(dlcKey_Halloween)) {
                    // This writes only when the key is absent, so a choice saved on an earlier run
                    // is kept. The default applies on the first run after installation.
                    PlayerPrefs.SetInt(dlcKey_Halloween, defaultEnable_halloween ? 1 : 0);
                }

            } else {
                HasDLC_Halloween = false;
                //万が一のクリア。
                if (PlayerPrefs.HasKey(dlcKey_Halloween)) {
                    // The key is set to 0 rather than deleted, so the DLC reads as disabled while
                    // it is not installed.
                    PlayerPrefs.SetInt(dlcKey_Halloween, 0);
                }
            }
        }

        /// <summary>
        /// セーブデータにDLCの有効フラグを入力する
        /// 
        /// </summary>
        /// <param name="fesDlc">DLC.</param>
        /// <param name="enable">enable.</param>
        public void ChangeFesDlcEnableSave(FestivalDlc fesDlc, bool enable) {
            string save_key = GetDlcSaveKey(fesDlc);
            // Nothing is written unless the key already exists, so an enable request before
            // initialization has seeded the key is dropped.
            if (PlayerPrefs.HasKey(save_key)) {
                PlayerPrefs.SetInt(save_key, enable ? 1 : 0);
            }
        }

        string GetDlcSaveKey(FestivalDlc fesDlc) {
            switch(fesDlc) {
                case FestivalDlc.Halloween:
                    return dlcKey_Halloween;
                default:
                    return null;
            }
        }
    }
}
