using UnityEngine;

/// <summary>
/// Same car follow as the gameplay camera.
/// </summary>
public class camera1 : MonoBehaviour
{
    public GameObject Voiture;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Offset by -10 on z so the car stays in view.
        GetComponent<Transform>().position = Voiture.GetComponent<Transform>().position + new Vector3(0, 0, -10);

    }
}
