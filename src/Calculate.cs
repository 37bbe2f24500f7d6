using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Static state shared across scenes; it lives outside any instance, so values survive scene loads.
/// </summary>
public class Calculate : MonoBehaviour
{
    // Start is called before the first frame update
    public static int score;

    public static bool dead = false;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Loads the end scene every frame while dead stays true, until something resets it.
        if (dead == true)
        {
            SceneManager.LoadScene(2);
        }
    }
}
