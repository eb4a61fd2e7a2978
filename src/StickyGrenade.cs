/*
 * Launches a thrown charge and sticks it to an object that has the configured tag or layer. Awake
 * caches the Rigidbody and vp_DamageHandler. Start takes the handler's first death-spawn object as
 * the explosion. OnEnable applies the launch impulse and spin. PrefabExplode spawns the explosion
 * and destroys this object.
 */
using UnityEngine;	// needed for anything Unity


public class StickyGrenade : MonoBehaviour
{

	public GameObject c4;
	public string tagToStickTo = "Enemy";
	public string layerToStickTo = "Enemy";
	private int layerToStickToInt;



	#region Parameters (avail. in prefab inspector)
	public float LifeTime = 3.0f;
	public float RigidbodyForce = 10.0f;
	public float RigidbodySpin = 0.0f;
	#endregion

	#region Properties
	protected Rigidbody m_Rigidbody = null;
	protected vp_DamageHandler m_Handler = null;
	private GameObject ExplosionPrefab;
	#endregion

	// --- runtime members ---
	private vp_Timer.Handle m_Timer = new vp_Timer.Handle();




	/// <summary>
	/// initializes this object when added by any means (runtime,
	/// inspector or script)
	/// </summary>
	protected virtual void Awake()
	{

		m_Rigidbody = GetComponent<Rigidbody>();
		m_Handler = GetComponent<vp_DamageHandler>();

	}

	// Use this for initialization
	void Start()
	{

		// Requires a vp_DamageHandler here; if DeathSpawnObjects is empty, no explosion is set and
		// PrefabExplode only destroys.
		int numberofspawnables = m_Handler.DeathSpawnObjects.Length;

		if (numberofspawnables > 0) ExplosionPrefab = GetComponent<vp_DamageHandler>().DeathSpawnObjects[0];

	}

	protected virtual void OnEnable()
	{

		// abort if there is no rigidbody
		if (m_Rigidbody == null)
			return;

		if (RigidbodyForce != 0.0f)
			m_Rigidbody.AddForce(transform.forward * RigidbodyForce, ForceMode.Impulse);
		if (RigidbodySpin != 0.0f)
			m_Rigidbody.AddTorque(UnityEngine.Random.rotation.eulerAngles * RigidbodySpin);

	}

    private void OnCollisionEnter(Collision col)
    {

		// NameToLayer returns -1 for an unknown layer name, and then only the tag test can match.
		layerToStickToInt = LayerMask.NameToLayer(layerToStickTo);

        if (col.gameObject.tag == tagToStickTo || col.gameObject.layer == layerToStickToInt)
        {

            // Removing the Rigidbody stops physics, so the charge stays fixed relative to what it
            // hit.
            Destroy(GetComponent<Rigidbody>());

			c4.transform.parent = col.transform;
            transform.localPosition = col.transform.InverseTransformPoint(col.contacts[0].point);

            // Adds 1 to every axis, so a scale of 1,1,1 becomes 2,2,2.
            transform.localScale += new Vector3(1, 1, 1);
        }

	}

	public void PrefabExplode()
	{

		// explosions are spawned after the grenade wears off

		if (ExplosionPrefab != null)
			vp_Utility.Instantiate(ExplosionPrefab, transform.position, transform.rotation);

		vp_Utility.Destroy(gameObject);

	}


}
