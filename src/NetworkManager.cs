/*
 * Sends HTTP requests with Unity's WWW and keeps the results on an object that survives scene
 * loads. GetToServer and PostJson store their reply in a shared response field that GetResponse
 * returns. They hold isReceiving true while waiting, so callers should read the response only
 * after the flag drops. Resist posts a name and saves the returned token, name and user id in
 * PlayerPrefs. playersInfo just carries a Hashtable array between callers.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using LitJson;

public class NetworkManager : MonoBehaviour {
	public class RoomCreationData
	{
		public string token;
		public int user_id;
		public int mst_stage_id;
		public string users;
	}
	public class ResistrationData {
		public string auth_token;
		public int user_id;
		public string name;
	}
	public class Data{
		public string capacity_updated;
		public int forecast_peak_usage;
		public int month;
		public int forecast_peak_period;
		public int capacity_peak_period;
		public int year;
		public bool saving;
		public int day;
		public int capacity;
		public int hour;
		public string forecast_peak_updated;
		public int forecast;
		public string usage_updated;
		public string entryfor;
		public int usage;
	}
	public bool isReceiving;
	
	private WWW response;
	private ResistrationData resistrationData;
	private Hashtable[] playersInfo;
	public string url = "http://tepco-usage-api.appspot.com/2015/01.json";
	public string resist_url = "http://game-server.example/api/users";
	// Use this for initialization
	void Start () {
		// Keeps this object, and with it response and playersInfo, alive across scene loads.
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// isReceiving stays true until RequestCoroutine has finished.
	/// </summary>
	public void RequestData()
	{
		isReceiving = true;
		StartCoroutine(RequestCoroutine());
	}
	
	/// <summary>
	/// Builds url?p1&amp;p2&amp; by plain concatenation, so {"a=1","b=2"} gives
	/// "url?a=1&amp;b=2&amp;" with no escaping; the caller must run it with StartCoroutine.
	/// </summary>
	public IEnumerator GetToServer(string[] param,string url){
		isReceiving = true;
		string query = url + "?";
		foreach(string s in param)
		{
			query += s + "&";
		}
		response = new WWW (query);
	    Debug.Log ("query=" + query);
		yield return response;
		isReceiving = false;
	}
	
	public IEnumerator PostJson(JsonData jd,string url){
		isReceiving = true;
		Hashtable header = new Hashtable ();
		header.Add ("Content-Type", "application/json; charset=UTF-8");
		string postJsonStr = jd.ToJson ();
		byte[] postBytes = Encoding.UTF8.GetBytes(postJsonStr);
		response = new WWW (url, postBytes, header);
		yield return response;
		isReceiving = false;
	}
	
	/// <summary>
	/// Does not touch isReceiving, so callers cannot poll that flag for this request; on error
	/// nothing is written to PlayerPrefs.
	/// </summary>
	public IEnumerator Resist(string name){
		Hashtable header = new Hashtable ();
		header.Add ("Content-Type", "application/json; charset=UTF-8");
		JsonData jd = new JsonData ();
		jd ["name"] = name;
		string postJsonStr = jd.ToJson ();
		byte[] postBytes = Encoding.UTF8.GetBytes(postJsonStr);
		WWW www = new WWW (resist_url, postBytes, header);
		yield return www;
		if(www.error == null)
		{
			Debug.Log("resistration successful");
			resistrationData = JsonMapper.ToObject<ResistrationData>(www.text);
			PlayerPrefs.SetString("auth_token",resistrationData.auth_token);
			PlayerPrefs.SetString("name",resistrationData.name);
			PlayerPrefs.SetInt("user_id",resistrationData.user_id);
		}else{
			Debug.Log("resistration failed");
		}
	}
	
	public IEnumerator RequestCoroutine(){
		WWW www = new WWW (url);
		yield return www;
		// Expects the response to be a JSON array; an empty array logs nothing.
		if(www.error == null)
		{
			Data[] d = JsonMapper.ToObject<Data[]>(www.text);
			if(d.Length > 0)
				Debug.Log (d [0].forecast_peak_updated);
		}else{
			Debug.Log("request failed");
		}
		isReceiving = false;
	}
	
	public WWW GetResponse()
	{
		return response;
	}
	
	/// <summary>
	/// Stores the array reference as given, so later changes by the caller show through
	/// GetPlayersInfo.
	/// </summary>
	public void SetPlayersInfo(Hashtable[] pi)
	{
		playersInfo = pi;
	}
	
	public Hashtable[] GetPlayersInfo()
	{
		return playersInfo;
	}
}
