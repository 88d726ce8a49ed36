using UnityEngine;

/// <summary>
/// Follows the car from above each frame.
/// </summary>
public class camera : MonoBehaviour
{
    public GameObject Voiture;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // A z offset of -10 keeps the camera in front of the 2D scene so it stays visible.
        GetComponent<Transform>().position = Voiture.GetComponent<Transform>().position + new Vector3(0, 0, -10);

    }
}
