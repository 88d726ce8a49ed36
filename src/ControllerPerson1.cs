/*
 * Runs a player on foot. Each frame it refreshes the list of Portable items, measures its distance
 * to the first team car, walks and turns from input-system messages, and loads a carried part into
 * that car's trunk when it stands within one unit of coffreCollider; entering the trunk trigger
 * does the same. OnPickUp either marks nearby items as carried or drops them, and fits any dropped
 * within a unit of the car by destroying it and swapping the car's sprite. OnEnterLeave hides the
 * player inside the car or puts it back at the car. The ControllerRoue.pris flag on each item and
 * objetEnMain together record what is held, and Voitures, filled in Start, is read at index 0 by
 * most methods.
 */
using UnityEngine;

public class ControllerPerson1 : MonoBehaviour
{
    public GameObject objet;
    public int MaxSpeedPerson = 3;
    public int MaxSpeedVoiture = 6;
    public int CoeffRotation = 200;

    /// <summary>
    /// Filled in Start with the objects tagged VoitureEquipe1; every method except respawn works on
    /// element 0 only.
    /// </summary>
    public GameObject[] Voitures;
    /// <summary>
    /// Found again each frame from the Portable tag; every loop reads a ControllerRoue from each
    /// entry, and its pris flag marks a carried item.
    /// </summary>
    public GameObject[] items;
    private float maxRot = 1f;
    private float maxMag = 1;
    /// <summary>
    /// Planar distance to Voitures[0], refreshed only while on foot, so it keeps its last value
    /// while driving; OnEnterLeave compares it with 1.
    /// </summary>
    private double distanceV;
    /// <summary>
    /// respawn resets it to 1, and Update calls respawn whenever it reads 0.
    /// </summary>
    private int pv = 1;

    /// <summary>
    /// World units per second on foot; Move scales the input by it and by frame time.
    /// </summary>
    private float moveSpeed = 5f;
    /// <summary>
    /// ControllerVoiture1 reads this to switch its own PlayerInput; while it is true, Move, Rotate
    /// and the distance update do nothing.
    /// </summary>
    public bool inCar;
    private Vector3 angle;
    /// <summary>
    /// Set by OnStart; lancerGame polls it to switch from the start camera to the team cameras.
    /// </summary>
    public bool onstart;
    /// <summary>
    /// Last move and rotate vectors from input messages, held until the next message arrives.
    /// </summary>
    private Vector2 I_movement;

    private Vector2 R_movement;
    private float rot;
    /// <summary>
    /// Trunk loading point; Update loads a carried part only within one unit of it.
    /// </summary>
    public Transform coffreCollider;
    /// <summary>
    /// Whether something is in hand, which decides which branch OnPickUp takes.
    /// </summary>
    private bool objetEnMain;

    /// <summary>
    /// Unity runs this before the first Update, which indexes Voitures[0], so at least one
    /// VoitureEquipe1 object must exist; the player starts at (4, 4, 0).
    /// </summary>
    void Start()
    {
        Voitures = GameObject.FindGameObjectsWithTag("VoitureEquipe1");
        GetComponent<Transform>().position = new Vector3(4, 4, 0);
    }

    // Update is called once per frame
    private void Update()
    {

        // Searched again every frame, so parts destroyed on an earlier frame drop out of the list.
        items = GameObject.FindGameObjectsWithTag("Portable");
        if (!inCar)
        {
            // Distance in the XY plane only, with z ignored: player at (4, 4) and car at (4, 4.6)
            // give 0.6, close enough for OnEnterLeave to let the player in.
            distanceV = Mathf.Sqrt(((transform.position.x - Voitures[0].transform.position.x) * (transform.position.x - Voitures[0].transform.position.x)) + ((transform.position.y - Voitures[0].transform.position.y) * (transform.position.y - Voitures[0].transform.position.y)));
        }

        // Move translates in world space, so the rotation applied afterwards does not change this
        // frame's direction of travel.
        Move();
        Rotate();

        for (int i = 0; i < items.Length; i++)
        {
            // Loaded only within one unit of the trunk, so a part carried to the car can be fitted on it.
            if (items[i].GetComponent<ControllerRoue>().pris && Mathf.Sqrt(((transform.position.x - coffreCollider.position.x) * (transform.position.x - coffreCollider.position.x)) + ((transform.position.y - coffreCollider.position.y) * (transform.position.y - coffreCollider.position.y))) < 1)
            {
                // Every branch builds a Tool, so whatever the item's name, the trunk receives a
                // one-column item.
                Item type;

                switch (items[i].name)
                {
                    case "Roue":
                        type = new Tool();
                        break;
                    case "Tank":
                        type = new Tool();
                        break;
                    case "Motor":
                        type = new Tool();
                        break;
                    default:
                        type = new Tool();
                        break;

                }

                    // addToFirstSlot returns false when no row has a long enough free run at its
                    // left edge; the part then stays in hand.
                    if (Voitures[0].GetComponent<ControllerVoiture1>().trunk.addToFirstSlot(type))
                    {
                        // Only the scene object goes and the trunk keeps the new Tool; objetEnMain
                        // is cleared so the next OnPickUp searches for items again.
                        Destroy(items[i]);
                        objetEnMain = false;
                        break;
                    }
                    // A carried part that does not fit still ends the scan, so at most one part is
                    // tried per frame.
                    break;
                }
            }


            // Reads this same component's pv, so at 0 the player is moved back onto a team car.
            if (GetComponent<ControllerPerson1>().pv == 0)
            {
                respawn();
            }
        }

