/*
 * Decodes the settlement reply as three signed integers, followed by a string only when value is
 * not -1.
 */
namespace ZENDENOR
{
    public class BabelLevelSettlementResp : Resp
    {
        public int level_id;
        public int value;
        public int addLife;
        public string jsonString;
        public bool isSuccess = false;
        public BabelLevelSettlementResp(){ }
        public override int GetProtocol()
        {
            return 268435544;
        }
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            level_id = reader.ReadSInt32();
            value = reader.ReadSInt32();
            addLife = reader.ReadSInt32();
            // A value of -1 means no string follows: isSuccess stays false, jsonString stays null
            // and nothing more is read. Any other value, for example 0, sets isSuccess and reads
            // the string.
            if (value != -1)
            {
                isSuccess = true;
                jsonString = reader.ReadString16();
            }
        }
    }
}
