/*
 * Drives the network code inside the test process through two tests. The first logs in over HTTP
 * with a device id and expects no role yet. It then connects the socket and sends the entry,
 * create-role and download-role requests in turn, pumping the engine until each reply's delegate
 * has fired, and checks the downloaded role JSON. The second test feeds two comment downloads for
 * one level straight into ReturnDataCalculation and checks that only the later list remains.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using LitJson;
using UnityEngine;
using Xunit;
using ZENDENOR;
using ZENDENOR.NetFrame;

/// <summary>The socket client and the first-commit Req/Resp classes against the server stand-in.</summary>
[Collection("InProcess")]
public class NetTests
{
    /// <summary>
    /// Steps the engine at 1/30 s per step for at most 300 steps, sleeping 10 ms between steps,
    /// until the condition holds. The final assert fails the test if the limit is reached first.
    /// </summary>
    static void Pump(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++)
        {
            EngineHost.Step(1 / 30f);
            System.Threading.Thread.Sleep(10);
        }
        Assert.True(done());
    }

    [Fact]
    public async System.Threading.Tasks.Task TouristLoginEntersCreatesTheRoleAndDownloadsIt()
    {
        GameServerFixture.Start();
        EngineHost.Reset();
        HttpResponseMessage http = await new HttpClient().PostAsync(ConnectConfig.main_server_url + "DeviceIDLogin",
            new FormUrlEncodedContent(new Dictionary<string, string> { { "DeviceID", "net-test" } }));
        string reply = await http.Content.ReadAsStringAsync();
        JsonData login = JsonMapper.ToObject(reply);
        // The uid is parsed from the JSON text of the field, so a quoted or non-numeric value
        // makes long.Parse throw.
        LoginHttpInfo.uid = long.Parse(login["uid"].ToJson());
        // An isHasRole of -1 is the expected reply for a device with no role yet.
        Assert.Equal(-1, int.Parse(login["isHasRole"].ToJson()));

        Resp entry = null, created = null, role = null;
        bool connected = false;
        // The delegates are registered before connecting and sending, so each reply already has a
        // handler when it arrives.
        ProtoManager.Instance.AddRespDelegate(NetProtocol.EntryGame_P, r => entry = r);
        ProtoManager.Instance.AddRespDelegate(NetProtocol.CreatRole_P, r => created = r);
        ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.ACK_FIND_OTHER_PLAYER_DATA, r => role = r);
        SocketHelper.GetInstance().Connect(ConnectConfig.main_server_ip, ConnectConfig.main_server_port, () => connected = true, null);
        Pump(() => connected);

        new EntryGameReq().Send();
        Pump(() => entry != null);
        // The nickname, head and country sent here are the values checked in the downloaded role
        // data below.
        new CreatRoleReq("{\"nickname\":\"Netta\",\"head\":\"2\",\"country\":\"3\"}").Send();
        Pump(() => created != null);
        new DownloadRoleDataReq(true, LoginHttpInfo.uid).Send();
        Pump(() => role != null);

        Assert.Equal("127.0.0.1", ((EntryGameResp)entry).IP);
        Assert.Equal(1, ((CreatRoleResp)created).status);
        JsonData json = JsonMapper.ToObject(((DownloadRoleDataResp)role).jsonString);
        Assert.Equal(LoginHttpInfo.uid.ToString(), json["uid"].ToString());
        Assert.Equal("Netta", json["nickname"].ToString());
        Assert.Equal("2", json["head"].ToString());
        Assert.Equal("3", json["country"].ToString());
        SocketHelper.GetInstance().Close();
    }

    [Fact]
    public void CommentsOfALevelDownloadedTwiceKeepTheListThatCameLast()
    {
        // two downloads of one level's comments in flight (a mail's level card, then its creator's profile): both replies arrive
        EngineHost.Reset();
        ReturnDataCalculation calc = new GameObject("Net").AddComponent<ReturnDataCalculation>();
        // The doubled braces are literal braces for string.Format, and {0} becomes the comment
        // content, so both calls differ only in "first" and "second".
        string words = "{{\"0\":{{\"word_id\":1,\"content\":\"{0}\",\"source_uid\":2,\"source_name\":\"Ann\",\"source_head\":\"1\",\"time\":3}}}}";
        // The static dictionary is cleared so comments stored by earlier tests cannot add entries
        // for this level.
        GameNetData.levelWordsDict.Clear();
        calc.DownloadLevelWords(string.Format(words, "first"), 10000002);
        calc.DownloadLevelWords(string.Format(words, "second"), 10000002);

        // Assert.Single fails unless the level holds exactly one comment, so the second download
        // must replace the first list, not add to it.
        Assert.Equal("second", Assert.Single(GameNetData.levelWordsDict[10000002]).content);
    }
}
