// Plays Unity's part for the title scene: makes its objects, calls Awake, Start and Update as the engine would and taps the button.
using System;
using LitJson;
using UnityEngine;

public static class Program
{
	// Makes the scene's objects, with the game's server stand-in at server, then calls Awake and Start on each.
	public static void LoadTitle(string nextLebel, string server)
	{
		GameObject camera = new GameObject { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		GameObject se = new GameObject { tag = "SEManager" };
		se.AddComponent<AudioSource>();
		SEManager sem = se.AddComponent<SEManager>();
		sem.SEList = Clips(Enum.GetNames(typeof(SEManager.SE)));
		sem.BGMList = Clips(Enum.GetNames(typeof(SEManager.BGM)));
		new GameObject { tag = "GameManager" }.AddComponent<GameManager>();
		Mst mst = new GameObject().AddComponent<Mst>();
		mst.mstStage = new[] { new MstStage { id = 1, name = "grassland", number = 1, member_count = 2 }, new MstStage { id = 2, name = "cave", number = 2, member_count = 4 } };
		mst.mstGimmick = new[] { new MstGimmick { id = 1, name = "spring", category = MstGimmick.Category.spring }, new MstGimmick { id = 2, name = "small fan", category = MstGimmick.Category.fan }, new MstGimmick { id = 3, name = "big fan", category = MstGimmick.Category.fan } };
		mst.mstStageGimmick = new[] { new MstStageGimmick { id = 1, mst_stage_id = 1, mst_gimmick_id = 2, amount = 3 }, new MstStageGimmick { id = 2, mst_stage_id = 2, mst_gimmick_id = 1, amount = 1 } };
		GameObject title = new GameObject();
		title.AddComponent<TitleScript>();
		TouchToNextLevel button = title.AddComponent<TouchToNextLevel>();
		button.nextLebel = nextLebel;
		GameObject time = new GameObject();
		time.AddComponent<UnityEngine.UI.Text>();
		time.AddComponent<TimeCounter>();
		NetworkManager nm = new GameObject().AddComponent<NetworkManager>();
		nm.url = server + "2015/01.json";
		nm.resist_url = server + "api/users";
		Send("Awake");
		Send("Start");
	}

	public static T Find<T>() where T : Component
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	public static void Send(string message)
	{
		foreach (GameObject go in GameObject.scene)
			go.SendMessage(message);
	}

	static AudioClip[] Clips(string[] names)
	{
		return Array.ConvertAll(names, n => new AudioClip { name = n });
	}

	static void Main(string[] args)
	{
		string server = GameServer.Start();
		LoadTitle(args.Length > 0 ? args[0] : "stage_select", server);
		Time.deltaTime = 0.02f;
		for (int i = 0; i < 30; i++)
			Send("Update");
		Console.WriteLine("time shown after 30 frames of 0.02s: " + Find<UnityEngine.UI.Text>().text);
		Find<TouchToNextLevel>().OnClick();
		Console.WriteLine("level loaded: " + Application.loadedLevelName);
		Console.WriteLine("stage 2: " + MstStage.FindByID(2).name + ", fan_big: " + MstGimmick.FindByCategory("fan_big").name + ", stage 99: " + (MstStage.FindByID(99) == null ? "none" : "found"));

		NetworkManager nm = Find<NetworkManager>();
		nm.StartCoroutine(nm.Resist(args.Length > 1 ? args[1] : "player1"));
		Console.WriteLine("stored: name=" + PlayerPrefs.GetString("name") + " user_id=" + PlayerPrefs.GetInt("user_id") + " auth_token=" + PlayerPrefs.GetString("auth_token"));
		nm.RequestData();
		nm.StartCoroutine(nm.GetToServer(new[] { "year=2015", "month=1" }, nm.url));
		Console.WriteLine("GET answer length: " + nm.GetResponse().text.Length);
		JsonData jd = new JsonData();
		jd["name"] = "player2";
		nm.StartCoroutine(nm.PostJson(jd, nm.resist_url));
		Console.WriteLine("POST answer: " + nm.GetResponse().text);
	}
}
