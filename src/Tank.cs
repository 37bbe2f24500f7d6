/*
 * Controls the player tank from the Vertical and Horizontal axes in FixedUpdate and fires bullets
 * along its facing while Space is held. Start publishes the GameObject through the static tank_Obj
 * that enemies chase. Die sets Calculate.dead and removes the tank.
 */
using UnityEngine;

public class Tank : MonoBehaviour
{
    public Vector3 angle;
    public GameObject bulletPrefab;
    public GameObject explodePrefab;
    public float bullet_interval;
    public static Vector3 tank_postion;
    public float speed = 15f;
    public static GameObject tank_Obj;
    // Start is called before the first frame update
    void Start()
    {
        tank_Obj = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void FixedUpdate()
    {
        Move();
        Attack();
    }

    void Move()
    {
        // GetAxisRaw gives -1, 0 or 1 without smoothing; vertical is handled first, so pressing up
        // and right sets angle to z=0 and then to z=-90, and the tank faces right while moving
        // diagonally.
        var v = Input.GetAxisRaw("Vertical");
        if (v > 0)
        {
            angle = new Vector3(0, 0, 0);
        }
        else if (v<0)
        {
            angle =new Vector3(0, 0, 180);
        }
        transform.Translate(Vector3.up *v * speed * Time.fixedDeltaTime, Space.World);
        var h = Input.GetAxisRaw("Horizontal");
        if (h > 0)
        {
            angle = new Vector3(0, 0, -90);
        }
        else if (h<0)
        {
            angle=new Vector3(0,0,90);
        }
        transform.rotation = Quaternion.Euler(angle);
        transform.Translate(Vector3.right * h * speed * Time.fixedDeltaTime, Space.World);

    }

    void Attack()
    {
        // Holding the key fires once 0.4 s have accumulated, then the timer resets to zero.
        bullet_interval += Time.fixedDeltaTime;
        if (Input.GetKey(KeyCode.Space) && bullet_interval >= 0.4f)
        {
            // The bullet spawns with the tank's current facing, which Bullet turns into its
            // direction of travel.
            Instantiate(bulletPrefab, transform.position, Quaternion.Euler(angle));
            bullet_interval = 0f;
        }
    }
    void Die()
    {
        Calculate.dead = true;
        Instantiate(explodePrefab, transform.position, transform.rotation);
        Destroy(gameObject);
    }
}
