/*
 * Plays looping background music at volume 0.2. Each frame it checks the hit flags that
 * Arrow_Script and Bow_demo set, plays the matching one-shot at volume 0.5 and clears both
 * scripts' flags for that sound. After 0.2 s the volume drops back.
 */
using System.Collections;
using UnityEngine;

public class BackGroundSound : MonoBehaviour
{
    public AudioClip BackSound;
    public AudioClip DearHitvoice;
    public AudioClip ElehitVoice;
    public AudioClip DuckHitvoice;
    private AudioSource audio;

    private void Start()
    {
        audio = GetComponent<AudioSource>();
        audio.priority = 128;
        audio.volume = 0.2f;
        audio.loop = true;
        audio.priority = 150;
        audio.clip = BackSound;
        audio.Play();
    }

    private void Update()
    {
        // The else-if chain plays one sound per frame; any other raised flags stay set and play in
        // later frames.
        if (Arrow_Script.StagHit || Bow_demo.StagHit)
        {
            audio = GetComponent<AudioSource>();
            audio.priority = 0;
            // The volume change also raises the looping music, because both use the same
            // AudioSource.
            audio.volume = 0.5f;
            audio.priority = 128;
            audio.PlayOneShot(DearHitvoice);
            Arrow_Script.StagHit = false;
            Bow_demo.StagHit = false;
            StartCoroutine(wait());
        }
        else if (Arrow_Script.Elhit || Bow_demo.Elhit)
        {
            audio = GetComponent<AudioSource>();
            audio.priority = 0;
            audio.volume = 0.5f;
            audio.priority = 128;
            audio.PlayOneShot(ElehitVoice);
            Arrow_Script.Elhit = false;
            Bow_demo.Elhit = false;
            StartCoroutine(wait());
        }
        else if (Arrow_Script.Dhit || Bow_demo.DHit)
        {
            audio = GetComponent<AudioSource>();
            audio.priority = 0;
            audio.volume = 0.5f;
            audio.priority = 128;
            audio.PlayOneShot(DuckHitvoice);
            Arrow_Script.Dhit = false;
            Bow_demo.DHit = false;
            StartCoroutine(wait());
        }
    }

    /// <summary>
    /// Each hit starts its own coroutine, and each one sets the volume back to 0.2.
    /// </summary>
    private IEnumerator wait()
    {
        yield return new WaitForSeconds(0.2f);
        audio.volume = 0.2f;
    }
}
