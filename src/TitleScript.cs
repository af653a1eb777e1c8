/*
 * Starts the title music through the SEManager found by its tag.
 */
using UnityEngine;

public class TitleScript : MonoBehaviour {
	private SEManager sem;

	// Use this for initialization
	void Start () {
		sem = GameObject.FindGameObjectWithTag("SEManager").GetComponent<SEManager>();
		sem.PlayBGM (SEManager.BGM.title);
	}
}
