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
     // The two team cameras stay disabled until switched on elsewhere.
     CameraStart.enabled = true;
     CameraE1.enabled = false;
     CameraE2.enabled = false;

    }

    // Update is called once per frame
    void Update()
    {


    


    

    }
}
