using UnityEngine;
using UnityEngine.SceneManagement;
public class EndScene : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {

		// Held Return on arrival also triggers this at once.
		if (Input.GetKey (KeyCode.Return)) {
		SceneManager.LoadScene ("Title");
			//エンターキーが押されたら，タイトルのシーンに移動
		}
	}
}
