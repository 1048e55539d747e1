using Lorsavel.Events.Events;
using UnityEngine;

public class BoardsManager : MonoBehaviour
{
    public VoidEvent onEndGame;
    public Board[] allBoards;

    private int _currentBoard = 0;

    private void Start()
    {
        
    }

    /// <summary>
    /// On the last board it reactivates the board it just hid, so the final board stays visible
    /// while the ending event runs.
    /// </summary>
    public void OnFinishBoard()
    {
        // Apaga el tablero anterior
        allBoards[_currentBoard].gameObject.SetActive(false);

        if (_currentBoard + 1 < allBoards.Length)
        {
            // Prende el nuevo tablero
            _currentBoard++;
            allBoards[_currentBoard].gameObject.SetActive(true);
        }
        else
        {
            // Fin del juego
            allBoards[_currentBoard].gameObject.SetActive(true);

            // Que se ejecute el final
            onEndGame.Raise();
        }
    }
}
