/*
 * Gives a menu a QuitGame method that closes the running application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameMenu : MonoBehaviour
{
    public void QuitGame()
    {
        Application.Quit();
    }
}
