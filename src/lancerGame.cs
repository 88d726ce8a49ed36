using UnityEngine;

/// <summary>
/// Start menu camera setup: only the start camera is on at launch.
/// </summary>
public class lancerGame : MonoBehaviour
{

    private GameObject[] Joueurs;
    public Camera CameraStart;
    public Camera CameraE1;
    public Camera CameraE2;
    // Start is called before the first frame update
    void Start()
    {
     // The two team cameras stay disabled until a team-one player presses Start.
     CameraStart.enabled = true;
     CameraE1.enabled = false;
     CameraE2.enabled = false;

    }

    // Update is called once per frame
    void Update()
    {
        Joueurs = GameObject.FindGameObjectsWithTag("Equipe1");
        for (int i = 0; i < Joueurs.Length; i++)
        {
            if (Joueurs[i].GetComponent<ControllerPerson1>().onstart)
            {
                CameraStart.enabled = false;
                CameraE1.enabled = true;
                CameraE2.enabled = true;
            }
        }
    }
}
