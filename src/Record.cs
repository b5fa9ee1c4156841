/*
 * Hold-to-record button: pressing records from the first microphone, and releasing stops it and,
 * past 1.5 seconds, plays the recording back with one random reaction: vibration and a forward
 * tilt of lapiz, an effect sound, or a backward tilt. Shorter holds get a notice in Spanish or
 * English. Update steps the tilts each frame and ends them at rotation limits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;


public class Record : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public GameObject lapiz;
	public AudioClip[] SonidosEsp;
    public AudioClip[] SonidosEng;
    public AudioClip[] efectos;

    public GameObject Mensaje;

    private float startTime;
	private float ellapsedTime;
	private AudioSource aud;
    private AudioSource player;

    public float smooth = 2.0f;
    public float tiltAngle = 30.0f;

    private float si = 320.0f;
    private float no = 220.0f;
    /// <summary>
    /// These are flags compared against "No"; any other value, here "Si", makes Update rotate
    /// lapiz.
    /// </summary>
    string rotateYes = "No";
    string rotateNo = "No";

    void Start()
	{   player = gameObject.AddComponent<AudioSource>();
        aud = GetComponent <AudioSource>();
		aud.loop = false; 
	}

	public void OnPointerDown (PointerEventData data)
    {
        Mensaje.GetComponent<Text>().text = string.Empty;
        startTime = Time.time;
        // Records a non-looping 20-second clip at 44100 Hz; with no microphone, devices[0] throws.
        aud.clip = Microphone.Start(Microphone.devices[0], false, 20, 44100);
    }

	public void OnPointerUp (PointerEventData data)
    {
        Mensaje.GetComponent<Text>().text = string.Empty;
        ellapsedTime = Time.time - startTime;
		if (aud.clip != null) 
		{   
			Microphone.End(Microphone.devices[0]);
            if (ellapsedTime > 1.5)
            {
                // Integer Range excludes the upper bound, so x is 1–11: 1–3 tilts forward (3 of
                // 11), 4–7 plays an effect, and 8–11 tilts back.
                int x = UnityEngine.Random.Range(1, 12);
                if (x < 4)
                {
                    rotateYes = "Si";
                    Handheld.Vibrate();Handheld.Vibrate();Handheld.Vibrate();
                }
                else if(x >= 4 && x <= 7)
                {
                    // y is 1–5, so efectos needs at least six entries and element 0 is never
                    // played.
                    int y = UnityEngine.Random.Range(1, 6);
                    player.clip = efectos[y];
                    player.Play();
                }
                else if (x > 7)
                {
                    rotateNo = "Si";
                }

                aud.Play ();
            }
            else
            {
                if (Application.systemLanguage.ToString() == "Spanish")
                {
                  Mensaje.GetComponent<Text>().text = "El mensaje es muy corto";
                }
                else
                {
                   Mensaje.GetComponent<Text>().text = "The message is too short";
                }
            }
		} 
	}


    void Update()
    {
        if (rotateYes != "No")
        {
            lapiz.GetComponent<Transform>().Rotate(0, 0, 0.5f);
        }
        // This runs every frame whatever the flag, so rotateYes is cleared whenever the rotation
        // quaternion's z is under 0.3.
        if (lapiz.GetComponent<Transform>().rotation.z < 0.3)
        {
            rotateYes = "No";
        }
        if (rotateNo != "No")
        {
            lapiz.GetComponent<Transform>().Rotate(0, 0, -0.5f);
        }
        if(lapiz.GetComponent<Transform>().rotation.z > 0.9)
        {
            rotateNo = "No";
        }
    }
}
