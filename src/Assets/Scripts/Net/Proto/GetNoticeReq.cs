/*
 * Defines Notice, a plain record of one notice's fields, and the notice request, which sends an
 * md5 string after the base header.
 */
namespace ZENDENOR
{
    /// <summary>
    /// Plain fields with no logic. startDate and endDate are 64-bit, while startTime and endTime
    /// are 32-bit ints.
    /// </summary>
    public class Notice
    {
        public int noticeid;
        public int type;
        public string title;
        public string content;
        public string imgurl;
        public long startDate;
        public long endDate;
        public int startTime;
        public int endTime;
        public int order;
        public int interval;
    }
    public class GetNoticeReq:Request
    {
        private string md5;
        public GetNoticeReq(string md5) {
            this.md5 = md5;
        }
        public override int GetProtocol()
        {
            return 268435584;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString16(md5);
        }
    }
}
