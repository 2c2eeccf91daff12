/*
 * Response holder for a status, a level id, raw bytes and a path; it defines no protocol or
 * deserialization.
 */
using UnityEngine;
namespace ZENDENOR
{
    public class DownloadLevelResp : Resp
    {
        public int status;
        public long level_id;
        public byte[] bytes;
        public string path;
    }
}
