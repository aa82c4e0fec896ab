/*
 * Moves nothing itself: it destroys the bullet once its accumulated lifetime passes maxLifetime or
 * on any trigger contact, spawning an explosion only for objects tagged "Enemy".
 */
using UnityEngine;

[AddComponentMenu ("ControlFreak-Demos-CS/BulletCS")]

public class BulletCS : MonoBehaviour {

    public float              maxLifetime  = 5f;
    public float              speed        = 1f;

	public GameObject Explosion;


	

    public void Init (GunCS gun) {
        this.gun = gun;
        lifetime = 0;
    }

	// Update is called once per frame
	void Update () {

	}

	void FixedUpdate () {

        // In FixedUpdate, Time.deltaTime is the fixed step, so with a 0.02s step and maxLifetime 5
        // the bullet dies after about 250 steps.
        if ((lifetime += Time.deltaTime) > maxLifetime) {
            Destroy(gameObject);
        }
	}

	void OnTriggerEnter(Collider objectHit) 
	{   
        if (objectHit.transform.tag == "Enemy") 
		{
            ExplodeSelf();
            Debug.Log("Bullet Hit With " + objectHit.transform.name);

        }

        // Runs for every trigger contact, so non-enemy hits also remove the bullet, just without
        // an explosion.
        Destroy(gameObject);
 
    }


    public void ExplodeSelf() {

        // With no Explosion prefab set, this method does nothing and does not destroy the bullet.
        if(Explosion!= null)
        {
            var expl = Instantiate(Explosion, transform.position, Quaternion.identity);
            Destroy(gameObject);
            Destroy(expl, 3f);
        }
        
    }


    private GunCS gun;
    private float lifetime;

}
