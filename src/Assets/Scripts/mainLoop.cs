/*
 * Runs the game loop: each frame it moves the basket with the arrow keys inside the visible world
 * bounds, quits on Escape, and spawns one candy at the top edge while fewer than maxCandys exist.
 * Candies call removeCandy and raise getCandy, so currentCandys tracks the live count.
 */
using UnityEngine;

public class mainLoop : MonoBehaviour
{
    // 加载篮子
    public GameObject Basket;
    // 篮子速度
    public float basketSpeed;

    // 加载糖果
    public GameObject candy;

    // 边界
    private Vector3 boundary;

    // 篮子大小
    private Vector2 basketSize;

    //最大糖果数
    public int maxCandys = 10;

    //当前糖果数
    public int currentCandys;

    //得到糖果数
    public int getCandy;

    // Start is called before the first frame update
    void Start()
    {
        //获取边界实际值
        boundary = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, Camera.main.transform.position.z));

        //获取篮子大小
        basketSize = new Vector2(Basket.GetComponent<SpriteRenderer>().bounds.size.x, Basket.GetComponent<SpriteRenderer>().bounds.size.y);

    }

    // Update is called once per frame
    void Update()
    {
        // Half the basket width keeps the sprite inside the edge; for example, with boundary.x 5
        // and width 2, left moves run only while x is above -4.
        if (Input.GetKey(KeyCode.LeftArrow) && Basket.transform.position.x > -boundary.x + basketSize.x / 2)
        {
            moveBasket(Vector2.left);
        }
        else if (Input.GetKey(KeyCode.RightArrow) && Basket.transform.position.x < boundary.x - basketSize.x / 2)
        {
            moveBasket(Vector2.right);
        }
        else if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }

        // At most one candy spawns per frame, so the field refills gradually after candies go.
        if (currentCandys < maxCandys)
        {
            makeCandy();
        }
    }

    //移动篮子
    private void moveBasket(Vector2 direction)
    {
        Basket.transform.Translate(direction * basketSpeed * Time.deltaTime);
    }

    //生成糖果
    public void makeCandy()
    {
        GameObject newCandy = GameObject.Instantiate(candy);
        // Random x spans the full visible width at the top edge height.
        newCandy.transform.position = new Vector2(Random.Range(-boundary.x, boundary.x), boundary.y);
        currentCandys++;
    }

    //移除糖果
    public void removeCandy()
    {
        // The guard keeps the count from going below zero.
        if (currentCandys > 0)
        {
            currentCandys--;
        }
    }
}
