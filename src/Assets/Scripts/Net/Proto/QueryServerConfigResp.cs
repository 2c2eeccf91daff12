/*
 * Reads the server configuration as a single JSON string after the base fields.
 */
using UnityEngine;

namespace ZENDENOR
{
    public class QueryServerConfigResp : Resp
    {
        /// <summary>
        /// Starts as an empty string, so the field is not null before Deserialize runs.
        /// </summary>
        public string jsonData=string.Empty;

        public QueryServerConfigResp()
       { }
        public override int GetProtocol()
        {
            return protocol_queryserverconfig;
        }
        public override void Deserialize(NetFrame.DataStream reader)
        {
            base.Deserialize(reader);
            jsonData = reader.ReadString16();  
        }

    }
}
