/*
 * On start, triggers one explosion through the assigned exploder, then gathers destroyable objects
 * either from every Explodable component or by the "Exploder" tag, as the exploder's DontUseTag
 * setting chooses.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Exploder.Demo
{
    public class DemoSimple : MonoBehaviour
    {
        public ExploderObject Exploder;

        private GameObject[] DestroyableObjects;

        // Use this for initialization
        private void Start()
        {
            Exploder.Explode();

            if (Exploder.DontUseTag)
            {
                var allExplodable = FindObjectsOfType(typeof(Explodable));
                var goList = new List<GameObject>(allExplodable.Length);

                // Where(ex => ex) uses Unity's implicit bool conversion, which drops components
                // that were already destroyed.
                goList.AddRange(allExplodable.Cast<Explodable>().Where(ex => ex).Select(ex => ex.gameObject));
                DestroyableObjects = goList.ToArray();
            }
            else
            {
                DestroyableObjects = GameObject.FindGameObjectsWithTag("Exploder");
            }
        }

        private void OnGUI()
        {
        }
    }
}
