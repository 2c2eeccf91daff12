/*
 * Writes a level settlement reply by hand with DataStream: the protocol id, a 64-bit level id, two
 * 32-bit values and a string. It then decodes the bytes through ProtoManager and checks that each
 * field comes back from its own position.
 */
using Xunit;
using ZENDENOR;
using ZENDENOR.NetFrame;

[Collection("InProcess")]
public class ProtocolTests
{
    [Fact]
    public void PlayerLevelSettlementRespReadsItsFieldsBack()
    {
        DataStream writer = new DataStream(true);
        writer.WriteSInt32((int)ProtocolType.PLAYERLEVELSETTLEMENT);
        writer.WriteSInt64(1300000000123);
        writer.WriteSInt32(2);
        writer.WriteSInt32(1);
        writer.WriteString16("{\"diamondStatus\":1}");
        // The reply class must be registered under its protocol id before TryDeserialize, which
        // picks the class by that id.
        ProtoManager.Instance.AddProtocol<PlayerLevelSettlementResp>((int)ProtocolType.PLAYERLEVELSETTLEMENT);

        PlayerLevelSettlementResp resp = (PlayerLevelSettlementResp)ProtoManager.Instance.TryDeserialize(writer.ToByteArray());

        Assert.Equal((int)ProtocolType.PLAYERLEVELSETTLEMENT, resp.GetProtocol());
        Assert.Equal(1300000000123, resp.level_id);
        Assert.Equal(2, resp.value);
        Assert.Equal(1, resp.addLife);
        Assert.True(resp.isSuccess);
        Assert.Equal("{\"diamondStatus\":1}", resp.jsonString);
    }
}
