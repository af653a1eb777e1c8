/*
 * Instance finds a T in the scene on first use and caches it; Start keeps the object across scene
 * loads.
 */
using UnityEngine;

public abstract class SingletonBehavior <T> : MonoBehaviour where T : MonoBehaviour 
{
	protected static T instance;
	
	public static T Instance {
		get {
			if (instance == null) {
				instance = (T) FindObjectOfType (typeof(T));
			}
			return instance;
		}
	}
	
	void Start () {
		DontDestroyOnLoad (gameObject);
	}

}
