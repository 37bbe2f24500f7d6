using UnityEngine;

public class Explode : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes the explosion after 0.167 s.
        Destroy(gameObject, 0.167f);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
