using UnityEngine;

public class Spin : MonoBehaviour
{
    /// <summary>
    /// Degrees per second about local Y; negative reverses.
    /// </summary>
    public float speed = 10f;

    void Update()
    {
        // Rotate the object around its Y-axis
        transform.Rotate(Vector3.up, speed * Time.deltaTime);
    }
}
