/*
 * Destroys arrows that collide with this object at once, and the parent object of any colliding
 * duck one second after contact.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyArrow : MonoBehaviour {


    void OnCollisionEnter(Collision col) {           //On collision the arrow is destroyed
        if (col.gameObject.tag == "Arrow") {
            Destroy(col.gameObject);
        }
          
        if (col.gameObject.tag == "Duck")
        {
            // The collider hit here belongs to a child, so its parent is what gets removed.
            StartCoroutine(DestroyIt(col.transform.parent.gameObject));
        }


    }

    IEnumerator DestroyIt(GameObject Duck)
    {
       
        yield return new WaitForSeconds(1);
        Destroy(Duck);
    }



}
