/*
 * Plays voice lines, background music and a crash effect through the object's AudioSource, via its
 * public Talking, PlayMusic and Crash methods.
 */
using UnityEngine;

public class audioEffects : MonoBehaviour
{
    public AudioClip walking;
    public AudioClip crash;
    public AudioClip running;
    private bool walkingBool;
    private bool runningBool;

    public AudioClip whatThe;
    public AudioClip teregaliya;
    public AudioClip teregaliya2;
    public AudioClip[] talking;
    public AudioClip music;
    private bool musicPlay;
    private int counter;
	
    void Start () 
    {
        walkingBool = true;
        runningBool = true;
        counter = 0;
        musicPlay = true;       
	}
	
    void StopAudio()
    {
        audio.Stop();
    }
	public void Talking()
    {
        Debug.Log("Im talking");
        // Each call plays the next talking clip: the first uses talking[0] and leaves counter at
        // 1.
        audio.clip = talking[counter];
        audio.Play();
        counter++;
        // Only the first call schedules StopAudio; every call queues PlayMusic 4.2 seconds later,
        // so music replaces the line.
        if (counter == 1)
        {
            Invoke("StopAudio",4.2f);
        }
        Invoke("PlayMusic", 4.2f);               
    }
	
	void Update ()
    {
	}

    void TrueWalking()
    {
        walkingBool = true;
    }

    void TrueRunning()
    {
        runningBool = true;
    }

    public void PlayMusic()
    {
        audio.clip = music;
        audio.Play();
    }

    public void Crash()
    {
        Debug.Log("PlayCrashSound");
        // PlayOneShot layers the crash over the current clip instead of replacing it.
        audio.PlayOneShot(crash);
    }
}
