using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ParticleSystemMultiplier : MonoBehaviour
    {
        // a simple script to scale the size, speed and lifetime of a particle system

        public float multiplier = 1;


        private void Start()
        {
            // multiply the startspeed, startsize and start lifetime by the multiplier
            var systems = GetComponentsInChildren<ParticleSystem>();
            foreach (var system in systems)
            {
                system.startSize *= multiplier;
                system.startSpeed *= multiplier;
                // Lifetime scales by the midpoint of multiplier and 1. A multiplier of 3 gives ×2,
                // and 0.5 gives ×0.75.
                system.startLifetime *= Mathf.Lerp(multiplier, 1, 0.5f);
                // Clear and Play restart each system so the scaled start values take effect.
                system.Clear();
                system.Play();
            }
        }
    }
}
