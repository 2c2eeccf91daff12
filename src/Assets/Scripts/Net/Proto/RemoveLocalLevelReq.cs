/*
 * Asks to remove an uploaded level. After the base fields it writes the level id as a signed
 * 64-bit value, then one byte for the public flag.
 */
namespace ZENDENOR
{
    public class RemoveLocalLevelReq : Request
    {
        private long level_id;
        /// <summary>
        /// Holds 1 for public and 0 otherwise, as set by GameSceneNetManager.RemoveLocalLevel.
        /// </summary>
        private byte isPublic;
        public RemoveLocalLevelReq(long level_id,byte isPublic)
        {
            this.level_id = level_id;
            this.isPublic = isPublic;
        }
        public override int GetProtocol()
        {
            return protocol_removelocallevel;
        }
        public override void Serialize(NetFrame.DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(level_id);
            writer.WriteByte(isPublic);
        }
    }
}
