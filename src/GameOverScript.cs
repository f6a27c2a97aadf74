/*
 * Shows the game-over panel by activating this object; the restart button reloads SampleScene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
//script resetear
public class GameOverScript : MonoBehaviour
{

    public void Setup() {
        gameObject.SetActive(true);
    }

    public void RestartButton() {
        SceneManager.LoadScene("SampleScene");
    }
}
