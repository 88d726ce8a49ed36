using UnityEngine;

/// <summary>
/// Trunk trigger that only logs what enters it.
/// </summary>
public class TrunkColliderController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// 3D callback, so 2D colliders never reach it.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.tag);
        
    }
}
