using UnityEngine;

public class EnableCollider : MonoBehaviour
{
    public Rigidbody rb;
    public float timeleft = 10f;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        // After timeleft seconds the body turns kinematic and the box collider turns on. Then this
        // script disables itself, so it happens once.
        timeleft -= Time.deltaTime;
        if (timeleft < 0)
        {
            rb.isKinematic = true;
            GetComponent<BoxCollider>().enabled = true;
            GetComponent<EnableCollider>().enabled = false;


        }
    }
}
