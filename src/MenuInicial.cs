/*
 * Menu buttons: jugar loads the scene after the current one in build order, and Salir quits the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//script jugar
public class MenuInicial : MonoBehaviour
{
    public void jugar()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void Salir()
    {
        Debug.Log("saliendo...");
        Application.Quit();
    }
}
