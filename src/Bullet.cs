/*
 * Moves a bullet straight along its own facing every frame and settles trigger contacts by the
 * other collider's tag. Some tags end the bullet, some receive a Die message, and isPlayerBullet
 * decides which side a bullet can hurt.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public float speed = 10f;
    public bool isPlayerBullet = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // transform.up is the world-space facing given by the spawn rotation, so a bullet spawned
        // with Euler z=90 travels left at speed units per second.
        transform.Translate(transform.up * speed * Time.deltaTime, Space.World);
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.tag)
        {
            case "Wall":
                Destroy(gameObject);
                Destroy(collision.gameObject);
                break;
            case "Brick":
                Destroy(gameObject);
                break;
                // 敌方子弹碰撞到玩家坦克时，玩家坦克销毁
            case "Tank":
                if (!isPlayerBullet)
                {
                    collision.SendMessage("Die");
                }
                break;
                case "Boss":
                    Destroy(gameObject);
                    collision.SendMessage("Die");
                    break;
            case "Bullet":
                break;
                // 玩家子弹打中敌方坦克，摧毁敌方坦克
            case "Enemy":
                if (isPlayerBullet)
                {
                    collision.SendMessage("Die");
                }
                break;
            default:
                break;
        }
    }
}
