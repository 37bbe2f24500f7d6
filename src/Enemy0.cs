/*
 * Steers an enemy tank toward the player one axis at a time. Update samples both positions each
 * frame, and FixedUpdate turns the sign of each gap into a unit step and a facing. Die adds to the
 * shared score and leaves an explosion behind.
 */
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class Enemy0 : MonoBehaviour
{
    public Vector3 angle;
    public GameObject explodePrefab;

    public Vector3 enemy_postion;
    public Vector3 tank_postion;
    public float h ;
    public float v;
    // Start is called before the first frame update
    public float speed = 5f;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        enemy_postion = transform.position;
        // Reads the player through the static Tank.tank_Obj, which Tank assigns in its Start.
        tank_postion =Tank.tank_Obj.transform.position;
        Debug.Log("enemy" + enemy_postion);
        Debug.Log("player" + tank_postion);
    }

    private void FixedUpdate()
    {
        Move();
    }

    void Move()
    {
        
         // Each axis yields -1, 0 or 1 from the sign of the gap; for example, an enemy at (3,2)
         // and a player at (-1,2) give h=-1 and v=0, so the tank keeps its old vertical angle,
         // then faces z=90 and moves left.
         if (enemy_postion.x < tank_postion.x)
         {
             h =1;
         }
         else if (enemy_postion.x > tank_postion.x)
         {
             h =-1;
         }
         else
         {
             h = 0;
         }
         
         if (enemy_postion.y < tank_postion.y)
         {
             v = 1;
         }
         else if (enemy_postion.y > tank_postion.y)
         {
             v = -1;
         }
         else
         {
             v = 0;
         }
        if (v > 0)
        {
            angle = new Vector3(0, 0, 0);
        }
        else if (v<0)
        {
            angle =new Vector3(0, 0, 180);
        }
        transform.rotation = Quaternion.Euler(angle);
        transform.Translate(Vector3.up *v * speed * Time.fixedDeltaTime, Space.World);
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

    void Die()
    {
        Calculate.score += 1;
        Instantiate(explodePrefab, transform.position, transform.rotation);
        Destroy(gameObject);
    }
}