        private void Move()
        {
            // Full right input at 60 frames per second gives 5 × 1/60 ≈ 0.083 units per frame.
            var move = new Vector3(I_movement.x, I_movement.y, 0) * moveSpeed * Time.deltaTime;
            if (!inCar)
            {
                // World space, so walking direction follows the stick and not the way the player
                // faces.
                transform.Translate(move, Space.World);
            }

        }

        /// <summary>
        /// PlayerInput message for the move action; the stored vector is applied every frame by
        /// Move.
        /// </summary>
        private void OnMove(UnityEngine.InputSystem.InputValue value)
        {

            I_movement = value.Get<Vector2>();

        }

        private void Rotate()
        {
            if (!inCar)
            {
                // Only the x axis turns the player, 10 degrees each frame at full input with no
                // frame-time factor; the minus sign makes right input turn clockwise.
                transform.Rotate(0, 0, -R_movement.x * 10, Space.Self);
            }

        }


        /// <summary>
        /// Rotate uses only the x component of this vector.
        /// </summary>
        private void OnRotate(UnityEngine.InputSystem.InputValue value)
        {

            R_movement = value.Get<Vector2>();

        }

        /// <summary>
        /// On entering the CoffreEquipe1 trigger it loads the first carried item without Update's
        /// one-unit check, using the items list from the latest Update.
        /// </summary>
        public void OnTriggerEnter(Collider other)
        {
            Debug.Log(other.gameObject.tag);

            if (other.gameObject.CompareTag("CoffreEquipe1"))
            {

            Debug.Log("vvdg");
                for (int i = 0; i < items.Length; i++)
                {
                    if (items[i].GetComponent<ControllerRoue>().pris)
                    {
                        Item type;

                        switch (items[i].name)
                        {
                            case "Roue":
                                type = new Tool();
                                break;
                            case "Tank":
                                type = new Tool();
                                break;
                            case "Motor":
                                type = new Tool();
                                break;
                            default:
                                type = new Tool();
                                break;

                        }

                        if (Voitures[0].GetComponent<ControllerVoiture1>().trunk.addToFirstSlot(type))
                        {
                            Destroy(items[i]);
                            // No longer carried, so this frame's Update does not load it again.
                            items[i].GetComponent<ControllerRoue>().pris = false;
                            objetEnMain = false;
                            // Returning skips the remaining items, so one trigger entry loads at
                            // most one part.
                            return;
                        }
                        // A carried item that does not fit also ends the loop.
                        break;
                    }
                }

            }
        }

        public void OnCollisionEnter(Collision collision)
        {

            Debug.Log(collision.gameObject.tag);

        }

        /// <summary>
        /// When holding, it releases everything and fits each released item lying within one unit
        /// of the car; otherwise it picks up every item within one unit of the player.
        /// </summary>
        void OnPickUp()
        {
            //distance joueur/item
            if (objetEnMain)
            {

                for (int i = 0; i < items.Length; i++)
                {
                    // Clears pris on every item, so dropping releases whatever was carried,
                    // whether near the car or not.
                    items[i].GetComponent<ControllerRoue>().pris = false;
                    objetEnMain = false;

                    // A carried item is moved onto the first Equipe1 object, so for that player
                    // this is in effect their own distance to the car.
                    if ((Mathf.Sqrt(((Voitures[0].transform.position.x - items[i].transform.position.x) * (Voitures[0].transform.position.x - items[i].transform.position.x)) + ((Voitures[0].transform.position.y - items[i].transform.position.y) * (Voitures[0].transform.position.y - items[i].transform.position.y)))) < 1)
                    {
                        Destroy(items[i]);
                        // Destroy takes effect at the end of the frame, so the item's name can
                        // still be read here for the sprite swap.
                        changeSprite(items[i]);

                    }
                }
            }
            else
            {
                for (int i = 0; i < items.Length; i++)
                {
                    if ((Mathf.Sqrt(((transform.position.x - items[i].transform.position.x) * (transform.position.x - items[i].transform.position.x)) + ((transform.position.y - items[i].transform.position.y) * (transform.position.y - items[i].transform.position.y)))) < 1)
                    {
                        // Every item in reach is marked, so two parts lying together are both
                        // picked up and follow the first Equipe1 player.
                        items[i].GetComponent<ControllerRoue>().pris = true;
                        objetEnMain = true;
                    }
                }
            }


        }

