// 场景与启动的替身:代码搭出场景,逐帧运行
using System;
using UnityEngine;

public static class Game
{
    public static mainLoop Load()
    {
        var basket = new GameObject("Basket", new SpriteRenderer { bounds = new(new Vector2(1.5f, 0.5f)) }) { tag = "Player", transform = { position = new Vector2(0, -4) } };
        var loop = new mainLoop { Basket = basket, basketSpeed = 5, candy = new GameObject("Candy", new SpriteRenderer { bounds = new(new Vector2(0.5f, 0.5f)) }, new moveCandy()) };
        GameObject.live = new() { new GameObject("Main Camera", Camera.main = new Camera(), loop), basket };
        return loop;
    }

    static void Main()
    {
        var loop = Load();
        // 终端没有松键,十帧没按键算松开
        for (var idle = 0; Application.isPlaying; idle++)
        {
            if (idle > 10)
            {
                Input.held = KeyCode.None;
            }
            if (Console.KeyAvailable && Enum.TryParse(Console.ReadKey(true).Key.ToString(), out KeyCode key))
            {
                idle = 0;
                Input.held = key;
            }
            MonoBehaviour.Frame();
            Console.Write($"\rx {loop.Basket.transform.position.x:F2} candies {loop.currentCandys} caught {loop.getCandy} ");
            System.Threading.Thread.Sleep(20);
        }
    }
}
