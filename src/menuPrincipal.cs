using UnityEngine.SceneManagement;
using UnityEngine;

//script jugar
public class menuPrincipal : MonoBehaviour
{
    public void jugar() {
        //cuando apretemos el boton all iniciaremos
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void Salir() {
        // Quit is ignored in the Editor, so the log confirms the click.
        Debug.Log("saliendo...");
        //salir del juego
        Application.Quit();
    }
}
