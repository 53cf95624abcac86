/*
 * At Start, this reads an integer record from AchievementService and shows EnableObjects when the
 * read succeeded and the value reaches the threshold, for example 5 or more by default. Objects
 * are never hidden here.
 */
using UnityEngine;

using Undying.Enums;

namespace Undying {
    /// <summary>
    /// AchievementService.GetRecordInt(recordDataId)で取得した記録が
    /// greaterOrEqualの値以上の場合、EnableObjectsを表示する
    /// </summary>
    public class UserStatusCheckerObjectActivator : MonoBehaviour {

        [SerializeField] string recordDataId;
        [SerializeField] int greaterOrEqual = 5;

        [SerializeField] GameObject[] EnableObjects;

        void Start() {
            var (success, record) = Undying.Service.AchievementService.GetRecordInt(recordDataId);
            if(success && record >= greaterOrEqual)  {
                foreach (var obj in EnableObjects) {
                    obj.SetActive(true);
                }
            }
        }
    }
}
