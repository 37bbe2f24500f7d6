using UnityEngine;

public class Born : MonoBehaviour
{
    public GameObject playerPrefab;
    public GameObject[] enemyPrefabList;
    public bool createPlayer;
    
    // Start is called before the first frame update
    void Start()
    {
        // Spawn and self-destroy share the 0.8 s delay so the tank appears as the spawn effect
        // disappears.
        Invoke("BornTank", 0.8f);
        
        Destroy(gameObject, 0.8f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void BornTank()
    {
        if (createPlayer)
        {
            Instantiate(playerPrefab, transform.position, Quaternion.identity);
        }
        else
        {
            // Range's int overload excludes the maximum, so only the first two enemy prefabs are
            // ever picked.
            var index = Random.Range(0, 2);
            Instantiate(enemyPrefabList[index], transform.position, Quaternion.identity);
        }
    }
}
