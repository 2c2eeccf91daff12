/*
 * Request and response pair for protocol 268435508, together with LevelRankData, a serializable
 * record of level and creator fields. The request sends only the base header, and the response
 * holds the rank as a JSON string.
 */
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ZENDENOR
{
    /// <summary>
    /// Serializable record for one ranked level: per-level counters plus the creator's profile.
    /// Both level_id and creator_uid are strings here, unlike the long ids used in the requests.
    /// </summary>
    [System.Serializable]
    public class LevelRankData
    {
        public string level_id;
        public string level_name;
        public int challenge_count;
        public int praise_count;
        public int trample_count;
        public int failed_count;

        public string creator_uid;
        public string creator_head;
        public string creator_name;
        public int creator_lv;
        public string creator_country;
       
    }
    public class DownloadLevelPraiseRankReq : Request
    {
       
        
        public override int GetProtocol()
        {
            return 268435508;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
         
        }
    }
    public class DownloadLevelPraiseRankResp : Resp
    {
        public string jsonData;
        public override int GetProtocol()
        {
            return 268435508;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            // If the string read throws, the exception is swallowed and jsonData keeps whatever
            // value it had, so callers must cope with a missing payload.
            try
            {
                jsonData = reader.ReadString16();
                
            }
            catch
            {
                
            }

           
        }
    }
}
