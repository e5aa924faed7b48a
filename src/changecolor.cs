using UnityEngine;

public class changecolor : MonoBehaviour
{
    public Renderer rend;
    public Color colorStart;
    public Color colorEnd;
    public float duration = 2.0f;

    // Use this for initialization
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // PingPong climbs from 0 to duration and back, giving lerp 0 to 1 and back.
        float lerp = Mathf.PingPong(Time.time, duration) / duration;
        // Reading material gives this renderer its own copy, so shared materials stay unchanged.
        rend.material.color = Color.Lerp(colorStart, colorEnd, lerp);
    }
}
