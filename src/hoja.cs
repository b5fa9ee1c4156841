/*
 * On start, gives the Renderer the Spanish material when the system language is Spanish, and the
 * English one otherwise.
 */
using UnityEngine;

public class hoja : MonoBehaviour {

    public Material materialEsp;
    public Material materialEng;

    void Start () {

        if (Application.systemLanguage.ToString() == "Spanish")
            { GetComponent<Renderer>().material = materialEsp; }
        else
            { GetComponent<Renderer>().material = materialEng; }

    }

    void Update () {
	
	}
}
