/*
 * Plays police[0] once at start and, three seconds later, police[1] once, then stays silent.
 */
using UnityEngine;

public class audioeffectPolice : MonoBehaviour
{
    public AudioClip[] police;
    public bool soundOn;
    private int counter;
    private bool oneTime;

	// Use this for initialization
	void Start ()
    {
        soundOn = true;
        counter = 0;
        oneTime = true;

	}
	
    /// <summary>
    /// Runs its body once; after that, setting soundOn again replays police[1] without another
    /// switch.
    /// </summary>
    void SoundChange()
    {
        if (oneTime)
        {
            counter = 1;
            soundOn = true;
            oneTime = false;
        }
    }

	// Update is called once per frame
	void Update ()
    {
        if (soundOn)
        {
            audio.PlayOneShot(police[counter]);
            Invoke("SoundChange", 3f);
            soundOn = false;
        }
      
	}
}
