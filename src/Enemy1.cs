/*
 * Drives an enemy tank that wanders at random and fires on a timer. FixedUpdate picks one of four
 * unit directions after each 0.4 s of accumulated time and steps along it, while Update fires a
 * bullet along the current facing whenever the shot timer has reached 0.4 s. Die adds to the
 * shared score and spawns an explosion.
 */
using UnityEngine;

public class Enemy1 : MonoBehaviour
{
    public Vector3 angle;
    public GameObject bulletPrefab;
    public GameObject explodePrefab;

    public float bullet_interval;
    public float rotate_interval;
    // Start is called before the first frame update
    
    public float speed = 15f;

    public float h, v;
    void Start()
    {
        
    }
    // Update is called once per frame  
    void Update()
    {
        // The timer grows by frame time; once it reaches 0.4 the next frame fires instead of
        // adding, and Attack resets it to zero.
        if (bullet_interval >= 0.4f)
        {
            Attack();
        }
        else
        {
            bullet_interval += Time.deltaTime;
        }
        
    }
    
    void FixedUpdate()
    {
        Move();
        
    }

    void Move()
    {
        // A new random direction is picked once 0.4 s have accumulated, then the timer resets to zero.
        if (rotate_interval >= 0.4f)
        {
            var direction = Random.Range(0, 4);
            if (direction == 0)
            {
                v = -1;
                h = 0;
            }
            else if (direction == 1)
        {
            v = 1;
            h = 0;
        }
            else if (direction == 2)
        {
            v = 0;
            h = -1;
        }

            else
        {
            v = 0;
            h = 1;
        }

            rotate_interval = 0;
        }
        else
        {
            rotate_interval += Time.fixedDeltaTime;
        }
        
        // After a pick exactly one of v and h is nonzero; direction 2, for example, gives h=-1 and
        // a facing of z=90, so the tank moves left.
        if (v > 0)
        {
            angle = new Vector3(0, 0, 0);
        }
        else if (v<0)
        {
            angle =new Vector3(0, 0, 180);
        }
        transform.Translate(Vector3.up *v * speed * Time.fixedDeltaTime, Space.World);
        if (h > 0)
        {
            angle = new Vector3(0, 0, -90);
        }
        else if (h<0)
        {
            angle=new Vector3(0,0,90);
        }transform.rotation = Quaternion.Euler(angle);
        
        transform.Translate(Vector3.right * h * speed * Time.fixedDeltaTime, Space.World);
    }

    void Attack()
    {
        
            Instantiate(bulletPrefab, transform.position, Quaternion.Euler(angle));
        bullet_interval = 0f;
        
    }

    void Die()
    {
        Calculate.score += 1;
        Instantiate(explodePrefab, transform.position, transform.rotation);
        Destroy(gameObject);
    }
    
}
