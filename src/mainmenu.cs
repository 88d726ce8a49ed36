/*
 * Menu button handlers: one loads the Fonctionnel scene, the other logs and quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class mainmenu : MonoBehaviour
{
    public void playGame()
    {

        SceneManager.LoadScene("Fonctionnel");

    }

    public void quitGame()
    {
        Debug.Log("QUIT");
        Application.Quit();
    }

}
