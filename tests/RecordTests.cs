using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's clock and standard output, run in turn.
public class RecordTests
{
    // Holds the record button from 0 s to the given second, runs a second of frames, and returns
    // what the devices printed.
    private static string Record(Scene scene, float seconds)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Time.time = 0;
        scene.record.OnPointerDown(null);
        Time.time = seconds;
        scene.record.OnPointerUp(null);
        scene.Frames(60);
        return output.ToString();
    }

    [Fact]
    public void LongMessageGetsAReactionAndIsPlayedBack()
    {
        HashSet<string> reactions = new HashSet<string>();
        for (int i = 0; i < 100; i++)
        {
            Scene scene = new Scene();
            string output = Record(scene, 2);
            float z = scene.pencil.rotation.z;
            Assert.Contains("AudioSource plays recording", output);
            Assert.DoesNotContain("efecto0", output);
            if (output.Contains("vibrates"))
            {
                Assert.Equal(4, output.Split("vibrates").Length);
                // One half-degree step leaves z below 0.3, where the tilt stops.
                Assert.InRange(z, 0.004f, 0.005f);
                reactions.Add("tilt");
            }
            else if (output.Contains("plays efecto"))
            {
                Assert.Equal(0, z);
                reactions.Add("effect");
            }
            else
            {
                Assert.True(z < 0);
                // The counter-tilt stops once z is above 0.9.
                scene.Frames(1200);
                Assert.InRange(scene.pencil.rotation.z, 0.9f, 0.902f);
                reactions.Add("counter-tilt");
            }
        }
        Assert.Equal(3, reactions.Count);
    }

    [Theory]
    [InlineData("en-US", "The message is too short")]
    [InlineData("es-ES", "El mensaje es muy corto")]
    public void ShortMessageIsTooShortInTheSystemLanguage(string culture, string message)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        Scene scene = new Scene();
        Assert.DoesNotContain("plays", Record(scene, 1.5f));
        Assert.Equal(message, scene.mensaje.text);
        scene.record.OnPointerDown(null);
        Assert.Empty(scene.mensaje.text);
    }

    [Theory]
    [InlineData("es-ES", "hoja_esp")]
    [InlineData("en-US", "hoja_eng")]
    public void SheetTakesTheMaterialOfTheSystemLanguage(string culture, string material)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        Assert.Equal(material, new Scene().sheet.material.name);
    }
}
