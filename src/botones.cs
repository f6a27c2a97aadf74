/*
 * Keeps a private selection index from 0 to 7, moved by the arrow keys, and compares it with
 * valornecesario, which is this instance's own slot. While they match, the star object is shown,
 * and pressing X or calling funcion loads scene Numerodeescena.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class botones : MonoBehaviour
{
    public AudioSource sonido;
    public GameObject estrella;
    private int Boton;
    public int valornecesario;
    public int Numerodeescena;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
         if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            if (Boton < 7)
                {
                Boton = Boton + 1;
            }
            // The sound plays only while moving toward the slot. With valornecesario 2, Down from
            // 0 to 1 plays it, while Down from 1 to 2 does not and shows the star.
            if (Boton < valornecesario)
            {
                sonido.Play();
            }
            
        }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            if (Boton > 0)
            {
                Boton = Boton - 1;
            }
            if (Boton > valornecesario)
            {
                sonido.Play();
            }
          
        }
        //efecto valor necesario
        if (Boton == valornecesario)
        {
            estrella.SetActive(true);
        }
        if (Boton != valornecesario)
        {
            estrella.SetActive(false);
        }


        //inicio de escenas con teclado
        if (Boton == valornecesario && Input.GetKeyDown(KeyCode.X))
        {
            sonido.Play();
            SceneManager.LoadScene(Numerodeescena);
        }
    }

    public void funcion()
    {
        Input.GetMouseButton(0);
        sonido.Play();
        //inicio de escenas
        if (Boton == valornecesario)
        {
             SceneManager.LoadScene(Numerodeescena);
        }

    }
}
