/*
 * Request and response pair for protocol 268435512, together with VelocityRankRoleData, a
 * serializable per-player record. The request sends only the base header, and the response holds
 * the rank as a JSON string.
 */
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ZENDENOR
{
    /// <summary>
    /// Player entry with uid, profile fields and a count used for ranking.
    /// </summary>
    [System.Serializable]
    public class VelocityRankRoleData 
    {
        public long uid;
        public string nickname;
        public string head;
        public int lv;
        public string country;
        public int fastest_count;//速通挑战通关关卡数量
    }
    public class DownloadVelocityRankReq : Request
    {
       
        
        public override int GetProtocol()
        {
            return 268435512;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
         
        }
    }
    public class DownloadVelocityRankResp : Resp
    {
        public string jsonData;
        public override int GetProtocol()
        {
            return 268435512;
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
