// Stand-in for Exploder (ExploderObject, Explodable): Explode breaks up, that is destroys, the explodable
// objects: those tagged "Exploder", or those carrying Explodable when DontUseTag is set.
using System.Linq;
using UnityEngine;

namespace Exploder
{
    public class ExploderObject : MonoBehaviour
    {
        public bool DontUseTag;

        public void Explode()
        {
            var targets = DontUseTag
                ? FindObjectsOfType(typeof(Explodable)).Cast<Explodable>().Select(e => e.gameObject).ToArray()
                : GameObject.FindGameObjectsWithTag("Exploder");
            foreach (GameObject target in targets)
            {
                print(target.name + " explodes");
                Destroy(target);
            }
        }
    }

    public class Explodable : MonoBehaviour { }
}
