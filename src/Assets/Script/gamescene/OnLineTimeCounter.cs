/*
 * Resumes the stored seconds when the saved date matches today's date, otherwise the saved value
 * is ignored. Every 60 seconds it then adds 60 and uploads "date:seconds".
 */
using UnityEngine;

/// <summary>
/// 统计当天在线时长（秒），每分钟上传一次，格式 "日期:秒数"
/// </summary>
public class OnLineTimeCounter : MonoBehaviour
{
    private int date;
    private int seconds;

    public void InvokeCounter()
    {
        date = ZENDENOR.GameData.liveness_date;
        string[] old = ZENDENOR.GameData.daily_online_time.Split(':');
        if (old.Length == 2 && old[0] == date.ToString())
        {
            int.TryParse(old[1], out seconds);
        }
        InvokeRepeating("Count", 60, 60);
    }

    void Count()
    {
        seconds += 60;
        GameGetDataManager.GetInstance().UpdateOnLineTime(date + ":" + seconds);
    }
}
