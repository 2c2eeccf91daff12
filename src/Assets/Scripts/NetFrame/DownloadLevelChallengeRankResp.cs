/*
 * Request and response pair for protocol 268435511. The request has no payload beyond the base
 * header, and the response holds the rank list as a JSON string.
 */
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ZENDENOR
{
    public class DownloadLevelChallengeRankReq : Request
    {
       
        
        public override int GetProtocol()
        {
            return 268435511;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
         
        }
    }
    public class DownloadLevelChallengeRankResp : Resp
    {
        public string jsonData;
        public override int GetProtocol()
        {
            return 268435511;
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
