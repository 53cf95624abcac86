/*
 * At Start, when the target is Halloween and DLCService reports it enabled, this turns on
 * EnableObjects and turns off DisableObjects. In every other case both lists stay as authored in
 * the scene.
 */
using UnityEngine;

using Undying.Enums;

namespace Undying {
    /// <summary>
    /// DLC有効/無効別 GameObject切り替え機能。単純。
    /// </summary>
    public class DLCObjectActivator : MonoBehaviour {

        [SerializeField] FestivalDlc targetDlc;

        [SerializeField] GameObject[] EnableObjects;

        [SerializeField] GameObject[] DisableObjects;

        void Start() {
            if(targetDlc == FestivalDlc.Halloween) {
                if (Undying.Service.DLCService.CheckFesDlcEnable(targetDlc)) {
                    foreach (var obj in EnableObjects) {
                        obj.SetActive(true);
                    }
                    foreach (var obj in DisableObjects) {
                        obj.SetActive(false);
                    }
                }
            }

        }
    }
}
