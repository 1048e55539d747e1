/*
 * Loads the scene whose build index is sceneToGo once the Jump button is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartToMenu : MonoBehaviour
{
    public int sceneToGo;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetButtonDown("Jump"))
        {
            SceneManager.LoadScene(sceneToGo);
        }
    }
}
