// Does the engine's part: makes the objects, calls their Start, turns each Enter into a press or a
// release of the record button, and runs a second of frames after each release.
using System;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;

// Each Enter stores the stopwatch time in Time.time and then either presses or releases, so a hold
// lasts as long as the gap between two Enters. Scene wires the button and sheet objects before
// starting them. After each release, the message text and the pencil rotation are printed.
Scene scene = new Scene();
Console.WriteLine("Sheet: " + scene.sheet.material.name);
Stopwatch clock = Stopwatch.StartNew();
bool pressed = false;
while (Console.ReadLine() != null)
{
    Time.time = (float)clock.Elapsed.TotalSeconds;
    // This assigns the flipped flag and tests its new value, so odd-numbered Enters press and
    // even-numbered ones release.
    if (pressed = !pressed)
    {
        scene.record.OnPointerDown(null);
        continue;
    }
    scene.record.OnPointerUp(null);
    // Time.time does not move during these 60 Updates, and only the button object receives them.
    scene.Frames(60);
    Console.WriteLine("Message: " + scene.mensaje.text + "; pencil: " + scene.pencil.rotation);
}

public class Scene
{
    public Record record;
    public Text mensaje;
    public Transform pencil;
    public Renderer sheet;

    public Scene()
    {
        GameObject button = new GameObject();
        button.AddComponent<AudioSource>();
        record = button.AddComponent<Record>();
        record.lapiz = new GameObject();
        pencil = record.lapiz.GetComponent<Transform>();
        record.Mensaje = new GameObject();
        mensaje = record.Mensaje.AddComponent<Text>();
        record.efectos = new AudioClip[6];
        for (int i = 0; i < 6; i++)
            record.efectos[i] = new AudioClip { name = "efecto" + i };
        GameObject page = new GameObject();
        sheet = page.AddComponent<Renderer>();
        hoja h = page.AddComponent<hoja>();
        h.materialEsp = new Material { name = "hoja_esp" };
        h.materialEng = new Material { name = "hoja_eng" };
        // Start runs here, after every field has been set. Components without a Start method are
        // skipped.
        button.SendMessage("Start");
        page.SendMessage("Start");
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            record.gameObject.SendMessage("Update");
    }
}
