/*
 * Runs the main stage. On start it loads prefabs from Resources, scatters five scoring targets and
 * 50 pins at random, lays 21 more pins on an arc, tilts the board and places a stop wall. The
 * first Return press spawns the ball. After that, each frame it polls the five Point1_s targets,
 * adds 10 to 50 points the first time each reports a hit, and loads "end2" at 150. It also counts
 * elapsed time into static minutes and seconds, which Gametime reads through time_s and time_m.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Board : MonoBehaviour {

	public GameObject Pin;                  //ピンのプレファブの値取得用の変数
	public GameObject PowerCube;            //箱のプレファブの値取得用の変数
	public GameObject Ball;                 //ボールのプレファブの値取得用の変数
	public GameObject LidPrefab;
	public GameObject StopWall;
	public GameObject empty;

	public GameObject Point1;
	public GameObject Point2;
	public GameObject Point3;
	public GameObject Point4;
	public GameObject Point5;

	public GameObject Score_empty;
	public GameObject Time_empty;

	public Point1_s point1;
	public Point1_s point2;
	public Point1_s point3;
	public Point1_s point4;
	public Point1_s point5;

	public bool Point1_Flag;
	public bool Point2_Flag;
	public bool Point3_Flag;
	public bool Point4_Flag;
	public bool Point5_Flag;
	public float power;
	/// <summary>
	/// About one degree in radians, used as the angle step for the arc of pins.
	/// </summary>
	public float angle = 0.017453289f;

	/// <summary>
	/// 0 until the ball is spawned, then 1. It gates both the Return handling and the scoring
	/// block.
	/// </summary>
	private int BallFlag = 0;
	private int Score = 0;
	/// <summary>
	/// Static so time_s and time_m can still hand the last shown time to Gametime after the scene
	/// changes.
	/// </summary>
	private static int s;
	private static int m;
	/// <summary>
	/// Both add up the same deltaTime; ss is turned into seconds and mm into minutes.
	/// </summary>
	private float ss;
	private float mm;

	public GameObject tmp;

	int timetmp;
	int titletmp;

	public AudioClip Point_sound;
    private AudioSource audioSource;


	void Start () {
		
		timetmp=time_measure.time_return();

		Pin = (GameObject)Resources.Load ("Pin");
		PowerCube = (GameObject)Resources.Load ("power");
		LidPrefab = (GameObject)Resources.Load ("Lid");
		StopWall = (GameObject)Resources.Load ("StopWall");

		Point1 = (GameObject)Resources.Load ("Point1");
		Point2 = (GameObject)Resources.Load ("Point2");
		Point3 = (GameObject)Resources.Load ("Point3");
		Point4 = (GameObject)Resources.Load ("Point4");
		Point5 = (GameObject)Resources.Load ("Point5");

		// Every spawned target and pin is parented under empty.
		GameObject moto1=(GameObject)Instantiate (LidPrefab, 
											   new Vector3 (transform.position.x,3,transform.position.z),
											   Quaternion.identity);
		moto1.transform.parent=empty.transform;
	   
		GameObject moto2=(GameObject)Instantiate (Point1,
											   new Vector3 (Random.Range(-10f,20f),0.5f,Random.Range(-10f,8f)), 
											   Quaternion.identity);
		moto2.transform.parent=empty.transform;
		GameObject moto3=(GameObject)Instantiate (Point2,
											   new Vector3 (Random.Range(-15f,21f),0.5f,Random.Range(-11f,8.5f)), 
											   Quaternion.identity);
		moto3.transform.parent=empty.transform;
		GameObject moto4=(GameObject)Instantiate (Point3,
											   new Vector3 (Random.Range(-12f,22f),0.5f,Random.Range(-12f,9f)), 
											   Quaternion.identity);
		moto4.transform.parent=empty.transform;
		GameObject moto5=(GameObject)Instantiate (Point4,
											   new Vector3 (Random.Range(-13f,22.5f),0.5f,Random.Range(-13f,10f)), 
											   Quaternion.identity);
		moto5.transform.parent=empty.transform;
		GameObject moto6=(GameObject)Instantiate (Point5,
											   new Vector3 (Random.Range(-21f,20f),0.5f,Random.Range(-13f,10f)), 
											   Quaternion.identity);
		moto6.transform.parent=empty.transform;

		// 50 pins at random x between -23 and 24 and z between -14 and 11.
		for (int i = 0; i < 50; i++) {
			GameObject moto=(GameObject)Instantiate (Pin,
												  new Vector3 (Random.Range(-23f,24f),1,Random.Range(-14f,11f)), 
												  Quaternion.identity);
			moto.transform.parent=empty.transform;
		}

		// i from 27 to 47 gives 21 pins on an ellipse with radii 27 (x) and 20 (z). For example, i
		// = 27 is about 27°, so x ≈ -27·0.891 ≈ -24.1 and z ≈ 20·0.454 ≈ 9.1.
		for (int i = 27; i < 48; i++) {
			float x = -27 * Mathf.Cos (i * angle);
			float z = 20 * Mathf.Sin (i * angle);

			GameObject moto=(GameObject)Instantiate (Pin,
				new Vector3 (x,1,z), 
				Quaternion.identity);
			moto.transform.parent=empty.transform;
		}

		// The board stays tilted -40° about z; Update undoes this for the ball spawn and then
		// applies it again.
		transform.Rotate (0f, 0f, -40f);

		Instantiate (StopWall,
			new Vector3 (22f,0,0), 
			Quaternion.identity);

		audioSource=GetComponent<AudioSource>();
	}
	

	void Update () {
		// GetKeyDown together with BallFlag == 0 means only the first press spawns a ball.
		if (Input.GetKeyDown (KeyCode.Return) && BallFlag == 0) {
			//エンキーが押されて，玉がまだ発生していないとき
			transform.Rotate (0f, 0f, 40f);//板を回転させて
			Ball = (GameObject)Resources.Load ("Ball");
			// The ball takes the board's rotation at this moment, after the +40° undo.
			Instantiate (Ball,
				         new Vector3 (20f,-13f,13f), 
				         transform.rotation);

			BallFlag = 1;

			// The lookups need the five "PointN(Clone)" objects created in Start. Their components
			// are cached here for the scoring checks below.
			if(BallFlag==1){
			transform.Rotate (0f, 0f, -40f);//板を回転させて，通常に戻す

			tmp = GameObject.Find ("Point1(Clone)");
			Debug.Log (Score);
			point1 = tmp.GetComponent <Point1_s>();

			tmp = GameObject.Find ("Point2(Clone)");
			Debug.Log (Score);
			point2 = tmp.GetComponent <Point1_s>();

			tmp = GameObject.Find ("Point3(Clone)");
			Debug.Log (Score);
			point3 = tmp.GetComponent <Point1_s>();

			tmp = GameObject.Find ("Point4(Clone)");
			Debug.Log (Score);
			point4 = tmp.GetComponent <Point1_s>();
			
			tmp = GameObject.Find ("Point5(Clone)");
			Debug.Log (Score);
			point5 = tmp.GetComponent <Point1_s>();
			}
		}
			

			// Runs every frame once the ball exists. Each PointN_Flag lets its target add points
			// and play the sound only once.
			if(BallFlag == 1){

				if(point1.Score_tmp>0&&Point1_Flag==false){
					Score += 10;

					Point1_Flag=true;

					audioSource.PlayOneShot(Point_sound);
				}
				if(point2.Score_tmp>0&&Point2_Flag==false){
					Score += 20;

					Point2_Flag=true;

					audioSource.PlayOneShot(Point_sound);
				}
				if(point3.Score_tmp>0&&Point3_Flag==false){
					Score += 30;

					Point3_Flag=true;

					audioSource.PlayOneShot(Point_sound);
				}
				if(point4.Score_tmp>0&&Point4_Flag==false){
					Score += 40;

					Point4_Flag=true;

					audioSource.PlayOneShot(Point_sound);
				}
				if(point5.Score_tmp>0&&Point5_Flag==false){
					Score += 50;

					Point5_Flag=true;

					audioSource.PlayOneShot(Point_sound);
				}

				// 10 + 20 + 30 + 40 + 50 = 150, so this is reached exactly when all five targets
				// have been hit.
				if(Score == 150){
					SceneManager.LoadScene("end2");
					//合計スコアが150なら，クリアのシーンに移動
				}
			}

			time_measure.time_return();

			// For example, after 125.3 s the cast gives 125, so s = 125 % 60 = 5 and m = 125 / 60
			// = 2, shown as "2分5秒".
			ss += Time.deltaTime;
			mm += Time.deltaTime;

			s = (int)ss % 60;
			m = (int)mm /60;
			//dt の秒単位で値を加算して、整数にした値を秒に代入
		
			Score_empty.GetComponent<Text> ().text = "" + Score + "点";
			Time_empty.GetComponent<Text> ().text = ""+m+"分" +s+ "秒";
		Debug.Log("開始時"+timetmp);

			if(Input.GetKey(KeyCode.Space)){
				SceneManager.LoadScene("end1");
				//デバッグ用
			}

	}

	/// <summary>
	/// Returns what the last Board Update stored. The field is static, so the value outlives the
	/// scene.
	/// </summary>
	public static int time_s(){
		return s;
	}

	public static int time_m(){
		return m;
	}
}
