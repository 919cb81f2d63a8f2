using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// this is restart button
/// </summary>
public class RestartButton : MonoBehaviour
{
	void Start(){
		
	}
	
	void Update(){
		
	}

	public void Restart(){
		// The scene is loaded by name, so "demo" must be in the build.
		Time.timeScale = 1;
		SceneManager.LoadScene ("demo");
	}
}
