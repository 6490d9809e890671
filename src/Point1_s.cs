/*
 * Marks a scoring target as hit. When a collider named "Ball(Clone)" enters its trigger, Score_tmp
 * becomes 10; Board polls this to award the target's points.
 */
using UnityEngine;

public class Point1_s : MonoBehaviour {

	public GameObject Ball;             //ボールを取得するためのオブジェクト
	public int Score_tmp;               //得点

	void Start () {
		Score_tmp=0;
        //触れていないときは0点
	}

	void Update () {
	}

	void OnTriggerEnter(Collider other){
		Debug.Log (other.gameObject.name);

		// Matches by name only. Once set, Score_tmp stays 10 for the rest of the scene, and Board
		// only checks that it is above 0.
		if (other.gameObject.name == "Ball(Clone)") {
		//オブジェクトの名前がボールだったら
			Score_tmp = 10;
            //10点にする
		}
	}
}
