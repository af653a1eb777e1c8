using System;
using System.IO;
using LitJson;
using UnityEngine;
using Xunit;

// One class, so that the one scene, built once, is never used by two tests at a time.
public class GameTests
{
	static readonly StringWriter log = new StringWriter();
	static readonly string server = GameServer.Start();

	static GameTests()
	{
		Console.SetOut(log);
		Program.LoadTitle("stage_select", server);
	}

	[Fact]
	public void MasterDataLookUpsFindTheirRowOrNull()
	{
		Assert.Equal("cave", MstStage.FindByID(2).name);
		Assert.Null(MstStage.FindByID(99));
		Assert.Equal(3, MstGimmick.FindByID(3).id);
		Assert.Null(MstGimmick.FindByID(99));
		Assert.Equal(2, MstStageGimmick.FindByID(2).id);
		Assert.Null(MstStageGimmick.FindByID(99));
		Assert.Equal(2, MstGimmick.FindByCategory("fan_big").id);
		Assert.Null(MstGimmick.FindByCategory("ladder"));
	}

	[Fact]
	public void TitleMusicPlaysOnTheMainCamera()
	{
		Assert.Equal("title", Camera.main.audio.clip.name);
		Assert.True(Camera.main.audio.isPlaying);
	}

	[Fact]
	public void TapPlaysSelectAndLoadsNextLevel()
	{
		Program.Find<TouchToNextLevel>().OnClick();
		Assert.Contains("Load Next Level: stage_select", log.ToString());
		Assert.Contains("PlayOneShot select", log.ToString());
		Assert.Equal("stage_select", Application.loadedLevelName);
	}

	[Fact]
	public void SoundsTakeTheClipAtTheEnumsIndex()
	{
		Program.Find<SEManager>().PlaySE(SEManager.SE.die);
		Program.Find<SEManager>().PlayBGMOneShot(SEManager.BGM.miss);
		Assert.Contains("PlayOneShot die", log.ToString());
		Assert.Contains("PlayOneShot miss", log.ToString());
	}

	[Fact]
	public void TimeDisplayShowsPlayTimeWithTwoDecimals()
	{
		Time.deltaTime = 0.25f;
		Program.Send("Update");
		Program.Send("Update");
		Assert.Equal("0.50", Program.Find<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void ResistStoresTheAnswerOrNothingOnFailure()
	{
		NetworkManager nm = Program.Find<NetworkManager>();
		nm.resist_url = server + "missing";
		nm.StartCoroutine(nm.Resist("bob"));
		Assert.Contains("resistration failed", log.ToString());
		Assert.Equal("", PlayerPrefs.GetString("name"));
		nm.resist_url = server + "api/users";
		nm.StartCoroutine(nm.Resist("alice"));
		Assert.Equal("alice", PlayerPrefs.GetString("name"));
		Assert.Equal(32, PlayerPrefs.GetString("auth_token").Length);
		Assert.True(PlayerPrefs.GetInt("user_id") > 0);
	}

	[Fact]
	public void RequestDataLogsTheFirstEntry()
	{
		Program.Find<NetworkManager>().RequestData();
		Assert.Contains("2015-01-01 08:10:00", log.ToString());
	}

	[Fact]
	public void GetAndPostLeaveTheAnswer()
	{
		NetworkManager nm = Program.Find<NetworkManager>();
		nm.StartCoroutine(nm.GetToServer(new[] { "year=2015", "month=1" }, server + "2015/01.json"));
		Assert.StartsWith("[", nm.GetResponse().text);
		Assert.False(nm.isReceiving);
		JsonData jd = new JsonData();
		jd["name"] = "carol";
		nm.StartCoroutine(nm.PostJson(jd, server + "api/users"));
		Assert.Contains("\"name\":\"carol\"", nm.GetResponse().text);
		Assert.False(nm.isReceiving);
	}
}
