/*
 * Sweeps power up by 0.01 per frame, wraps it to 0 just past 1, and mirrors it to the scene's
 * "Slider"; Ball_s reads power to set its strength.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gauge : MonoBehaviour {

	private Slider _slider;             //スライダーの値
	public float power;                 //スライダーの数値が変わるごとに増える

	void Start () {
		_slider = GameObject.Find("Slider").GetComponent<Slider>();
        //スライダーのの値を代入
	}
	
	void Update () {
		power+=0.01f;

		// About 101 frames make one cycle, since 0.01 × 101 ≈ 1.01 is the first value above 1.
		if(power>1){
			power=0;
            //値がいちを超えたら0に戻す
		}
		_slider.value = power;
        //値を変化させる
	}
}
