using UnityEngine;
using UnityEngine.SceneManagement;
public class Titl_s : MonoBehaviour {
	public int time_flag;
	public static int title_time_tmp;
	public static int title_time;
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
		// Only a fresh press counts, so Return still held from an end scene starts no game.
		if(Input.GetKeyDown(KeyCode.Return)){
			//エンターキーが押されたら
			SceneManager.LoadScene ("MainScene");
			//スタートシーンに移動
		}

		Debug.Log (time_flag);
	}

	/// <summary>
	/// Same load as the Return key, for use from a UI button.
	/// </summary>
	public void LoadMainScene(){
		SceneManager.LoadScene ("MainScene");
	}
}
