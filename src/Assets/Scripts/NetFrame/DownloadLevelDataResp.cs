/*
 * Fetches one level by uid over protocol 268435481. The request writes the level uid after the
 * base header, and the response carries the level as a JSON string.
 */
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ZENDENOR
{
    public class DownloadLevelDataReq : Request
    {
        private long level_uid;
        public DownloadLevelDataReq(long level_uid)
        {
            this.level_uid = level_uid;
        }

        public override int GetProtocol()
        {
            return 268435481;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(level_uid);
        }
    }
    public class DownloadLevelDataResp : Resp
    {
        public string jsonData;
        public override int GetProtocol()
        {
            return 268435481;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            // A failed read sets jsonData to null explicitly, so callers can test for null to tell
            // that the payload could not be read.
            try {
                jsonData = reader.ReadString16();
            }
            catch
            {
                jsonData = null;
            }
        }
    }
}
