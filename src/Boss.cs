using UnityEngine;
using UnityEngine.SceneManagement;

public class Boss : MonoBehaviour
{
    private SpriteRenderer sr;
    public Sprite BrokenSprite;
    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();   // GetComponent 是用于获取当前游戏对象实例化后的脚本组件，赋值给变量sr
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Reached through SendMessage from Bullet; ends the game and shows the broken sprite.
    /// </summary>
    void Die()
    {
        Calculate.dead = true;
        sr.sprite = BrokenSprite;
    }
}
