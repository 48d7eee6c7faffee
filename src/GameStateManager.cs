using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the creature the player has selected and moves on to the next level.
/// </summary>
public class GameStateManager : MonoBehaviour
{
    private Creature _SelectedCreature;
    /// <summary>
    /// Deselects the creature selected before, if any, and selects the new one.
    /// </summary>
    public Creature SelectedCreature
    {
        get => _SelectedCreature;
        set
        {
            if (_SelectedCreature != null)
                _SelectedCreature.Selected = false;
            _SelectedCreature = value;
            _SelectedCreature.Selected = true;
        }
    }

    /// <summary>
    /// Loads the level with the next build index.
    /// </summary>
    public void CompleteLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
