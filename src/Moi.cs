using UnityEngine;

/// <summary>
/// Empty behaviour with no logic.
/// </summary>
public class Moi : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
