using UnityEngine;
using UnityEngine.SceneManagement;

public class End : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // The dead flag must be cleared, or the arena's Calculate would immediately load the
            // end scene again.
            SceneManager.LoadSceneAsync(1);
            Calculate.dead = false;
        }
    }
}
