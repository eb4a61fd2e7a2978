using UnityEngine;

public class RotateButton : MonoBehaviour
{
    public bool _rotateHeaterOn = false;
    public bool _rotateHeaterOff = false;
    // Use this for initialization
    void Start()
    {
        // The object starts turned 90 degrees about Z.
        transform.Rotate(new Vector3(0, 0, 90));
    }

    // Update is called once per frame
    void Update()
    {
        // A set flag turns the object 90 degrees about Z once and is cleared; if both are set,
        // the turns cancel.
        if (_rotateHeaterOn == true)
        {
            transform.Rotate(new Vector3(0, 0, -90));
            _rotateHeaterOn = false;
        }
        if (_rotateHeaterOff == true)
        {
            transform.Rotate(new Vector3(0, 0, 90));
            _rotateHeaterOff = false;
        }
    }

    public void HeaterOn()
    {
        _rotateHeaterOn = true;
    }

    public void HeaterOff()
    {
        _rotateHeaterOff = true;
    }
}
