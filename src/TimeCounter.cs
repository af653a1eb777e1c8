using UnityEngine;

public class TimeCounter : MonoBehaviour {

	private GameManager gm;

	// Use this for initialization
	void Start () {
		gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {
		float t = gm.GetTimeCounter();
		// Fetched again every frame; the component must be on this object.
		UnityEngine.UI.Text text = GetComponent<UnityEngine.UI.Text>(); 
		// Shows two decimals, e.g. 12.3456 becomes "12.35".
		text.text = t.ToString("F2");
	}
}
