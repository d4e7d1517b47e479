/*
 * Drives one falling candy: it picks a random speed once at start and moves down each frame until
 * its sprite is fully below the bottom edge. It then lowers mainLoop's live count and destroys
 * itself, and hitting a Player-tagged object does the same while also adding one to getCandy.
 */
using UnityEngine;

public class moveCandy : MonoBehaviour
{
    // 最小速度
    public float minSpeed = 1f;

    // 最大速度
    public float maxSpeed = 2f;

    // 当前速度
    private float currentSpeed;

    // 边界
    private Vector3 boundary;

    private mainLoop mainLoopScript;

    // Start is called before the first frame update
    void Start()
    {
        //获取主函数脚本
        mainLoopScript = GameObject.Find("Main Camera").GetComponent<mainLoop>();

        //获取边界实际值
        boundary = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, Camera.main.transform.position.z));

        currentSpeed = Random.Range(minSpeed,maxSpeed);
    }

    // Update is called once per frame
    void Update()
    {
        // At the threshold the sprite's top edge sits exactly on the screen bottom.
        if (transform.position.y > -boundary.y - GetComponent<SpriteRenderer>().bounds.size.y / 2)
        {
            transform.Translate(Vector3.down * currentSpeed * Time.deltaTime);
        }
        else if (transform.position.y <= -boundary.y - GetComponent<SpriteRenderer>().bounds.size.y / 2)
        {
            mainLoopScript.removeCandy();
            Destroy(gameObject);
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            mainLoopScript.removeCandy();
            Destroy(gameObject);
            mainLoopScript.getCandy++;
        }
    }
}