        void OnStart()
        {

            // Nothing in this class clears the flag once set.
            onstart = true;

        }

        /// <summary>
        /// The same action gets in or out: leaving works at any distance, entering needs distanceV
        /// below 1 from the last on-foot frame.
        /// </summary>
        void OnEnterLeave()
        {
            if (inCar)
            {
                // The player's own position stayed where it got in, so it is moved to the car
                // before being shown again.
                GetComponent<Transform>().position = Voitures[0].transform.position;
                GetComponent<Renderer>().enabled = true;
                inCar = false;

            }
            else
            {
                if (!inCar && distanceV < 1)
                {
                    GetComponent<Renderer>().enabled = false;
                    // From here Move, Rotate and the distance update skip, and ControllerVoiture1
                    // turns its PlayerInput on.
                    inCar = true;
                }
            }
        }
    


    /// <summary>
    /// Picks the car's next sprite from its current one and the fitted part, e.g. Motor on cars[0]
    /// gives cars[1], Roue then gives cars[6], and Tank on cars[6] falls to the else and gives
    /// cars[7], the sprite ControllerVoiture1 needs before it moves. Any other item name leaves the
    /// sprite as it is.
    /// </summary>
    private void changeSprite(GameObject item)
    {
            // For Roue, index 0 becomes 3, 1 becomes 6, 2 becomes 5, and any other sprite becomes
            // 7.
            if (item.name == "Roue")
            {
                if(Voitures[0].GetComponent<SpriteRenderer>().sprite == Voitures[0].GetComponent<ControllerVoiture1>().cars[0])
                {
                    Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[3];
                     } else if (Voitures[0].GetComponent<SpriteRenderer>().sprite == Voitures[0].GetComponent<ControllerVoiture1>().cars[1])
                    {
                    Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[6];
                     }
                else if (Voitures[0].GetComponent<SpriteRenderer>().sprite == Voitures[0].GetComponent<ControllerVoiture1>().cars[2])
                    {
                    Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[5];
                     }
                else
                {
                    Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[7];
                     }
            }else if(item.name == "Tank")
            {

                // For Tank, index 0 becomes 2, 1 becomes 4, 3 becomes 5, and any other sprite
                // becomes 7.
                if(Voitures[0].GetComponent<SpriteRenderer>().sprite == Voitures[0].GetComponent<ControllerVoiture1>().cars[0])
                {
                    Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[2];
                     } else if (Voitures[0].GetComponent<SpriteRenderer>().sprite == Voitures[0].GetComponent<ControllerVoiture1>().cars[1])
                {             Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[4];
                     }
                    else if (Voitures[0].GetComponent<SpriteRenderer>().sprite == Voitures[0].GetComponent<ControllerVoiture1>().cars[3])
                {Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[5];
                     }
                else
                {
                    Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[7];
                     }
            }else if(item.name == "Motor")
            {
                // For Motor, index 0 becomes 1, 2 becomes 4, 3 becomes 6, and any other sprite
                // becomes 7.
                if(Voitures[0].GetComponent<SpriteRenderer>().sprite == Voitures[0].GetComponent<ControllerVoiture1>().cars[0])
                {
                    Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[1];
                     } else if (Voitures[0].GetComponent<SpriteRenderer>().sprite == Voitures[0].GetComponent<ControllerVoiture1>().cars[2])
                {Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[4];
                     }
                    else if (Voitures[0].GetComponent<SpriteRenderer>().sprite == Voitures[0].GetComponent<ControllerVoiture1>().cars[3])
                {Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[6];
                     }
                else
                {
                    Voitures[0].GetComponent<SpriteRenderer>().sprite = Voitures[0].GetComponent<ControllerVoiture1>().cars[7];
                     }
            }
    }

    /// <summary>
    /// Puts the player on a car whose tag matches its team tag and sets pv back to 1; a player
    /// tagged neither Equipe1 nor Equipe2 is not moved, and with several matching cars the last one
    /// in Voitures wins.
    /// </summary>
    public void respawn()
    {

        if (gameObject.tag == "Equipe1")
        {
            for (int i = 0; i < Voitures.Length; i++)
            {
                if (Voitures[i].tag == "VoitureEquipe1")
                {
                    GetComponent<Transform>().position = Voitures[i].transform.position;
                    GetComponent<ControllerPerson1>().pv = 1;
                }
            }

        }

        if (gameObject.tag == "Equipe2")
        {
            for (int i = 0; i < Voitures.Length; i++)
            {
                if (Voitures[i].tag == "VoitureEquipe2")
                {
                    GetComponent<Transform>().position = Voitures[i].transform.position;
                    GetComponent<ControllerPerson1>().pv = 1;
                }
            }
        }

        Debug.Log("jai fait spawn");

    }


}
