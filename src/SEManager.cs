/*
 * Plays sound effects through this object's AudioSource and music through the main camera's,
 * picking clips by enum value.
 */
using UnityEngine;

public class SEManager : MonoBehaviour {
	//効果音一覧
	//共通系
	public enum SE
	{
		baloon,
		bomb,
		bomb_switch,
		cancel,
		cannon,
		fan,
		placed,
		select,
		spring,
		wind,
		bound,
		die
	}
	
	//BGM一覧
	public enum BGM
	{
		goal,
		menu_bgm,
		miss,
		title,
		play_bgm
	}
	
	public AudioClip[] SEList;
	public AudioClip[] BGMList;
	
	public void Awake(){
		DontDestroyOnLoad(this);
	}
	
	public void PlaySE(SEManager.SE seNum)
	{
		// The enum value is the array index, so SEList must follow enum order; SE.select picks
		// SEList[7].
		audio.PlayOneShot(SEList[(int)seNum]);
	}
	
	public void PlayBGM(BGM bgmNum)
	{
		Camera.main.audio.Stop();
		Camera.main.audio.clip = BGMList[(int)bgmNum];
		Camera.main.audio.Play();
	}
	
	public void PlayBGMOneShot(BGM bgmNum)
	{
		Camera.main.audio.Stop ();
		Camera.main.audio.PlayOneShot(BGMList[(int)bgmNum]);
	}
}
