using UnityEngine;

/// <summary>
/// Makes an item follow the first "Equipe1" player while its pris flag is set.
/// </summary>
public class ControllerRoue: MonoBehaviour
{

    public bool pris;
    private GameObject[] personnes;
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        personnes = GameObject.FindGameObjectsWithTag("Equipe1");
        // on déplace la roue avec le personnage s'il ramasse la roue
        if (pris)
        {
            // Snaps to the player's exact position each frame, so the item sits under the player
            // rather than trailing behind.
            gameObject.transform.position = personnes[0].transform.position;

        }

    }
}
