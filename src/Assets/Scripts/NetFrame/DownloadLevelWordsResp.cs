/*
 * Downloads the words posted on one level over protocol 268435490. The request writes the level
 * id, and the response returns the words as a JSON string plus the level id they belong to.
 * LevelWordsData is a record with matching entry fields.
 */
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ZENDENOR
{
    public class LevelWordsData
    {

        public long word_id;
        public string content;
        public long source_uid;
        public string source_name;
        public string source_head;
        public long time;


    }
    public class DownloadLevelWordsReq:Request
    {
        private long level_id;

        public DownloadLevelWordsReq(long level_id)
        {
            this.level_id = level_id;
        }

        public override int GetProtocol()
        {
            return 268435490;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(level_id);
        }
    }
    public class DownloadLevelWordsResp : Resp
    {
        public string jsonString;
        public long level_id;
        public override int GetProtocol()
        {
            return 268435490;
        }

        /// <summary>
        /// Reads the JSON string first and the level id second; the server must write them in this
        /// order.
        /// </summary>
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            jsonString = reader.ReadString16();
            level_id = reader.ReadSInt64();
        }
    }
}
