/*
 * Sends a rotating counter with each list request.
 */
namespace ZENDENOR
{
    public class GetRandLevelListReq : Request
    {
        /// <summary>
        /// Static, so all instances share one counter. Serialize steps it through 1, 2, 3, 4, 0 and
        /// then repeats: the fifth call reaches 5 and resets it to 0 before writing.
        /// </summary>
        private static int count = 0;
        public GetRandLevelListReq() { }

        public override int GetProtocol()
        {
            return 268435521;
        }

        public override void Serialize(DataStream writer)
        {
            count++;
            if (count > 4) { count = 0; }
            base.Serialize(writer);
            writer.WriteSInt32(count);
        }
    }
}
