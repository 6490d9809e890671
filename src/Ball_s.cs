/*
 * Drives the thrown ball. Each frame it takes its power from the scene's Gauge object and pushes
 * the ball along negative X while Return is held. When the ball falls below y = -20 it loads scene
 * "end1". Its sound plays once on start, and again on hitting an object named "Pin(Clone)", the
 * name Unity gives instances of the Pin prefab that Board spawns.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Ball_s:MonoBehaviour{                      //ステージのボールのスクリプト

    public GameObject tmppower;                         //スライダーの値取得用の変数
    public Gauge gauge;

    public AudioClip Pin_sound;                         //ピンを倒したときのサウンド
    private AudioSource audioSource;                    //オーディオソースの変数
     
    public float BallPower=100f;                        //ボールのベースの強さ

    /// <summary>
    /// Adds an AudioSource at runtime and plays the pin clip once as the ball appears.
    /// </summary>
    void Start(){

        audioSource=gameObject.AddComponent<AudioSource>();
        //オーディオソースの追加
        audioSource.PlayOneShot(Pin_sound);
        //ゲームスタート時にサウンドを再生
    }

    void Update() {
        if (Input.GetKey(KeyCode.Return)) {//エンターが押されたら
            // GetKey, not GetKeyDown, so force is added on every frame the key is held: a longer
            // press pushes harder. The force is -BallPower along X with a small fixed 10 upward.
            this.GetComponent<Rigidbody>().AddForce(new Vector3(-BallPower,10,0));
            //X方向にボール投げる
        }

        if(BallPower>5000){
        BallPower=100f;
        }
        BallPower += 0.01f;

        // Looked up by name every frame, so the scene needs an object named "Gauge" that carries a
        // Gauge component.
        tmppower = GameObject.Find("Gauge");
        gauge=tmppower.GetComponent<Gauge>();
        // BallPower ends each frame as gauge.power × 500, e.g. a gauge at 0.4 gives 200.
        BallPower=gauge.power*500;
        audioSource=GetComponent<AudioSource>();

        if(this.transform.position.y < -20){
            SceneManager.LoadScene("end1");
            //もし，ボールの位置がY-20以下なら，endシーンに移動
        }
    }

    void OnCollisionEnter(Collision collision) {
        Debug.Log(collision.gameObject.name);
        if(collision.gameObject.name=="Pin(Clone)"){
            //ピンに当たったら
            audioSource.PlayOneShot(Pin_sound);
            //音を再生
        }
    }

}
