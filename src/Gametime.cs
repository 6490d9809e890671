/*
 * Shows the clear time on the result screen by reading, each frame, the minutes and seconds Board
 * last stored in its static fields. A fresh Return press goes back to "Title".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Gametime : MonoBehaviour {
	public GameObject Time_empty;
	public time_measure mesure;
	public GameObject tmp;
	private int gametime_m;
	private int gametime_s;
	public GameObject time;

	void Start () {
	}
	
	void Update () {

		// Board's static fields keep their values after its scene unloads, so these are the final
		// play time.
		int tmp_s = Board.time_s ();
		int tmp_m = Board.time_m ();

		if(Input.GetKeyDown(KeyCode.Return)){
			SceneManager.LoadScene("Title");
			//エンターキーが押されたら，タイトルのシーンに移動
		}
		Time_empty.GetComponent<Text>().text = "クリアタイム  "+tmp_m+"分"+tmp_s+"秒";  
		Debug.Log (tmp_s);
	}
}
