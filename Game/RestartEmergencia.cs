/*
 * Shortcut keys: P reloads the scene at build index 0, and O raises nextBoard to move on to the
 * next board.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Lorsavel.Events.Events;

public class RestartEmergencia : MonoBehaviour
{
    public VoidEvent nextBoard;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.P))
        {
            SceneManager.LoadScene(0);
        }
        if (Input.GetKeyDown(KeyCode.O))
        {
            nextBoard.Raise();
        }
    }
}
