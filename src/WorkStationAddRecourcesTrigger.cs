/*
 * Turns resource objects dropped into a trigger into workstation stock. When an object enters, its
 * collider's tag picks which WorkStation add method to call with an amount of 1, and then the
 * object's PassToBin.SendToBin is called. The public add methods can also be called directly, and
 * each adds exactly one unit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WorkStationAddRecourcesTrigger : MonoBehaviour
{
    GameObject DeadAnimals;

    /// <summary>
    /// Must carry a WorkStation component; each add method looks it up again on every call.
    /// </summary>
    public GameObject workStation;


    // Start is called before the first frame update
    void Start()
    {
       
    }

    public void addGunpowder()

    {
        workStation.GetComponent<WorkStation>().addGunpowder(1);

    }


    public void addmetal()

    {
        workStation.GetComponent<WorkStation>().addmetal(1);

    }

    public void addfuel()

    {
        workStation.GetComponent<WorkStation>().addfuel(1);

    }
    public void addbottle()

    {
        workStation.GetComponent<WorkStation>().addbottle(1);

    }

    public void addcloth()

    {
        workStation.GetComponent<WorkStation>().addcloth(1);

    }
    public void addstone()

    {
        workStation.GetComponent<WorkStation>().addstone(1);

    }

    public void addwood()

    {
        workStation.GetComponent<WorkStation>().addwood(1);

    }

    /// <summary>
    /// The tag checks are separate ifs, but a GameObject has only one tag, so at most one branch
    /// runs per entering collider. A collider with none of these tags is ignored. One with a
    /// matching tag but no PassToBin throws after its resource has already been added.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
       
        if (other.tag == "gunpowder")

        {


            addGunpowder();
            other.GetComponent<PassToBin>().SendToBin();
            
           
        }
        if (other.tag == "metalscrap")

        {

            addmetal();
            other.GetComponent<PassToBin>().SendToBin();

        }
        if (other.tag == "Petrol")

        {

            addfuel();
            other.GetComponent<PassToBin>().SendToBin();

        }
        if (other.tag == "glassbottle")

        {

            addbottle();
            other.GetComponent<PassToBin>().SendToBin();

        }
        if (other.tag == "cloth")

        {

            addcloth();
            other.GetComponent<PassToBin>().SendToBin();

        }
        if (other.tag == "stone")

        {

            addstone();
            other.GetComponent<PassToBin>().SendToBin();

        }
        if (other.tag == "logs")

        {

            addwood();
            other.GetComponent<PassToBin>().SendToBin();

        }



    }

}
