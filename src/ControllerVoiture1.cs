/*
 * Drives a team car. It owns the Trunk, hands it to a TrunkUI and redraws that UI every frame, and
 * moves only while its sprite is cars[7]. Holding accelerate builds speed along the car's up axis,
 * releasing it brakes to zero, and move input slides and steers the car. Its PlayerInput is on
 * only while the first Equipe1 player reports inCar.
 */
using System.Collections.Generic;
using UnityEngine;


public class ControllerVoiture1 : MonoBehaviour
{
    public GameObject[] Persons;
    public Sprite BasicFull;
    public List<Sprite> cars;
    public float MaxSpeed = 15;
    public int CoeffRotation = 200;
    private bool forward;
    private bool reverse;
    public float carx;
    public float cary;
    private float vitesse;
    private float vMax = 10;
    /// <summary>
    /// Seconds of held throttle: each frame adds log10(time + 1), which is 0 at first and 1 after 9
    /// seconds, and vitesse is clamped to vMax = 10.
    /// </summary>
    private float time;
    public Trunk trunk;
    [SerializeField] private TrunkUI ui;

    private Vector2 I_movement;



    // Start is called before the first frame update
    void Start()
    {
        vitesse = 0;
        // Car input stays off until Update finds the first Equipe1 player inside.
        GetComponent<UnityEngine.InputSystem.PlayerInput>().enabled = false;
        time = 0;
        trunk = new Trunk();
        // ui must be assigned in the inspector; setTrunk draws the empty trunk at once.
        ui.setTrunk(trunk);
    }

    // Update is called once per frame
    void Update()
    {
        Persons = GameObject.FindGameObjectsWithTag("Equipe1");
        carx = GetComponent<Transform>().position.x;
        cary = GetComponent<Transform>().position.y;
        ui.refreshTrunkItems();

        // Reads this component's own list; the car moves only on cars[7], the sprite changeSprite
        // ends on.
        if (GetComponent<SpriteRenderer>().sprite == GetComponent<ControllerVoiture1>().cars[7])
        {

            if (forward)
            {
                time += Time.deltaTime;
                vitesse += Mathf.Log10(time + 1);
                vitesse = Mathf.Min(vitesse, vMax);
            }
            else
            {
                if (vitesse > 0)
                {
                    // Winding time back while braking makes the next acceleration start from a
                    // smaller gain; at rest it is zeroed.
                    time -= Time.deltaTime;
                    // Slows by 10 units per second when the throttle is released, down to rest at 0.
                    vitesse = Mathf.Max(vitesse - Time.deltaTime * 10, 0);
                }
                else
                {
                    time = 0;
                }
            }


            // Local space, so the car moves along its own facing.
            GetComponent<Transform>().Translate(Vector2.up * Time.deltaTime * vitesse);
            
            
            Move();

        }


        // With no Equipe1 player found, PlayerInput keeps its last state.
        if (Persons.Length != 0)
        { 
            if (Persons[0].GetComponent<ControllerPerson1>().inCar)
        {
            GetComponent<UnityEngine.InputSystem.PlayerInput>().enabled = true;
        }

        if (!Persons[0].GetComponent<ControllerPerson1>().inCar)
        {
            GetComponent<UnityEngine.InputSystem.PlayerInput>().enabled = false;
        }
}
    }

    private void OnMove(UnityEngine.InputSystem.InputValue value)
    {
        I_movement = value.Get<Vector2>();
    }


    private void Move()
    {
        var move = new Vector3(I_movement.x, I_movement.y, 0) * Time.deltaTime;
        transform.Translate(move);
        // Steering turns at CoeffRotation degrees per second at full left or right input.
        transform.Rotate(0, 0, -I_movement.x * CoeffRotation * Time.deltaTime);
    }


    private void OnAccelerateOn()
    {
        forward = true;

    }

    private void OnAccelerateOff()
    {
        forward = false;
    }

    private void OnReverseOn()
    {
        Debug.Log("Arriere");
        reverse = true;
    }

    private void OnReverseOff()
    {
        Debug.Log("ArriereOff");
        reverse = false;
    }



}
