using UnityEngine;

public class GameManager : MonoBehaviour {
	private float timeCounter;

	// Update is called once per frame
	void Update () {
		timeCounter += Time.deltaTime;
	}

	public float GetTimeCounter () {
		return timeCounter;
	}
}
