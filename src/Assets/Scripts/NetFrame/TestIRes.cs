/*
 * Test round trip over protocol 268435457. The request writes an int, a long and a string in that
 * order, and the response reads the same three fields back in the same order and logs the string.
 */
using FairyGUI;
using UnityEngine;
namespace ZENDENOR
{
    public class TestAReq:Request
    {
        private int testint;
        private long testlong;
        private string teststring;

        public TestAReq(int testint, long testlong, string teststring)
        {
            this.testint = testint;
            this.testlong = testlong;
            this.teststring = teststring;
        }

        public override int GetProtocol()
        {
            return 268435457;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(testint);
            writer.WriteSInt64(testlong);
            writer.WriteString16(teststring);
        }
    }
    public class TestAResp : Resp
    {
        public int testint;
        public long testlong;
        public string teststring;

        public override int GetProtocol()
        {
            return 268435457;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            testint = reader.ReadSInt32();
            testlong = reader.ReadSInt64();
            teststring = reader.ReadString16();
            // Logging happens inside deserialization, so every TestAResp that is read prints its
            // string, even if no handler uses it.
            Debug.Log(teststring);
        }

       

    }
}
