using Lorsavel.Events.Events;
using UnityEngine;

public class Board : MonoBehaviour
{
    [SerializeField] private LightButton[] _allButtons;
    [SerializeField] private VoidEvent _onFinishBoard;

    public void CheckBoard()
    {
        // Comprueba todas las l en el tablero y si las lmparas coinciden con la solucin 'shouldBeOn'
        for (int i = 0; i < _allButtons.Length; i++)
        {
            // The board counts as solved only when every lamp matches its target, including lamps
            // that must stay off.
            if (_allButtons[i].shouldBeOn != _allButtons[i].IsOn)
                return; // No ha terminado el puzzle
        }

        // PUZLE RESUELTO
        _onFinishBoard.Raise();
    }
}
