/*
 * On click, plays the select sound and loads the scene named in nextLebel, using the SEManager
 * found by tag at Start.
 */
using UnityEngine;

public class TouchToNextLevel : MonoBehaviour {
    private SEManager sem;

    // Use this for initialization
    void Start()
    {
        sem = GameObject.FindGameObjectWithTag("SEManager").GetComponent<SEManager>();
    }

    public void OnClick()
    {
        Debug.Log("Load Next Level: " + nextLebel);
        LoadNextLevel();
    }

    public string nextLebel = string.Empty;
    void LoadNextLevel()
    {
        sem.PlaySE(SEManager.SE.select);
        Application.LoadLevel(nextLebel);
    }
}
