/*
 * Builds the level in Awake: a base piece flanked by five copies of item[4], a border of item[6],
 * a player spawn point, then enemy spawn points and terrain at random grid cells.
 * CreateRandomPosition and HasThePosition share itemPosition, so no two random pieces land on one
 * cell.
 */
using System.Collections.Generic;
using UnityEngine;

public class Map : MonoBehaviour
{
    public GameObject[] item;
    private List<Vector3> itemPosition = new List<Vector3>();
    void Awake()
    {
        Instantiate(item[0], new Vector3(0, -8f, 0), Quaternion.identity);
        Instantiate(item[4], new Vector3(-1, -8f, 0), Quaternion.identity);
        Instantiate(item[4], new Vector3(1, -8f, 0), Quaternion.identity);
        Instantiate(item[4], new Vector3(-1, -7f, 0), Quaternion.identity);
        Instantiate(item[4], new Vector3(0, -7f, 0), Quaternion.identity);
        Instantiate(item[4], new Vector3(1, -7f, 0), Quaternion.identity);
        for (int i = -1; i < 2; i++)
        {
            itemPosition.Add(new Vector3(i, -7f, 0));
        }
        // The border covers x from -11 to 11 at y=9 and y=-9, and y from -8 to 8 at x=11 and
        // x=-11, leaving the corners to the rows.
        for (int i = -11; i < 12; i++)
        {
            Instantiate(item[6], new Vector3(i, 9, 0),  Quaternion.identity);
        }
        for (int i = -11; i < 12; i++)
        {
            Instantiate(item[6], new Vector3(i, -9, 0), Quaternion.identity);
        }
        for (int i = -8; i < 9; i++)
        {
            Instantiate(item[6], new Vector3(11, i, 0), Quaternion.identity);
        }
        for (int i = -8; i < 9; i++)
        {
            Instantiate(item[6], new Vector3(-11, i, 0), Quaternion.identity);
        }
        var playerBorn = Instantiate(item[5], new Vector3(-2, -8,0), Quaternion.identity);
        // Setting createPlayer on this one Born makes it spawn the player; the ten later copies
        // keep the prefab's value.
        playerBorn.GetComponent<Born>().createPlayer = true;
        for (int i = 0; i < 10; i++)
        {
            Instantiate(item[5], CreateRandomPosition(), Quaternion.identity);
        }
        for (int i = 0; i < 15; i++)
        {
            Instantiate(item[1], CreateRandomPosition(), Quaternion.identity);
        }        
        for (int i = 0; i <20; i++)
        {
            Instantiate(item[2], CreateRandomPosition(), Quaternion.identity);
        }        
        for (int i = 0; i < 20; i++)
        {
            Instantiate(item[3], CreateRandomPosition(), Quaternion.identity);
        }        
        for (int i = 0; i < 50; i++)
        {
            Instantiate(item[4], CreateRandomPosition(), Quaternion.identity);
        }
    }
    
    private Vector3 CreateRandomPosition()
    {
        while (true)
        {
            // Integer Range excludes the upper bound, so cells span x -9..9 and y -7..7, which is
            // 285 cells; the loop retries until it finds a free one.
            var x = Random.Range(-9, 10);
            var y = Random.Range(-7, 8);
            var randomPosition = new Vector3(x, y, 0);
            if (!HasThePosition(randomPosition))
            {
                return randomPosition;
            }
        }
    }

    private bool HasThePosition(Vector3 createPos)
    {
        // The fixed pieces at y=-7 are recorded in Awake; the rest lie outside the random range.
        for (int i = 0; i < itemPosition.Count; i++)
        {
            if (createPos == itemPosition[i])
            {
                return true;
            }
        }
        // A free position is claimed here, so any later check returns true for it.
        itemPosition.Add(createPos);
        return false;

    }

    



}
