using UnityEngine;

namespace Undying.Service {
    /// <summary>
    /// 記録の取得。記録はセーブデータにrecordDataIdのキーで保存されている。
    /// </summary>
    public static class AchievementService {

        /// <summary>
        /// Succeeds only when a record is saved under the id.
        /// </summary>
        public static (bool success, int value) GetRecordInt(string recordDataId) {
            return (PlayerPrefs.HasKey(recordDataId), PlayerPrefs.GetInt(recordDataId));
        }
    }
}
