using UnityEngine;

/// <summary>
/// Mouse cursor.
/// </summary>
public class MouseCursor : MonoBehaviour {
	
// Use this for initialization
void Start ()
    {
        Cursor.lockState = CursorLockMode.Locked;

    }
	
	void OnGUI ()
    {
// Escape unlocks the cursor, and only Start locks it again.
if(Input.GetKeyDown(KeyCode.Escape)){
	Cursor.lockState = CursorLockMode.None;
}
    }
	void Update(){
		
	}
}
