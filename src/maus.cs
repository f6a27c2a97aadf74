/*
 * script para el mouse con las armas flotando
 */
using UnityEngine;


public class maus : MonoBehaviour
{
    [SerializeField]
    private float movementQuantity; //cantidad de movimiento
    private float mousePosX;
    private float mousePosY;

    private void start()
    {

    }


    private void Update()
    {
        //posicion X del mouse e y en el eje Y
        mousePosX = Input.mousePosition.x;
        mousePosY = Input.mousePosition.y; //y
        //posicion de la imagen en el mouse
        GetComponent<RectTransform>().position = new Vector2((mousePosX / Screen.width) * movementQuantity + Screen.width / 2, (mousePosY / Screen.height) * movementQuantity + Screen.height / 2);
    }

}
