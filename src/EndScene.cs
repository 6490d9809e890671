using UnityEngine;
using UnityEngine.SceneManagement;
public class EndScene : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {

		// Only a fresh press counts, not Return still held from the game.
		if (Input.GetKeyDown (KeyCode.Return)) {
		SceneManager.LoadScene ("Title");
			//エンターキーが押されたら，タイトルのシーンに移動
		}
	}
}
